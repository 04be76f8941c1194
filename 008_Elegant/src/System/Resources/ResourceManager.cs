/*
 * Declares a sealed ResourceManager in System.Resources inside this assembly, deriving from
 * ThemeResourceManager. The Resources class names System.Resources.ResourceManager in full, so it
 * gets this subclass; each constructor only forwards to the base.
 */
namespace System.Resources {
    using Elegant.Ui;


    internal sealed class ResourceManager : ThemeResourceManager {

        public ResourceManager(string baseName, System.Reflection.Assembly assembly) : base(baseName, assembly) {
        }

        public ResourceManager(string baseName, System.Reflection.Assembly assembly, System.Type usingResourceSet) : base(baseName, assembly, usingResourceSet) {
        }

        public ResourceManager(Type resourceSource) : base(resourceSource) {
        }
    }
}
