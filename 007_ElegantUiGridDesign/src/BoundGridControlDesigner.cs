/*
 * Design-time support for the bound grid: it adds a verb that rebuilds the grid's columns from the
 * DataTable behind its data source, and it lets clicks reach the group-by box when the grid is
 * selected. The verb handler reads the data binding's underlying list and gets a DataTable from
 * it, either directly or through a DataView. It then asks for confirmation if columns already
 * exist, destroys the old column components and creates one Column component per data column. The
 * whole rebuild runs inside a designer transaction, bracketed by change notifications and
 * BeginUpdate/EndUpdate, so the designer records it as one change.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;
using Elegant.Ui.Grid.Design;

namespace Elegant.Ui.Grid.Design
{
    public class BoundGridControlDesigner : GridControlDesigner
    { 
        /// <summary>
        /// Built on the first read of Verbs and cached, so the extra verb is added only once.
        /// </summary>
        DesignerVerbCollection _Verbs;
        public override DesignerVerbCollection Verbs
        {
            get
            {
                if (_Verbs == null)
                {
                    // When the base class supplies verbs, that same collection is reused and the
                    // retrieve verb is appended after them.
                    DesignerVerbCollection userVerbs = base.Verbs;

                    if (userVerbs != null)
                        _Verbs = userVerbs;
                    else
                        _Verbs = new DesignerVerbCollection();

                    _Verbs.Add(new DesignerVerb("Retrieve columns from data source", new EventHandler(OnRetrieveColumnsFromDataSource)));
                }
                return _Verbs;
            }
        }

        /// <summary>
        /// When the grid is selected, a point inside the group-by box returns true, so the control
        /// gets the mouse instead of the designer. Every other case goes to the base grid
        /// designer's hit test, which covers the header and scroll bars. The point arrives in
        /// screen coordinates, hence PointToClient.
        /// </summary>
        protected override bool GetHitTest(Point point)
        {
            BoundGridControl control = Control as BoundGridControl;

            if (control == null)
                return base.GetHitTest(point);

            ISelectionService selectionService = (ISelectionService)GetService(typeof(ISelectionService));

            if (!selectionService.GetComponentSelected(control))
                return base.GetHitTest(point);

            if (control.GroupByBoxControl.Bounds.Contains(control.PointToClient(point)))
                return true;

            return base.GetHitTest(point);
        }

        private void OnRetrieveColumnsFromDataSource(object sender, EventArgs e)
        { 
            BoundGridControl control = (BoundGridControl)Control;

            IServiceProvider serviceProvider = control.Site;
            IUIService uiService = (IUIService)serviceProvider.GetService(typeof(IUIService));

            // A null list means DataSource or DataMember does not resolve to data, so the user is
            // told and nothing is changed.
            IList dataSourceUnderlyingList = control.DataBindingManager.DataSourceUnderlyingList;
            if (dataSourceUnderlyingList == null)
            {
                Elegant.Ui.MessageBox.Show(uiService.GetDialogOwnerWindow(), "Cannot retrieve columns from data source while DataSource and/or DataMember aren't set correctly.");
                return;
            }

            if (dataSourceUnderlyingList != null)
            {
                DataTable dataTable = null;
                // Only a DataView (through its Table) or a DataTable yields a table. Any other
                // IList leaves dataTable null and ends at the message in the else branch.
                if (dataSourceUnderlyingList is DataView)
                    dataTable = ((DataView)dataSourceUnderlyingList).Table;
                if (dataSourceUnderlyingList is DataTable)
                    dataTable = dataSourceUnderlyingList as DataTable;

                if (dataTable != null)
                {
                    DataColumnCollection dataColumnCollection = dataTable.Columns;
                    int dataColumnCount = dataColumnCollection.Count;
                    // A table with no columns ends silently and leaves the existing columns
                    // untouched.
                    if (dataColumnCount == 0)
                    {
                        return;
                    }

                    ColumnCollection columnCollection = control.Columns;

                    // The question is asked only when columns already exist. The default button is
                    // No, and answering No leaves everything as it was.
                    if (columnCollection.Count > 0)
                        if (Elegant.Ui.MessageBox.Show(uiService.GetDialogOwnerWindow(), "Retrieving columns from data source will cause clearing all previous BoundColumns content. Do you want to continue?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            return;

                    IComponentChangeService componentChangeService = null;
                    DesignerTransaction designerTransaction = null;

                    try
                    {
                        if (serviceProvider != null)
                        {
                            designerTransaction = ((IDesignerHost)serviceProvider.GetService(typeof(IDesignerHost))).CreateTransaction("RetrieveColumnsFromDataSource");

                            // notify designer that component is beginning to be modified:
                            componentChangeService = (IComponentChangeService)serviceProvider.GetService(typeof(IComponentChangeService));
                            if (componentChangeService != null)
                            {
                                try
                                {
                                    // If the designer refuses the change with
                                    // CheckoutException.Canceled, the handler returns quietly, and
                                    // the outer finally still commits the empty transaction. Any
                                    // other checkout exception propagates.
                                    componentChangeService.OnComponentChanging(control, null);
                                }
                                catch (CheckoutException ex)
                                {
                                    if (ex == CheckoutException.Canceled)
                                        return;
                                    throw ex;
                                }
                            }
                        }
                 
                        try
                        {
                            IDesignerHost designerHost = (IDesignerHost)serviceProvider.GetService(typeof(IDesignerHost));
                            INameCreationService nameCreationService = (INameCreationService)serviceProvider.GetService(typeof(INameCreationService));

                            // Each old column component is destroyed in the designer host first,
                            // and only then is the collection itself emptied by Clear.
                            for (int i = 0; i < columnCollection.Count; i++)
                                designerHost.DestroyComponent((IComponent)columnCollection[i]);

                            // Paired with EndUpdate in the finally block, so the grid leaves
                            // update mode even if creating a column throws.
                            control.BeginUpdate();
                            columnCollection.Clear();

                            for (int i = 0; i < dataColumnCount; i++)
                            {
                                string columnName = dataColumnCollection[i].ColumnName;
                                // For example, "Order Date" becomes "Order DateColumn", then
                                // "Order_DateColumn". "2ndPrice" becomes "_2ndPriceColumn".
                                string columnComponentName = columnName + "Column";
                                // Characters not allowed in an identifier become underscores, and a
                                // leading digit gets an underscore prefix.
                                char[] nameChars = columnComponentName.ToCharArray();
                                for (int j = 0; j < nameChars.Length; j++)
                                    if (!char.IsLetterOrDigit(nameChars[j]) && nameChars[j] != '_')
                                        nameChars[j] = '_';
                                columnComponentName = new string(nameChars);
                                if (char.IsDigit(columnComponentName[0]))
                                    columnComponentName = "_" + columnComponentName;
                                // Tries the cleaned name first, then appends 1, 2, 3 and so on
                                // until the name creation service accepts one, for example
                                // CustomerColumn, then CustomerColumn1.
                                int columnComponentNameAppendix = 0;
                                while (true)
                                {
                                    string tempName = columnComponentName;
                                    if (columnComponentNameAppendix > 0)
                                        tempName += columnComponentNameAppendix.ToString();
                                    if (nameCreationService.IsValidName(tempName))
                                    {
                                        columnComponentName = tempName;
                                        break;
                                    }
                                    columnComponentNameAppendix++;
                                }

                                // The column is created through the designer host, so it is sited
                                // in the designer under the chosen name.
                                Column column = (Column)designerHost.CreateComponent(typeof(Column), columnComponentName);
                                column.DataPropertyName = columnName;
                                // CellsManager picks the cell type from the data column's .NET
                                // DataType. The header text repeats the data column name.
                                column.CellType = CellsManager.GetCellTypeByDataType(dataColumnCollection[i].DataType);
                                column.HeaderText = column.DataPropertyName;

                                columnCollection.Add(column);
                            }
                        }
                        finally
                        {
                            control.EndUpdate();
                            // Reports the completed change, pairing with the OnComponentChanging
                            // call made before the rebuild.
                            componentChangeService.OnComponentChanged(control, null, null, null);
                        }
                    }
                    finally
                    {
                        if (designerTransaction != null)
                        {
                            // Closes the transaction opened before the rebuild, then redraws the
                            // grid with its new columns.
                            designerTransaction.Commit();
                            control.Refresh();
                        }
                    }
                }
                else
                {
                    // Reached when the underlying list is neither a DataTable nor a DataView.
                    Elegant.Ui.MessageBox.Show(uiService.GetDialogOwnerWindow(), "Cannot retrieve columns from data source while the data source doesn't provide DataTable object.");
                }
            }
        }
    }
}
