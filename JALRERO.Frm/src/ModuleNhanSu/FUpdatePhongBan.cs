/*
 * Renames an existing department or creates a child department, depending on isUpdate. The
 * constructor loads the record (update) or the parent (create) through the resolved
 * InsPhongBan595Service and shows the parent's name in lbError. The button handler checks the
 * trimmed name, then saves inside a transaction; on success it sets DialogResult to OK, exposes
 * the result through PhongBanUpdateStr or PhongBanNew, and closes. On failure it rolls back, logs
 * the exception and shows an error, leaving the dialog open for another try.
 */
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using LORSANIA.Data;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class FUpdatePhongBan : Form
    {
        bool isUpdate = false;
        /// <summary>
        /// In update mode this is the key of the record being renamed; in create mode it is the
        /// parent_id given to the new record.
        /// </summary>
        string idPhongBan = "";
        /// <summary>
        /// Set only after a successful create, so callers should read it only when DialogResult is
        /// OK.
        /// </summary>
        public nsPhongBan595 PhongBanNew;
        /// <summary>
        /// Holds the saved name after a successful rename; stays empty in create mode.
        /// </summary>
        public string PhongBanUpdateStr = string.Empty;

        public FUpdatePhongBan(string idPhongBan, bool isUpdate)
        {
            InitializeComponent();
            this.Text = UnicodeConverter.ShouldConvertUnicodeToTCVN(this.Text, SystemFonts.CaptionFont.SystemFontName);
            // Defaults to Cancel so closing the dialog without a successful save reports Cancel to
            // the caller.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.isUpdate = isUpdate;
            this.idPhongBan = idPhongBan;
            var _phongBanService = FX.Core.IoC.Resolve<InsPhongBan595Service>();
            if (isUpdate)
            {
                var data = _phongBanService.Getbykey(idPhongBan);
                if (data != null)
                {
                    this.txtTen.Text = data.ten;
                    // The record's parent_id is looked up as its own key; if nothing is found,
                    // lbError is cleared.
                    var parentPhong = _phongBanService.Getbykey(data.parent_id);
                    if (parentPhong != null)
                    {
                        this.lbError.Text = parentPhong.ten;
                    }
                    else
                    {
                        this.lbError.Text = string.Empty;
                    }

                }
                else
                {
                    // Returning early skips the focus call and leaves txtTen empty and lbError
                    // with its designer text, but the dialog can still be shown.
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    return;
                }
            }
            else
            {
               
                // In create mode idPhongBan is itself the parent key, so the parent's name is
                // shown directly.
                var parentPhong = _phongBanService.Getbykey(idPhongBan);
                if (parentPhong != null)
                {
                    this.lbError.Text = parentPhong.ten;
                }
                else
                {
                    this.lbError.Text = string.Empty;
                }
            }

            this.txtTen.Focus();
        }

        private void UpdateBtnClick(object sender, EventArgs e)
        {
            // A name of only spaces counts as empty, so nothing is saved and focus goes back to
            // the text box.
            if (string.IsNullOrEmpty(txtTen.Text.Trim()))
            {
                ZMessageNotify.OkInformation("Bạn chưa nhập tên phòng ban", "Cập nhật phòng ban");
                this.txtTen.Focus();
                return;
            }

            if (isUpdate)
            {
                var _phongBanService = FX.Core.IoC.Resolve<InsPhongBan595Service>();
                // The record is read again at click time rather than kept from the constructor, so
                // the rename applies to its current stored state.
                var data = _phongBanService.Getbykey(idPhongBan);
                if (data != null)
                {
                    data.ten = txtTen.Text.Trim();
                }
                else
                {
                    ZMessageNotify.OkError("Lỗi cập nhật", "Cập nhật phòng ban");
                    return;
                }
                var ts = _phongBanService.BeginTran();
                try
                {
                    _phongBanService.Update(data);
                    _phongBanService.CommitTran(ts);
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    PhongBanUpdateStr = data.ten;
                    this.Close();
                }
                catch (Exception ex)
                {
                    _phongBanService.RolbackTran(ts);
                    LogFile.LogExceptionToFile(ex);
                    ZMessageNotify.OkError("Lỗi cập nhật", "Cập nhật phòng ban");
                }
            }
            else
            {
                var _phongBanService = FX.Core.IoC.Resolve<InsPhongBan595Service>();
                // One GUID fills ID, ma and phong_ban_id, so all three keys of a new record match.
                var newId = Guid.NewGuid().ToString();

                var data = new nsPhongBan595
                {
                    ID = newId,
                    ma = newId,
                    phong_ban_id = newId,
                    amnd_date = DateTime.Now,
                    amnd_state = "NEW",
                    amnd_officer = CurrentContext.ThongTinChung.TenDangNhap,
                    amnd_type = "C12",
                    to_chuc_id = CurrentContext.ThongTinChung.IdDonVi,
                    ten = txtTen.Text.Trim(),
                    parent_id = idPhongBan,
                };
                var ts = _phongBanService.BeginTran();
                try
                {
                    _phongBanService.CreateNew(data);
                    _phongBanService.CommitTran(ts);
                    // The result is set before Close so the caller sees OK and the created record
                    // once the dialog ends.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.PhongBanNew = data;
                    this.Close();
                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionToFile(ex);
                    _phongBanService.RolbackTran(ts);
                    ZMessageNotify.OkError("Lỗi cập nhật", "Cập nhật phòng ban");
                }
            }
        }
    }
}
