namespace Elegant.Ui.Properties {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = 
                        new System.Resources.ResourceManager("Elegant.Ui.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap NavBarCloseButton {
            get {
                object obj = ResourceManager.GetObject("NavBarCloseButton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NavBarMinimizeButtonLeft {
            get {
                object obj = ResourceManager.GetObject("NavBarMinimizeButtonLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NavBarMinimizeButtonRight {
            get {
                object obj = ResourceManager.GetObject("NavBarMinimizeButtonRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NavigationBarBackground {
            get {
                object obj = ResourceManager.GetObject("NavigationBarBackground", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NavigationBarButtonBackgroundHovered {
            get {
                object obj = ResourceManager.GetObject("NavigationBarButtonBackgroundHovered", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NavigationBarButtonBackgroundNormal {
            get {
                object obj = ResourceManager.GetObject("NavigationBarButtonBackgroundNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NavigationBarButtonBackgroundPressed {
            get {
                object obj = ResourceManager.GetObject("NavigationBarButtonBackgroundPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NavigationBarCaptionBackground {
            get {
                object obj = ResourceManager.GetObject("NavigationBarCaptionBackground", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NavigationBarGroupHeaderBackgroundHovered {
            get {
                object obj = ResourceManager.GetObject("NavigationBarGroupHeaderBackgroundHovered", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NavigationBarGroupHeaderBackgroundNormal {
            get {
                object obj = ResourceManager.GetObject("NavigationBarGroupHeaderBackgroundNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NavigationBarGroupHeaderBackgroundPressed {
            get {
                object obj = ResourceManager.GetObject("NavigationBarGroupHeaderBackgroundPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NavigationBarGroupHeaderExpandButtonCollapsed {
            get {
                object obj = ResourceManager.GetObject("NavigationBarGroupHeaderExpandButtonCollapsed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NavigationBarGroupHeaderExpandButtonExpanded {
            get {
                object obj = ResourceManager.GetObject("NavigationBarGroupHeaderExpandButtonExpanded", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NavigationBarItemBackgroundHovered {
            get {
                object obj = ResourceManager.GetObject("NavigationBarItemBackgroundHovered", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NavigationBarItemBackgroundNormal {
            get {
                object obj = ResourceManager.GetObject("NavigationBarItemBackgroundNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NavigationBarItemBackgroundPressed {
            get {
                object obj = ResourceManager.GetObject("NavigationBarItemBackgroundPressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NavigationBarItemBackgroundPressedHovered {
            get {
                object obj = ResourceManager.GetObject("NavigationBarItemBackgroundPressedHovered", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NavigationBarMinimizedContentPopupChildControlBackground {
            get {
                object obj = ResourceManager.GetObject("NavigationBarMinimizedContentPopupChildControlBackground", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NavigationBarOutlookHeadersSplitterBackground {
            get {
                object obj = ResourceManager.GetObject("NavigationBarOutlookHeadersSplitterBackground", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NavigationBarOutlookIconBarDropDownForeground {
            get {
                object obj = ResourceManager.GetObject("NavigationBarOutlookIconBarDropDownForeground", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
