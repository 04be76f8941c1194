/*
 * Base design-time behavior shared by the grid designers. It lets mouse input through to the
 * header and scroll bars of a selected grid, and it adds virtual string properties for properties
 * marked with SeparateEditableAttribute. When a grid is removed from the designer, it also
 * destroys that grid's child components. Initialize subscribes to ComponentRemoving and Dispose
 * unsubscribes, and hit testing carries one flag from call to call.
 */
using System;
using System.Collections;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing;

namespace Elegant.Ui.Grid.Design
{  
    public class GridControlDesigner : ControlDesigner
    {
        /// <summary>
        /// Set when a hit lands on the header or a scroll bar. The next hit test outside them
        /// returns true once and clears it, so one more point still goes to the control before the
        /// base decision applies again.
        /// </summary>
        bool _passHitTest;

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            IComponentChangeService componentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));

            if (componentChangeService != null)
                componentChangeService.ComponentRemoving += new ComponentEventHandler(ComponentChangeService_ComponentRemoving);
        }

        /// <summary>
        /// Returning true hands the mouse to the control instead of the designer. The point is in
        /// screen coordinates and is converted before each bounds check.
        /// </summary>
        protected override bool GetHitTest(Point point)
        {   
            GridControlBase control = Control as GridControlBase;
            
            if (control == null)
                return base.GetHitTest(point);

            ISelectionService selectionService = (ISelectionService)GetService(typeof(ISelectionService));

            // An unselected grid behaves like any other designed control.
            if (!selectionService.GetComponentSelected(control))
                return base.GetHitTest(point);

            if (control.Header.Bounds.Contains(control.PointToClient(point)))
            {
                _passHitTest = true;
                return true;
            }

            if (control.HorizontalScrollBar.Bounds.Contains(control.PointToClient(point)))
            {
                _passHitTest = true;
                return true;
            }

            if (control.VerticalScrollBar.Bounds.Contains(control.PointToClient(point)))
            {
                _passHitTest = true;
                return true;
            }

            if (_passHitTest)
            {
                _passHitTest = false;
                return true;
            }

            return base.GetHitTest(point);
        }

        protected override void PreFilterProperties(IDictionary properties)
        {
            base.PreFilterProperties(properties);

            if (this.Component == null)
                return;

            // Keyed by virtual property name, so the first attribute found for a name wins. Later
            // attributes with the same name are ignored, and null or empty names are skipped.
            Hashtable virtualPropertyNames = new Hashtable();

            PropertyDescriptorCollection propertyDescriptors = TypeDescriptor.GetProperties(this.Component.GetType());

            for (int i = 0; i < propertyDescriptors.Count; i++)
            {
                PropertyDescriptor propertyDescriptor = propertyDescriptors[i];

                for (int j = 0; j < propertyDescriptor.Attributes.Count; j++)
                {
                    SeparateEditableAttribute attribute = propertyDescriptor.Attributes[j] as SeparateEditableAttribute;

                    if (attribute != null)
                    {
                        string virtualPropertyName = attribute.VirtualPropertyName;
                        if (virtualPropertyName == null || virtualPropertyName.Length == 0)
                            continue;
                        if (virtualPropertyNames.Contains(virtualPropertyName))
                            continue;
                        virtualPropertyNames.Add(virtualPropertyName, attribute);
                    }
                }
            }

            foreach (DictionaryEntry de in virtualPropertyNames)
            {
                SeparateEditableAttribute attribute = (SeparateEditableAttribute)de.Value;

                // Each virtual property is a string property with the attribute's category and the
                // separate-editable type editor, wrapped in
                // SeparateEditableVirtualPropertyDescriptor. Assigning through the indexer
                // replaces any existing property of that name.
                PropertyDescriptor propertyDescriptor = TypeDescriptor.CreateProperty(this.Component.GetType(), attribute.VirtualPropertyName, typeof(string), new CategoryAttribute(attribute.CategoryName), new EditorAttribute(typeof(Elegant.Ui.Grid.Design.SeparateEditablePropertiesTypeEditor), typeof(UITypeEditor)));
                properties[attribute.VirtualPropertyName] = new SeparateEditableVirtualPropertyDescriptor(propertyDescriptor, attribute);
            }
        }

        private void ComponentChangeService_ComponentRemoving(object sender, ComponentEventArgs e)
        {
            // The event fires for every component removed in the designer. Any grid being removed
            // is handled here, and only sited children are destroyed.
            GridControlBase gridControl = e.Component as GridControlBase;
            if (gridControl == null)
                return;

            IDesignerHost designerHost = (IDesignerHost)this.GetService(typeof(IDesignerHost));

            if (designerHost == null)
                return;

            // Removal order is sort rules, then each column's cell styles followed by the column
            // itself, then the grid-level cell styles and cell button styles.
            foreach (SortRule sortRule in gridControl.SortRules)
            {
                if (sortRule.Site != null)
                    designerHost.DestroyComponent(sortRule);
            }

            foreach (Column column in gridControl.Columns)
            {
                foreach (CellStyle cellStyle in column.CellStyles)
                {
                    if (cellStyle.Site != null)
                        designerHost.DestroyComponent(cellStyle);
                }
                if (column.Site != null)
                    designerHost.DestroyComponent(column);
            }

            foreach (CellStyle cellStyle in gridControl.CellStyles)
            {
                if (cellStyle.Site != null)
                    designerHost.DestroyComponent(cellStyle);
            }

            foreach (CellButtonStyle cellButtonStyle in gridControl.CellButtonStyles)
            {
                if (cellButtonStyle.Site != null)
                    designerHost.DestroyComponent(cellButtonStyle);
            }
        }

        /// <summary>
        /// Removes the handler added in Initialize. A new delegate for the same method and instance
        /// matches the original one for removal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                IComponentChangeService componentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));

                if (componentChangeService != null)
                    componentChangeService.ComponentRemoving -= new ComponentEventHandler(ComponentChangeService_ComponentRemoving);
            }
        }
    }
}
