/*
 * Hosts a trackbar ranging from 0 to 100 as the in-place editor for a progress-bar cell. Activate
 * binds it to the cell, parents it to the grid, gives it the cell's bar colour, places it over the
 * cell's content area and takes focus; Deactivate hides it and drops the cell. While it is bound,
 * Escape cancels the edit, Enter commits it, and losing focus cancels it.
 */
using System;
using System.Windows.Forms;
using Elegant.Grid;

namespace Elegant.Grid.Samples.SimpleDemos
{
	/// <summary>
	/// Custom editor for ProgressBarCell - shows shows native Windows TrackBar
	/// control as an editor for ProgressBarCell.
	/// </summary>
	[ActivateByKey(Keys.Enter)]
	[ActivateByKey(Keys.F2)]
	[ActivateByKey(Keys.F10)]
	public class ProgressBarCustomEditor : TrackBar, ICellEditor
	{
		private ProgressBarCell _EditingCell = null;

		public ProgressBarCustomEditor()
		{
			Minimum = 0;
			Maximum = 100;
			AutoSize = false;

			// It stays hidden until Activate places it over a cell.
			Hide();
		}

		#region ICellEditor interface impl.

		public Control Control
		{
			get
			{
				return this;
			}
		}

		public void Activate(Cell cell)
		{
			// A cell of any other type leaves the editor hidden and unbound, so the key and focus
			// handlers below do nothing.
			_EditingCell = cell as ProgressBarCell;
			if (_EditingCell == null)
				return;

			Parent = (Control)(cell.GridControl);
			this.BackColor = ((ProgressBarCellStyle)
				_EditingCell.GetInheritedStyleClone()).ProgressBarColor1;

			Bounds = _EditingCell.ContentRectangle;

			TickStyle = TickStyle.None;

			Show();
			Focus();
		}

		public void Deactivate()
		{
			Hide();
			_EditingCell = null;
		}

		public new object Value
		{
			get
			{
				return base.Value;
			}
			set
			{
				// Convert.ToInt32 accepts boxed numbers and numeric strings; the base setter
				// throws if the result falls outside 0 to 100.
				base.Value = Convert.ToInt32(value);
			}
		}

		event EventHandler ICellEditor.ValueChanged
		{
			add
			{
				this.ValueChanged += value;
			}
			remove
			{
				this.ValueChanged -= value;
			}
		}
		#endregion

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			if (_EditingCell == null)
				return;
				
			if (e.KeyCode == Keys.Escape)
				_EditingCell.CancelEdit();
			else if (e.KeyCode == Keys.Enter)
				_EditingCell.CommitEdit(true);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);

			if (_EditingCell != null)
				_EditingCell.CancelEdit();
		}
	}
}
