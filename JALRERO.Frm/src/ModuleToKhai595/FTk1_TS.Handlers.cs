/*
 * Handles the dialog's events. These cover the cascading province, district, ward and hamlet
 * combos, the document-type input mask, saving, deleting the declaration or only its appendix, and
 * closing. Saving runs ValidateData, then GetFormData, then SetTk1Save and the caller's callback.
 * Both deletes record ids through AddErrorTemplate, under key 1 for the appendix and key 0 for the
 * declaration, and replace the appendix list with an empty one.
 */
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Base;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain.D02_TS;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class FTk1_TS : Form
    {
        #region Form events
        private void cboMaTinh_ValueChanged(object sender, EventArgs e)
        {
            if (cboMaTinh.Value != null)
            {
                // Reloads the district list for the chosen province. The ward and hamlet combos
                // are not cleared here.
                UICombo.SetDataSource<dmHuyen>(cboMaHuyen, ((IBaseDmServiceSQLite<dmHuyen, string>)GetHuyenService()).GetListByMa(cboMaTinh.Value.ToString()), HiddenText(2684), HiddenText(2692));
            }
        }

        private void cboMaHuyen_ValueChanged(object sender, EventArgs e)
        {
            if (cboMaHuyen.Value != null && cboMaTinh.Value != null)
            {
                // Wards are looked up by both province and district codes, so both must be set.
                UICombo.SetDataSource<dmXa>(cboMaXa, ((IdmXaService)GetXaService()).GetListByMa(cboMaTinh.Value.ToString(), cboMaHuyen.Value.ToString()), HiddenText(2684), HiddenText(2692));
            }
        }

        private void cboMaXa_ValueChanged(object sender, EventArgs e)
        {
            if (cboMaXa.Value != null && cboMaTinh.Value != null && cboMaHuyen.Value != null)
            {
                // Hamlets need the province, district and ward codes together.
                UICombo.SetDataSource<dmThonXom>(cboMaThon, ((IdmThonXomService)GetThonXomService()).GetListByMa(cboMaTinh.Value.ToString(), cboMaHuyen.Value.ToString(), cboMaXa.Value.ToString()), HiddenText(2684), HiddenText(2692));
            }
        }

        private void cboHuyenDiaChi_ValueChanged(object sender, EventArgs e)
        {
            var temp = (UltraComboEditor)sender;
            if (temp.Value == null) return;

            // The NN and KS district combos mirror each other: whichever is set first fills the
            // other when it is empty. Example: picking an NN district with KS empty sets KS, and
            // KS's handler then finds NN already filled, so the copying stops.
            if (sender == cboMaHuyenNN)
            {
                if (cboMaTinhNN.Value == null) return;
                UICombo.SetDataSource<dmXa>(cboMaXaNN, ((IdmXaService)GetXaService()).GetListByMa(cboMaTinhNN.Value.ToString(), temp.Value.ToString()), HiddenText(2684), HiddenText(2692));
                if (cboMaHuyenKS.Value == null)
                {
                    cboMaHuyenKS.Value = cboMaHuyenNN.Value;
                }
            }
            else if (sender == cboMaHuyenKS)
            {
                if (cboMaTinhKS.Value == null) return;
                UICombo.SetDataSource<dmXa>(cboMaXaKS, ((IdmXaService)GetXaService()).GetListByMa(cboMaTinhKS.Value.ToString(), temp.Value.ToString()), HiddenText(2684), HiddenText(2692));
                if (cboMaHuyenNN.Value == null)
                {
                    cboMaHuyenNN.Value = cboMaHuyenKS.Value;
                }
            }
            else if (sender == cboMaHuyen)
            {
                UICombo.SetDataSource<dmXa>(cboMaXa, ((IdmXaService)GetXaService()).GetListByMa(cboMaTinh.Value.ToString(), temp.Value.ToString()), HiddenText(2684), HiddenText(2692));
            }
        }

        private void ValidControls(object sender, EventArgs e)
        {
            try
            {
                // Validation runs before anything is read back, so a failed check leaves the model
                // untouched.
                if (!ValidateData())
                {
                    MessageBox.Show(HiddenText(247364), HiddenText(7760), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (!GetFormData()) return;

                // Saving passes true, while the declaration delete passes false.
                SetTk1Save(DataSource, true);
                if (CallbackAction != null)
                {
                    CallbackAction();
                }
                MessageBox.Show(HiddenText(247470), HiddenText(7760), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        private void rdoCaNhan_CheckedChanged(object sender, EventArgs e)
        {
            var temp = (UltraComboEditor)sender;
            if (temp.Value == null) return;

            // The combo value is cast to int and selects the CMND input mask. Cases 0 and default
            // also switch the editor to plain string editing.
            switch ((int)temp.Value)
            {
                case 2:
                    txtCMND.InputMask = HiddenText(247518);
                    break;
                case 1:
                    txtCMND.InputMask = HiddenText(205050);
                    break;
                case 0:
                    txtCMND.InputMask = HiddenText(204966);
                    txtCMND.EditAs = EditAsType.String;
                    break;
                default:
                    txtCMND.EditAs = EditAsType.String;
                    break;
            }
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                // Calls ConvertOneParent with a new empty TK1TS_LaoDong_595_Model, DataSource and
                // the property names it shares with D02TS_LaoDong_595.
                ConvertProcess.ConvertOneParent<TK1TS_LaoDong_595_Model, D02TS_LaoDong_595_Model>(new TK1TS_LaoDong_595_Model(), DataSource, true, (string[])ToStringArray(ConvertProcess.GetSameProperty<TK1TS_LaoDong_595_Model, D02TS_LaoDong_595>(false)));
                // The appendix id is recorded only when the hidden id box holds a value.
                if (!string.IsNullOrEmpty(Convert.ToString(txtIDPhuLuc.Value)))
                {
                    AddErrorTemplate(1, new List<Guid>() { Guid.Parse(Convert.ToString(txtIDPhuLuc.Value)) });
                }
                DataSource.ListTK1TS_PhuLuc_595 = new List<TK1TS_PhuLuc_595_Model>();
                SetTk1Save(DataSource, false);
                InvokeCallback();
                // The declaration's id goes under key 0 after the save and the callback have run.
                AddErrorTemplate(0, new List<Guid>() { GetIDTk1(DataSource) });
                MessageBox.Show(HiddenText(247530), HiddenText(7760), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The dialog closes after a declaration delete. An exception skips this, and the
                // catch only logs it.
                Close();
            }
            catch (Exception ex)
            {
                LogException(ex, LogFileType.Error, "");
            }
        }

        private void btnXoaPhuLuc_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike btnXoa, this records the id without checking for an empty value first.
                AddErrorTemplate(1, new List<Guid>() { Guid.Parse(Convert.ToString(txtIDPhuLuc.Value)) });
                DataSource.ListTK1TS_PhuLuc_595 = new List<TK1TS_PhuLuc_595_Model>();
                var phuLuc = new TK1TS_PhuLuc_595_Model();
                ControlUtils.DayDuLieuLenControl<TK1TS_PhuLuc_595_Model>(grbPhuLuc, phuLuc, _dsControlPhuLuc);
                // Makes later GetFormData calls skip the appendix, so a following save keeps the
                // empty list.
                _daXoaPhuLuc = true;
                InvokeCallback();
                MessageBox.Show(HiddenText(247586), HiddenText(7760), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                LogException(ex, LogFileType.Error, "");
            }
        }

        private void lblLoaiNNCaNhan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowLoaiNNCaNhan();
        }

        private void lblHuongDan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowHuongDan(null, null);
        }

        private void FTK1_TS_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        /// <summary>
        /// Releases the designer container's components before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
