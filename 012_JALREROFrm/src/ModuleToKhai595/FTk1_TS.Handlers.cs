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
            if (sNK9lOh1mH.Value != null)
            {
                UICombo.SetDataSource<dmHuyen>(kWG9S89mmP, ((IBaseDmServiceSQLite<dmHuyen, string>)GetHuyenService()).GetListByMa(sNK9lOh1mH.Value.ToString()), Ipa0HZeekqlXm3DMQMA0(2684), Ipa0HZeekqlXm3DMQMA0(2692));
            }
        }

        private void cboMaHuyen_ValueChanged(object sender, EventArgs e)
        {
            if (kWG9S89mmP.Value != null && sNK9lOh1mH.Value != null)
            {
                UICombo.SetDataSource<dmXa>(dVL9dugVZX, ((IdmXaService)GetXaService()).GetListByMa(sNK9lOh1mH.Value.ToString(), kWG9S89mmP.Value.ToString()), Ipa0HZeekqlXm3DMQMA0(2684), Ipa0HZeekqlXm3DMQMA0(2692));
            }
        }

        private void cboMaXa_ValueChanged(object sender, EventArgs e)
        {
            if (dVL9dugVZX.Value != null && sNK9lOh1mH.Value != null && kWG9S89mmP.Value != null)
            {
                UICombo.SetDataSource<dmThonXom>(wra9ESQVjo, ((IdmThonXomService)GetThonXomService()).GetListByMa(sNK9lOh1mH.Value.ToString(), kWG9S89mmP.Value.ToString(), dVL9dugVZX.Value.ToString()), Ipa0HZeekqlXm3DMQMA0(2684), Ipa0HZeekqlXm3DMQMA0(2692));
            }
        }

        private void cboHuyenDiaChi_ValueChanged(object sender, EventArgs e)
        {
            var temp = (UltraComboEditor)sender;
            if (temp.Value == null) return;

            if (sender == lOn9GeXB2O)
            {
                if (p519UuQq5a.Value == null) return;
                UICombo.SetDataSource<dmXa>(KZt9eiojET, ((IdmXaService)GetXaService()).GetListByMa(p519UuQq5a.Value.ToString(), temp.Value.ToString()), Ipa0HZeekqlXm3DMQMA0(2684), Ipa0HZeekqlXm3DMQMA0(2692));
                if (Q649j5ApiV.Value == null)
                {
                    Q649j5ApiV.Value = lOn9GeXB2O.Value;
                }
            }
            else if (sender == Q649j5ApiV)
            {
                if (Ddc9Y3rEHF.Value == null) return;
                UICombo.SetDataSource<dmXa>(q749mMeaca, ((IdmXaService)GetXaService()).GetListByMa(Ddc9Y3rEHF.Value.ToString(), temp.Value.ToString()), Ipa0HZeekqlXm3DMQMA0(2684), Ipa0HZeekqlXm3DMQMA0(2692));
                if (lOn9GeXB2O.Value == null)
                {
                    lOn9GeXB2O.Value = Q649j5ApiV.Value;
                }
            }
            else if (sender == kWG9S89mmP)
            {
                UICombo.SetDataSource<dmXa>(dVL9dugVZX, ((IdmXaService)GetXaService()).GetListByMa(sNK9lOh1mH.Value.ToString(), temp.Value.ToString()), Ipa0HZeekqlXm3DMQMA0(2684), Ipa0HZeekqlXm3DMQMA0(2692));
            }
        }

        private void ValidControls(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateData())
                {
                    MessageBox.Show(Ipa0HZeekqlXm3DMQMA0(247364), Ipa0HZeekqlXm3DMQMA0(7760), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (!GetFormData()) return;

                SetTk1Save(WGY9sLKklm(), true);
                if (k9A9vyZ464 != null)
                {
                    k9A9vyZ464();
                }
                MessageBox.Show(Ipa0HZeekqlXm3DMQMA0(247470), Ipa0HZeekqlXm3DMQMA0(7760), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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

            switch ((int)temp.Value)
            {
                case 2:
                    rBC9IofTXw.InputMask = Ipa0HZeekqlXm3DMQMA0(247518);
                    break;
                case 1:
                    rBC9IofTXw.InputMask = Ipa0HZeekqlXm3DMQMA0(205050);
                    break;
                case 0:
                    rBC9IofTXw.InputMask = Ipa0HZeekqlXm3DMQMA0(204966);
                    rBC9IofTXw.EditAs = EditAsType.String;
                    break;
                default:
                    rBC9IofTXw.EditAs = EditAsType.String;
                    break;
            }
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                ConvertProcess.ConvertOneParent<TK1TS_LaoDong_595_Model, D02TS_LaoDong_595_Model>(new TK1TS_LaoDong_595_Model(), WGY9sLKklm(), true, (string[])ToStringArray(ConvertProcess.GetSameProperty<TK1TS_LaoDong_595_Model, D02TS_LaoDong_595>(false)));
                if (!string.IsNullOrEmpty(Convert.ToString(gvE9AplktC.Value)))
                {
                    AddErrorTemplate(1, new List<Guid>() { Guid.Parse(Convert.ToString(gvE9AplktC.Value)) });
                }
                WGY9sLKklm().ListTK1TS_PhuLuc_595 = new List<TK1TS_PhuLuc_595_Model>();
                SetTk1Save(WGY9sLKklm(), false);
                il1LjZnZDT();
                AddErrorTemplate(0, new List<Guid>() { GetIDTk1(WGY9sLKklm()) });
                MessageBox.Show(Ipa0HZeekqlXm3DMQMA0(247530), Ipa0HZeekqlXm3DMQMA0(7760), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
            catch (Exception ex)
            {
                EdesoEemiCbCjUWcr2Ka(ex, LogFileType.Error, "");
            }
        }

        private void btnXoaPhuLuc_Click(object sender, EventArgs e)
        {
            try
            {
                AddErrorTemplate(1, new List<Guid>() { Guid.Parse(Convert.ToString(gvE9AplktC.Value)) });
                WGY9sLKklm().ListTK1TS_PhuLuc_595 = new List<TK1TS_PhuLuc_595_Model>();
                var phuLuc = new TK1TS_PhuLuc_595_Model();
                ControlUtils.DayDuLieuLenControl<TK1TS_PhuLuc_595_Model>(vQRlmYL7GT, phuLuc, FAh96AN6sW());
                l339QU2bY9 = true;
                il1LjZnZDT();
                MessageBox.Show(Ipa0HZeekqlXm3DMQMA0(247586), Ipa0HZeekqlXm3DMQMA0(7760), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                EdesoEemiCbCjUWcr2Ka(ex, LogFileType.Error, "");
            }
        }

        private void lblLoaiNNCaNhan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            nnXL1eSDyD();
        }

        private void lblHuongDan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            cttLhx7yV1(null, null);
        }

        private void FTK1_TS_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (lkk9f9kC9M != null))
            {
                lkk9f9kC9M.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
