/*
 * Offers a modal editor for a virtual property. EditValue opens a form holding a PropertyGrid
 * whose selected object is a GroupedProperties wrapper. The wrapper lists only the descriptors
 * that SeparateEditableVirtualPropertyDescriptor returns for the component and the property name,
 * and it sends every edit to the component itself. Edits therefore change the component's real
 * properties while the dialog is open, and the value passed in is returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Elegant.Ui.Grid.Design
{
    /// <summary>
    /// The editor of a grouped virtual property: a dialog with a property grid showing only the grid's
    /// real properties that the virtual property groups.
    /// </summary>
    public class SeparateEditablePropertiesTypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without a context, its instance or property descriptor, or the editor service, no
            // dialog can be shown, so the value comes back untouched.
            IWindowsFormsEditorService editorService = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (context == null || context.Instance == null || context.PropertyDescriptor == null || editorService == null)
                return value;
            // The dialog's title is the virtual property's name, which is also the key used to
            // pick the grouped properties.
            using (Form form = new Form { Text = context.PropertyDescriptor.Name, Width = 360, Height = 400 })
            {
                PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill };
                grid.SelectedObject = new GroupedProperties(context.Instance, context.PropertyDescriptor.Name);
                form.Controls.Add(grid);
                editorService.ShowDialog(form);
            }
            // The same value is returned whatever the dialog result, because the edits went to the
            // component's real properties and not to this value.
            return value;
        }

        /// <summary>The component, showing only the grouped properties.</summary>
        private sealed class GroupedProperties : CustomTypeDescriptor
        {
            private readonly object _component;
            private readonly string _virtualPropertyName;

            /// <summary>
            /// Wraps the component's own type descriptor, so anything not overridden here, such as
            /// class name and attributes, is reported as for the component.
            /// </summary>
            public GroupedProperties(object component, string virtualPropertyName)
                : base(TypeDescriptor.GetProvider(component).GetTypeDescriptor(component))
            {
                _component = component;
                _virtualPropertyName = virtualPropertyName;
            }

            public override PropertyDescriptorCollection GetProperties()
            {
                return new PropertyDescriptorCollection(SeparateEditableVirtualPropertyDescriptor.GetGroupedProperties(_component, _virtualPropertyName));
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                // The attribute filter the PropertyGrid passes is ignored, so every grouped
                // property shows whatever its attributes.
                return GetProperties();
            }

            public override object GetPropertyOwner(PropertyDescriptor pd)
            {
                // Every descriptor is given the real component as its owner, so the PropertyGrid
                // reads and writes values on it rather than on this wrapper.
                return _component;
            }
        }
    }
}
