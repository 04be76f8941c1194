/*
 * Collection editor for a grid's column collection: it wraps the base SetItems in the owning
 * grid's BeginUpdate/EndUpdate pair, so the grid takes the whole edited column list as one update.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.CodeDom;

namespace Elegant.Ui.Grid.Design
{
    public class ColumnCollectionEditor : CollectionEditor
    {
        public ColumnCollectionEditor()
            : base(typeof(ColumnCollection))
        {
        }

        protected override object SetItems(object editValue, object[] value)
        {
            GridControlBase gridControl = ((ColumnCollection)editValue).GridControl;
            object returnObject = null;

            gridControl.BeginUpdate();
            try
            {
                returnObject = base.SetItems(editValue, value);
            }
            finally
            {
                // Runs in finally, so the grid leaves update mode even if the base SetItems
                // throws.
                gridControl.EndUpdate(true, true);
            }

            return returnObject;
        }
    }
}
