using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Elegant.Ui.Grid.Design
{
    /// <summary>
    /// The virtual property that GridControlDesigner adds for a SeparateEditableAttribute: it shows which
    /// real properties it groups, which its editor edits. It holds no value of its own, so it is never
    /// serialized.
    /// </summary>
    public class SeparateEditableVirtualPropertyDescriptor : PropertyDescriptor
    {
        private readonly PropertyDescriptor _propertyDescriptor;
        private readonly SeparateEditableAttribute _attribute;

        public SeparateEditableVirtualPropertyDescriptor(PropertyDescriptor propertyDescriptor, SeparateEditableAttribute attribute)
            : base(propertyDescriptor)
        {
            _propertyDescriptor = propertyDescriptor;
            _attribute = attribute;
        }

        /// <summary>The real properties of the component that carry this property's attribute.</summary>
        public static PropertyDescriptor[] GetGroupedProperties(object component, string virtualPropertyName)
        {
            List<PropertyDescriptor> grouped = new List<PropertyDescriptor>();
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(component.GetType()))
            {
                SeparateEditableAttribute attribute = (SeparateEditableAttribute)property.Attributes[typeof(SeparateEditableAttribute)];
                if (attribute != null && attribute.VirtualPropertyName == virtualPropertyName)
                    grouped.Add(property);
            }
            return grouped.ToArray();
        }

        public override Type ComponentType { get { return _propertyDescriptor.ComponentType; } }
        public override Type PropertyType { get { return typeof(string); } }
        public override bool IsReadOnly { get { return false; } }

        public override object GetValue(object component)
        {
            List<string> names = new List<string>();
            foreach (PropertyDescriptor property in GetGroupedProperties(component, _attribute.VirtualPropertyName))
                names.Add(property.Name);
            return "(" + string.Join(", ", names.ToArray()) + ")";
        }

        public override void SetValue(object component, object value)
        {
            // The editor writes the grouped real properties; the virtual one has nothing to set.
        }

        public override bool CanResetValue(object component) { return false; }
        public override void ResetValue(object component) { }
        public override bool ShouldSerializeValue(object component) { return false; }
    }
}
