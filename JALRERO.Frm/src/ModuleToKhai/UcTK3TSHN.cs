/*
 * Sets up the control for the 3B-TS-HN declaration and handles its two buttons. Init resolves the
 * batch service, records a new electronic batch in a transaction, creates the model, fills the
 * combos and creates the validation highlighter, so it must run before saving, validating or
 * sending. The export button writes the form into an Excel template and opens the result. The send
 * button copies the form into the model and runs the submission on a separate thread behind a
 * modal waiting form. TaoThamSoKySo exports the dossier for signing and derives the signed file's
 * name from the exported one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using JALRERO.Core.Domain;
using JALRERO.Core.Dto;
using JALRERO.Core595.Domain;
using JALRERO.Frm.Models.View;
using JALRERO.Frm.ModuleSys;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Services.CacheLayer;
using JALRERO.Utils.Sign;
using FX.Core;
using LORSANIA.Data;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinMaskedEdit;
using System.Threading;

namespace JALRERO.Frm.ModuleToKhai
{
    public partial class UcTK3TSHN : UcBase
    {
        #region Fields
        /// <summary>
        /// Resolved from the IoC container in Init and used there to store the new batch.
        /// </summary>
        private ItkDotKeKhaiService _tkdotkekhaiService;

        private PropertyDefault<tkTK3TS> _propDef;
        /// <summary>
        /// The same object as _model, kept with its TK3TSModel type so its members need no cast.
        /// </summary>
        private TK3TSModel _entModel;

        private IContainer components;
        private UltraPanel pnlButton;
        private UltraButton btnKetXuat;
        private UltraButton btnGuiHoSo;
        private UltraPanel pnlMain;
        private UltraTextEditor ultraTextEditor1;
        private UltraLabel ultraLabel1;
        private UltraComboEditor cboGioiTinh;
        private UltraLabel ultraLabel2;
        private UltraTextEditor ultraTextEditor2;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel5;
        private UltraTextEditor ultraTextEditor3;
        private UltraTextEditor ultraTextEditor4;
        private UltraTextEditor ultraTextEditor5;
        private UltraLabel ultraLabel6;
        private UltraLabel ultraLabel7;
        private UltraTextEditor ultraTextEditor6;
        private UltraTextEditor ultraTextEditor7;
        private UltraTextEditor ultraTextEditor8;
        private UltraLabel ultraLabel8;
        private UltraLabel ultraLabel9;
        private UltraTextEditor ultraTextEditor9;
        private UltraTextEditor ultraTextEditor10;
        private UltraLabel ultraLabel10;
        private UltraLabel ultraLabel11;
        private UltraLabel ultraLabel12;
        private UltraComboEditor cboViTriTruyCap;
        private UltraLabel ultraLabel13;
        private UltraLabel ultraLabel14;
        private UltraLabel ultraLabel15;
        private UltraLabel ultraLabel16;
        private UltraLabel ultraLabel17;
        private UltraComboEditor cboCoQuanJalrero;
        private UltraTextEditor ultraTextEditor11;
        private UltraLabel ultraLabel18;
        private UltraLabel ultraLabel19;
        private UltraTextEditor ultraTextEditor12;
        private UltraLabel ultraLabel20;
        private UltraTextEditor ultraTextEditor13;
        private UltraTextEditor ultraTextEditor14;
        private UltraLabel ultraLabel21;
        private UltraTextEditor ultraTextEditor15;
        private UltraLabel ultraLabel22;
        private UltraMaskedEdit ultraMaskedEdit1;
        private UltraComboEditor cboQuocTich;
        private UltraDateTimeEditor ultraDateTimeEditor1;
        private Label label1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private UltraComboEditor cboKhoiDonVi;

        #endregion

        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint this control and its children bottom to top with
        /// double buffering, which cuts flicker on a form with many editors.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                const int WS_EX_COMPOSITED = 0x02000000;
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | WS_EX_COMPOSITED;

                return cp;
            }
        }

        /// <summary>
        /// Order matters: the batch record is stored before it is attached to the model, and the
        /// office combo is filled only after the province lookup it depends on.
        /// </summary>
        public void Init()
        {
            _tkdotkekhaiService = FX.Core.IoC.Resolve<ItkDotKeKhaiService>();
            _propDef = new PropertyDefault<tkTK3TS>();

            var thongTin = new ThongTin()
            {
                c_Query = "query_001",
                c_MaMo = "dmtinhthanh.ma_tinh_thanh",
                c_DieuKien = "159"
            };
            TinhThanhCL.LayDmTinhhThanhByQuery(thongTin);

            // _model is assigned first and _entModel points to the same object, so code that works
            // through _model and this class's code see the same data.
            _model = new TK3TSModel();
            _entModel = (TK3TSModel)_model;

            #region set mặc định su dung thông tin tờ khai điện tử
            tkDotKeKhai objEntity = new tkDotKeKhai();
            // A fresh GUID on each call, so every Init produces a different lan_nhan.
            objEntity.lan_nhan = Guid.NewGuid().ToString();
            objEntity.loai_to_khai = "DIENTU";
            objEntity.cap_nhat_lan_cuoi = "159";
            objEntity.luu_tru = "159";
            objEntity.xml_phi_tra = "";
            objEntity.ket_qua_nhan = 0;
            objEntity.ket_qua_nhan_mo_ta = 0;
            objEntity.ngay_hoan_thanh = DateTime.Now;
            objEntity.ket_qua_xuat = "0";
            objEntity.nguoi_nhan = "";
            objEntity.VT_TruyCap = "1";
            #endregion

            // If CreateNew or CommitTran throws, the transaction is rolled back and the exception
            // is dropped; objEntity is still attached to the model below.
            var tran = _tkdotkekhaiService.BeginTran();
            try
            {
                _tkdotkekhaiService.CreateNew(objEntity);
                _tkdotkekhaiService.CommitTran(tran);
            }
            catch (Exception)
            {
                _tkdotkekhaiService.RolbackTran(tran);
            }
            _entModel.DotKeKhai = objEntity;
            _entModel.TenToKhai = "3B-TS-HN";

            // Access positions keyed "1" to "3"; the batch record above sets VT_TruyCap to "1".
            List<KeyValue> m_ListItems = new List<KeyValue>
                {
                    new KeyValue("1","Chủ đơn vị"),
                    new KeyValue("2","Người đại diện"),
                    new KeyValue("3","Đại lý thuế")
                };
            UICombo.SetDataSource(cboViTriTruyCap, m_ListItems, "Key", "Value");//vị trí truy cập

            cboGioiTinh.ValueList = UIValueList.GetValueListEnum<JALRERO.Enum.GioiTinh>();
            // Starts on the first entry of the GioiTinh enum list.
            cboGioiTinh.SelectedIndex = 0;

            var dm_tinh = TinhThanhCL.LayDmTinhThanh("dmtinhthanh.ma_tinh_thanh");
            // The offices are limited to the province code returned by the lookup just above; the
            // first one is selected, and CreateXmlFileSend later reads that item through
            // SelectedItem.
            UICombo.SetDataSource(cboCoQuanJalrero, CQBHXHCL.LayCQBHXH_TheoTinh(Convert.ToString(dm_tinh.Ma_tinh_thanh)));
            cboCoQuanJalrero.DisplayMember = "TenCoQuan";
            cboCoQuanJalrero.ValueMember = "Ma";
            cboCoQuanJalrero.SelectedIndex = 0;

            UICombo.SetDataSource(cboKhoiDonVi, KhoiDonViCL.LayDmKhoiDonVi());
            cboKhoiDonVi.ValueMember = "Ma";
            cboKhoiDonVi.DisplayMember = "Ten";

            cboQuocTich.Items.Clear();
            UICombo.SetDataSource(cboQuocTich, QuocTichCL.LayDmQuocTich());
            cboQuocTich.DisplayMember = "Ten";
            cboQuocTich.ValueMember = "Ma";
            // Selects the nationality whose Ma is VN once the list is bound.
            cboQuocTich.Value = "VN";

            _Highlight = new ValidateHighlight(this);
        }

        /// <summary>
        /// When KiemTraLoi returns true, the click stops before anything is exported.
        /// </summary>
        private void btnKetXuat_Click(object sender, EventArgs e)
        {
            if (KiemTraLoi())
                return;

            string src = string.Empty;
            var check_validate = true;
            ZThreadLoadingFrm.ShowForm("Đang xuất ...", null);
            // XoaThuMucFileDinhKem runs before the export and again in finally, whatever the
            // outcome.
            XoaThuMucFileDinhKem();
            try
            {
                LayDuLieuTuForm();
                // Uses the macro-enabled template in TemplatesExcel under the program folder; an
                // empty returned path counts as a failure below.
                src = _entModel.ExportExcelDinhKem(Application.StartupPath + @"\TemplatesExcel\TK_mau_3B-TS-HN.xlsm", null, null, 1, 0, "");
            }
            catch (Exception ex)
            {
                // Exceptions are written only to the log; the user sees the general failure
                // message.
                check_validate = false;
                WriteToLogFile_WithPath(ex, LogFileType.ERROR, path: "");
            }
            finally
            {
                ZThreadLoadingFrm.CloseForm();
                XoaThuMucFileDinhKem();
            }

            // Success needs no exception and a non-empty path; the exported file is then opened
            // with Process.Start.
            if (check_validate && !string.IsNullOrEmpty(src))
            {
                ZMessageNotify.OkInformation("Download tờ khai thành công", "Thông báo");
                Process.Start(src);
                return;
            }
            ZMessageNotify.OkError("Download tờ khai không thành công", "Thông báo");
        }

        private void btnGuiHoSo_Click(object sender, EventArgs e)
        {
            // The state object carries the owner, the waiting form and messageMST between this
            // thread and the worker.
            GuiHoSoState c = new GuiHoSoState();
            c.owner = this;

            if (KiemTraLoi())
                return;

            // Form values are copied into the model on the UI thread before the worker starts.
            LayDuLieuTuForm();
            c.messageMST = "";

            //Xử lý gửi HS
            c.waitingForm = new FLoading1();
            Thread thread = new Thread(new ThreadStart(c.GuiHoSo));
            thread.Start();
            // ShowDialog blocks here until the waiting form is closed, and Join then waits for the
            // worker to finish, so c.messageMST is read only after GuiHoSo has returned.
            c.waitingForm.ShowDialog(this);
            thread.Join();

            if (!string.IsNullOrEmpty(c.messageMST))
            {
                ZMessageNotify.OkInformation(c.messageMST);
            }
        }

        /// <summary>
        /// Example: an export to D:\out\tk.xlsx gives des D:\out\tk_signed.xlsx and fileType .xlsx;
        /// an empty src leaves des empty, exportSuccess false and fileType empty. Each call gets a
        /// new id, and serial is set only when a certificate is given.
        /// </summary>
        private SignServiceParam TaoThamSoKySo(X509Certificate2 certificate, string templatePath, string fileName)
        {
            SignServiceParam param = new SignServiceParam();
            WriteToLogFile_WithPath(LogFileType.INFO, "Kết xuất tờ khai để ký số", path: "");
            param.src = _entModel.ExportExcelDinhKem(templatePath, null, fileName, 0, 1, "");
            param.des = !string.IsNullOrEmpty(param.src)
                ? string.Concat(new string[]
                {
                    Path.GetDirectoryName(param.src),
                    "\\",
                    Path.GetFileNameWithoutExtension(param.src),
                    "_signed",
                    Path.GetExtension(param.src)
                })
                : "";
            param.exportSuccess = !string.IsNullOrEmpty(param.src);
            param.fileType = Path.GetExtension(param.src);
            param.id = Guid.NewGuid().ToString();

            if (certificate != null)
            {
                param.serial = certificate.SerialNumber;
            }
            return param;
        }
    }
}
