using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Forms;
using LORSANIA.Data;
using JALRERO.Core595.DanhMuc;
using Infragistics.Win.UltraWinTree;
using JALRERO.Enum;
using JALRERO.Utils;
using JALRERO.Core595;
using FX.Core;
using JALRERO.Services;
using Ionic.Zip;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinExplorerBar;
using System.Xml.Linq;
using System.Xml.Schema;

namespace JALRERO.Frm.ModuleToKhai
{
    public partial class FDangKyLanDauHN_595 : Form
    {
        #region Khai báo

        private ErrorProvider xacThucThongTinErrors = new ErrorProvider();
        private string checkValidDonVi = "";
        private string checkValidMaSoThue = "";
        private string checkValidMaTinh = "";
        private string checkValidMaHuyen = "";
        private string checkValidMaXa = "";
        private string checkValidMaSoJALRERO = "";
        private IContainer components;
        private Panel panel2;
        private Button button1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbHoGiaDinh;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Label lblTieuDe;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbDonViTao;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbCoQuanJALRERO;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private RichTextBox richTextBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private RadioButton rdbtnNguoiHoGiaDinhThuocNhomCuaA4;
        private RadioButton rdbtnNguoiHoGiaDinhThuocNhomA3CuaA4A5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtInputFileNguoiGiamHo;
        private Infragistics.Win.Misc.UltraButton btnThemMoi;
        private Infragistics.Win.Misc.UltraButton btntainguoigiamho;
        private LinkLabel linkLabel1;
        #endregion

        #region Khởi tạo + load dữ liệu danh mục
        public FDangKyLanDauHN_595()
        {
            InitializeComponent();
            JALRERO.Frm.Utils.UIControls.MoveObj(this.lblTieuDe, this);
        }

        //Load combo danh mục
        private void LoadDanhMuc(object sender, EventArgs e)
        {
            NapComboBoxs();
        }

        private void NapComboBoxs()
        {            
            var dmHoGiaDinh = new List<KeyValue>
                {
                    new KeyValue("Hộ gia đình", "-1"),
                    new KeyValue("Hộ nghèo", "1"),
                    new KeyValue("Hộ cận nghèo", "2")
                };
            JALRERO.Frm.Utils.UICombo.SetDataSource(cbHoGiaDinh, dmHoGiaDinh, "value", "name");

            var lstCoQuanJALRERO = FX.Core.IoC.Resolve<JALRERO.Interfaces595.IdmCQBHXHService>().Query.Where(it => it.ma_cha != "00" && it.ma == "85").ToList();
            cbCoQuanJALRERO.DataSource = lstCoQuanJALRERO;
            cbCoQuanJALRERO.ValueMember = "ma";
            cbCoQuanJALRERO.DisplayMember = "ten";
            cbCoQuanJALRERO.SelectedIndex = 0;

            cbDonViTao.DataSource = JALRERO.Services.CacheLayer.KhoiDonViCL.LayDmKhoiDonVi();
            cbDonViTao.DisplayMember = "ten";
            cbDonViTao.ValueMember = "ma";
        }
        #endregion

