/*
 * Builds the Excel employee import screen: department-source radios and a read button on top, a
 * grid filling the middle, and an import button below.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm.ModuleNhanSu
{
    /// <summary>
    /// Bố cục của màn hình nhập nhân sự từ excel cho các trường của FImportExcel595.cs
    /// (FImportExcel595.Designer.cs là bố cục của một màn hình khác: nhập hệ số lương).
    /// </summary>
    public partial class FImportExcel595
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _pnlTop = new Panel { Dock = DockStyle.Top, Height = 70 };
            _grpHinhThucLoad = new UltraGroupBox { Dock = DockStyle.Fill, Text = "Phòng ban của lao động" };
            _rdoMacDinh = new RadioButton { Text = "Theo cột phòng ban trong file", Checked = true, AutoSize = true, Location = new Point(10, 22) };
            _rdoChonPhongBan = new RadioButton { Text = "Chọn phòng ban khi nhập", AutoSize = true, Location = new Point(10, 44) };
            _btnChonTep = new UltraButton { Text = "Đọc file", Size = new Size(120, 30), Dock = DockStyle.Right };
            _grdData = new UltraGrid { Dock = DockStyle.Fill };
            _pnlBottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            _btnImport = new Button { Text = "Nhập dữ liệu", Size = new Size(120, 30), Dock = DockStyle.Right };

            _grpHinhThucLoad.Controls.Add(_rdoMacDinh);
            _grpHinhThucLoad.Controls.Add(_rdoChonPhongBan);
            _pnlTop.Controls.Add(_grpHinhThucLoad);
            _pnlTop.Controls.Add(_btnChonTep);
            _pnlBottom.Controls.Add(_btnImport);
            Controls.Add(_grdData);
            Controls.Add(_pnlBottom);
            Controls.Add(_pnlTop);

            _btnChonTep.Click += _btnChonTep_Click;
            _btnImport.Click += btnImport_Click;
            _grdData.Error += _grdData_Error;
            _grdData.CellDataError += _grdData_CellDataError;
            _grdData.InitializeLayout += _grdData_InitializeLayout;

            ClientSize = new Size(900, 520);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Text = "Nhập dữ liệu từ Excel";
        }
    }
}
