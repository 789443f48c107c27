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
			if (disposing && PBb0p1fbnr != null)
			{
				PBb0p1fbnr.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			PBb0p1fbnr = new Container();
			mtL018gVoF = new ContextMenuStrip(PBb0p1fbnr);
			p400Y1hp34 = new ToolStripMenuItem();
			mtL018gVoF.SuspendLayout();
			base.SuspendLayout();
			mtL018gVoF.Items.AddRange(new ToolStripItem[] { p400Y1hp34 });
			mtL018gVoF.Name = "contextMenuStrip1";
			mtL018gVoF.Size = new Size(139, 26);
			p400Y1hp34.Name = "Delete";
			p400Y1hp34.ShortcutKeys = Keys.Control | Keys.T;
			p400Y1hp34.Size = new Size(138, 22);
			p400Y1hp34.Text = "Xóa dòng (Ctrl+T)";
			base.AutoScaleDimensions = new SizeF(7f, 17f);
			base.AutoScaleMode = AutoScaleMode.Font;
			Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.Margin = new Padding(3, 4, 3, 4);
			base.Name = "UcBase";
			base.Size = new Size(642, 359);
			mtL018gVoF.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		private bool HasGridColumn(PropertyInfo property)
		{
			bl closure = new bl();
			closure.c = property;
			return UgDanhSach.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().ToList().Any(new Func<UltraGridColumn, bool>(closure.tz));
		}
	}
}