        #region Button Events
        private void btnDong_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Nhấn nút thêm mới tờ khai
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnThemMoi_Click(object sender, EventArgs e)
        {            
            bool senHSoToGatewaySuccess = false;
#if DANG_KY_HO_GIA_DINH_REST
            var waitingForm = new FLoading1();
            var enumMessageReturn = default(EnumMessageReturn);
            Thread thread = new Thread(() =>
            {
                try
                {
                if (TaoDataChayThongTinTuGatewayHN(EnumLoaiToKhai.NguoiHoGiaDinh))
                {
                    enumMessageReturn = ConnectGateway.SaveSingleDataToRestfulToGateway(
                    strPathServer_CanBoThuTien,
                    dataHSoSingle,
                    "",
                    (int)EnumLoaiThaoTacVoiFileHoSo.ThemMoiHoSo,
                    EnumFileMa2_ChuyenDeKhaiSinhConsts.HoGiaDinh_To_KhaiDKLanDauSDThe, (int)DbConnector.PageName.DangKyLanDauNNT, ConnectGateway.layIpVaPortRest);

                    senHSoToGatewaySuccess = enumMessageReturn == EnumMessageReturn.Success;
                }
                }
                finally
                {
                    waitingForm.Close();
                }
            });

            thread.Start();
            waitingForm.ShowDialog(this);
            thread.Join();
#else
            // The household form's REST service is in no file: the registration file is built, signed and sent to the gateway
            senHSoToGatewaySuccess = CheckEderValidToCallRestService() && TaoFileDangKy() && senHSToGateWayGUID();
#endif

            if (senHSoToGatewaySuccess == true)
            {
                MessageBox.Show("Thêm mới tờ khai thành công", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
            else
            {
                MessageBox.Show("Thêm mới tờ khai không thành công", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Check valid form
        private bool CheckEderValidToCallRestService()
        {
            bool hopLe = true;
            xacThucThongTinErrors.Clear();
            foreach (Control childControl in panel2.Controls)
            {
                // chỉ kiểm tra các control được đánh dấu bắt buộc
                if (childControl.Tag == null)
                    continue;
                if (!childControl.Tag.ToString().Equals("-1"))
                    continue;

                if (childControl is Infragistics.Win.UltraWinEditors.UltraComboEditor)
                {
                    // 1. cac controls la dropdownlists select -------
                    var cbbSelect = childControl as Infragistics.Win.UltraWinEditors.UltraComboEditor;
                    if (cbbSelect.SelectedValue == null || cbbSelect.SelectedValue.ToString().Equals(""))
                    {
                        cbbSelect.Focus();
                        xacThucThongTinErrors.SetError(cbbSelect, "Thông tin bắt buộc nhập");
                        hopLe = false;
                        return hopLe;
                    }
                }
                else if (childControl is Infragistics.Win.UltraWinEditors.UltraTextEditor)
                {
                    // 2. cac control textbox inputs ---------------
                    var textBoxSelect = childControl as Infragistics.Win.UltraWinEditors.UltraTextEditor;
                    if (string.IsNullOrEmpty(textBoxSelect.Text))
                    {
                        textBoxSelect.Focus();
                        xacThucThongTinErrors.SetError(textBoxSelect, "Thông tin bắt buộc nhập");
                        hopLe = false;
                        return hopLe;
                    }
                }
            }
            return hopLe;
        }

        #endregion

        #region Utils

        private static void ThongBaoLoiKySo(System.Security.EKy loiKy)
        {
            switch (loiKy)
            {
                case System.Security.EKy.HetHan:
                    ZMessageNotify.OkError("Chứng thư số đã hết hạn", "Thông báo");
                    break;
                default:
                    ZMessageNotify.OkError("Ký số không thành công", "Thông báo");
                    break;
            }
        }

        public string GetXSD_DangKyLanDauHN()
        {
            return Path.Combine("FileXSD", "2021", "DangKyLanDauHN.xsd");
        }

        private void btntainguoigiamho_Click(object sender, EventArgs e)
        {
            string duongDan = "";
            OpenFileDialog hoSoDinhKem = new OpenFileDialog();

            if (hoSoDinhKem.ShowDialog() == DialogResult.OK)
            {
                // Check file size: return if > 2MB
                duongDan = hoSoDinhKem.FileName;

                if (!string.Equals(Path.GetExtension(Path.GetFileName(duongDan)), ".pdf", StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show("Chỉ được chọn tệp đính kèm có định dạng file .pdf", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (new System.IO.FileInfo(duongDan).Length > 2097152)
                {
                    MessageBox.Show("Dung lượng file phải nhỏ hơn 2MB", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                txtInputFileNguoiGiamHo.Text = duongDan;
            }

        }

        /// <summary>
        /// Validate xml filedinhkem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public string ProcessValidationXSDError(XElement sender, ValidationEventArgs args)
        {
            string result = "";

            if (sender != null)
            {
                var xmlSeverity = args.Severity;

                if (xmlSeverity == XmlSeverityType.Error)
                {
                    string tenPhanTu = sender.Name.LocalName;
                    if (tenPhanTu != null && tenPhanTu.Equals("CaNhanCungBanHanhThongTinPhanChuyenHoSo_TK"))
                        result = "";
                    else
                        result = $"{args.Message}";
                }
            }

            return result;
        }

        #endregion
    }
}
