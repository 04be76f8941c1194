// Does a Windows Forms designer's part for the grid's design-time library, as the form designer of Visual
// Studio would: a DesignSurface (the framework's designer host) with a form holding a BoundGridControl bound
// to a DataTable. The grid classes name their designers in [Designer] attributes, so the host attaches them.
// It runs the verb "Retrieve columns from data source", hit-tests the grid's header and scroll bar as the
// designer's window does for mouse clicks, applies Columns collection edits through ColumnCollectionEditor,
// and removes the grid from the surface.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Elegant.Ui.Grid;
using Elegant.Ui.Grid.Design;

namespace DesignerHostExample
{
    /// <summary>The host's dialog owner.</summary>
    public class UIService : IUIService
    {
        public System.Collections.IDictionary Styles { get { return new System.Collections.Hashtable(); } }
        public IWin32Window GetDialogOwnerWindow() { return null; }
        public bool CanShowComponentEditor(object component) { return false; }
        public void SetUIDirty() { }
        public bool ShowComponentEditor(object component, IWin32Window parent) { return false; }
        public DialogResult ShowDialog(Form form) { return form.ShowDialog(); }
        public void ShowError(string message) { MessageBox.Show(message); }
        public void ShowError(Exception ex) { MessageBox.Show(ex.Message); }
        public void ShowError(Exception ex, string message) { MessageBox.Show(message); }
        public void ShowMessage(string message) { MessageBox.Show(message); }
        public void ShowMessage(string message, string caption) { MessageBox.Show(message, caption); }
        public DialogResult ShowMessage(string message, string caption, MessageBoxButtons buttons) { return MessageBox.Show(message, caption, buttons); }
        public bool ShowToolWindow(Guid toolWindow) { return false; }
    }

    /// <summary>The host's names: a name is valid when it is an identifier no component has yet.</summary>
    public class NameCreationService : INameCreationService
    {
        private readonly IContainer _container;

        public NameCreationService(IContainer container)
        {
            _container = container;
        }

        public string CreateName(IContainer container, Type dataType)
        {
            for (int i = 1; ; i++)
                if (IsValidName(dataType.Name + i))
                    return dataType.Name + i;
        }

        public bool IsValidName(string name)
        {
            return !string.IsNullOrEmpty(name) && !char.IsDigit(name[0]) && name.All(c => char.IsLetterOrDigit(c) || c == '_') && _container.Components[name] == null;
        }

        public void ValidateName(string name)
        {
            if (!IsValidName(name))
                throw new ArgumentException("Invalid name: " + name);
        }
    }

    /// <summary>Edits a collection as the Columns "..." dialog does when the user presses OK.</summary>
    public class ColumnEdits : ColumnCollectionEditor
    {
        public object Apply(ColumnCollection columns, object[] items)
        {
            return SetItems(columns, items);
        }
    }

    public class Designed
    {
        public DesignSurface Surface;
        public IDesignerHost Host;
        public BoundGridControl Grid;
        public BoundGridControlDesigner Designer;

        /// <summary>A form on a design surface with a grid bound to a table of products.</summary>
        public static Designed Create()
        {
            Designed designed = new Designed { Surface = new DesignSurface() };
            designed.Surface.BeginLoad(typeof(Form));
            designed.Host = (IDesignerHost)designed.Surface.GetService(typeof(IDesignerHost));
            IServiceContainer services = (IServiceContainer)designed.Surface.GetService(typeof(IServiceContainer));
            services.AddService(typeof(IUIService), new UIService());
            services.RemoveService(typeof(INameCreationService));
            services.AddService(typeof(INameCreationService), new NameCreationService(designed.Host.Container));
            Form form = (Form)designed.Host.RootComponent;
            designed.Grid = (BoundGridControl)designed.Host.CreateComponent(typeof(BoundGridControl), "ProductsGrid");
            designed.Grid.Size = new Size(400, 200);
            form.Controls.Add(designed.Grid);
            DataTable products = new DataTable("Products");
            products.Columns.Add("Name", typeof(string));
            products.Columns.Add("Price", typeof(decimal));
            products.Columns.Add("Stock", typeof(int));
            products.Rows.Add("Pencil", 0.5m, 120);
            designed.Grid.DataSource = products;
            designed.Designer = (BoundGridControlDesigner)designed.Host.GetDesigner(designed.Grid);
            return designed;
        }

        public void RetrieveColumns()
        {
            Designer.Verbs.Cast<DesignerVerb>().Single(v => v.Text == "Retrieve columns from data source").Invoke();
        }

        /// <summary>The designer's answer to a mouse click at the point (grid client coordinates).</summary>
        public bool TakesClick(Point point)
        {
            ((ISelectionService)Host.GetService(typeof(ISelectionService))).SetSelectedComponents(new[] { Grid });
            MethodInfo hitTest = typeof(ControlDesigner).GetMethod("GetHitTest", BindingFlags.NonPublic | BindingFlags.Instance);
            return (bool)hitTest.Invoke(Designer, new object[] { Grid.PointToScreen(point) });
        }
    }

    public static class Program
    {
        public static void Main()
        {
            Designed designed = Designed.Create();
            designed.RetrieveColumns();
            Console.WriteLine("Retrieve columns from data source:");
            foreach (Column column in designed.Grid.Columns)
                Console.WriteLine("  " + column.Site.Name + ": " + column.DataPropertyName + ", \"" + column.HeaderText + "\", " + column.CellType.Name);

            designed.Grid.GroupByBoxVisible = true;
            designed.Grid.CreateControl();
            Console.WriteLine("Clicks the designer lets through: rows " + designed.TakesClick(new Point(20, 190)) +
                ", header " + designed.TakesClick(new Point(20, designed.Grid.Header.Bounds.Top + 3)) +
                ", group-by box " + designed.TakesClick(new Point(20, 3)));

            int invalidated = 0;
            designed.Grid.Invalidated += delegate { invalidated++; };
            Column[] columns = designed.Grid.Columns.Cast<Column>().Reverse().ToArray();
            new ColumnEdits().Apply(designed.Grid.Columns, columns);
            Console.WriteLine("Columns editor: " + string.Join(", ", designed.Grid.Columns.Cast<Column>().Select(c => c.HeaderText)) +
                " applied with " + invalidated + " repaint(s)");

            Console.WriteLine("On the surface: " + string.Join(", ", designed.Host.Container.Components.Cast<IComponent>().Select(c => c.Site.Name)));
            designed.Host.DestroyComponent(designed.Grid);
            Console.WriteLine("Grid removed, on the surface: " + string.Join(", ", designed.Host.Container.Components.Cast<IComponent>().Select(c => c.Site.Name)) +
                "; columns still sited: " + columns.Count(c => c.Site != null));
        }
    }
}
