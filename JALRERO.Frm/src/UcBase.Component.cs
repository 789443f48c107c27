/*
 * Builds the base control's layout and grid context menu, whose delete and insert handlers call
 * DeleteRowGrid and InsertRowGrid. Dispose releases the components container.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm
{
	public partial class UcBase : UserControl
	{
		public virtual void ValueListToRow(UltraGridRow ultraRow, UltraGridCell activeCell = null)
		{
		}

		private void DeleteRowMenuItem_Click(object sender, EventArgs e)
		{
			DeleteRowGrid("Bạn có chắc chắn muốn xóa dòng này không?");
		}

		private void InsertRowMenuItem_Click(object sender, EventArgs e)
		{
			InsertRowGrid();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			contextMenuStripGrid = new ContextMenuStrip(components);
			toolStripMenuItemGrid = new ToolStripMenuItem();
			contextMenuStripGrid.SuspendLayout();
			base.SuspendLayout();
			contextMenuStripGrid.Items.AddRange(new ToolStripItem[] { toolStripMenuItemGrid });
			contextMenuStripGrid.Name = "contextMenuStrip1";
			contextMenuStripGrid.Size = new Size(139, 26);
			toolStripMenuItemGrid.Name = "Delete";
			toolStripMenuItemGrid.ShortcutKeys = Keys.Control | Keys.T;
			toolStripMenuItemGrid.Size = new Size(138, 22);
			toolStripMenuItemGrid.Text = "Xóa dòng (Ctrl+T)";
			base.AutoScaleDimensions = new SizeF(7f, 17f);
			base.AutoScaleMode = AutoScaleMode.Font;
			Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.Margin = new Padding(3, 4, 3, 4);
			base.Name = "UcBase";
			base.Size = new Size(642, 359);
			contextMenuStripGrid.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		private bool HasGridColumn(PropertyInfo property)
		{
			// Lists the band 0 columns and returns true as soon as any of them passes closure.tz,
			// built from the given property.
			bl closure = new bl();
			closure.c = property;
			return UgDanhSach.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().ToList().Any(new Func<UltraGridColumn, bool>(closure.tz));
		}
	}
}
