using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALRERO.Core595.DanhMuc;
using JALRERO.Frm.Utils;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class FTk1_TS : Form
    {
        #region-------------------init gird -------------
        private void Ytkl4VOydF_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row != null)
            {
                SetDefaultValue(e.Row);
            }
        }

        void SetDefaultValue(UltraGridRow _rad, UltraGridCell _rac = null)
        {
            try
            {
                if (_rad != null)
                {
                    if (_rac == null
                        || _rac.Column.Key == Rhf9PUuJY1.NameProperty(_ta => _ta.Matinh_KS))
                    {
                        if (UIGrid.CheckRow(_rad, Rhf9PUuJY1.NameProperty(_ta => _ta.Matinh_KS), Rhf9PUuJY1.NameProperty(_ta => _ta.Mahuyen_KS)))//tinh def huyen
                        {
                            UIValueList.GetVlstAuto(_rad.Cells[Rhf9PUuJY1.NameProperty(_ta => _ta.Matinh_KS)]
                                , _rad.Cells[Rhf9PUuJY1.NameProperty(_ta => _ta.Mahuyen_KS)]
                                , JALRERO.Enum.Cap.Huyen
                                , null, null);

                        }
                    }
                    if (_rac == null
                        || _rac.Column.Key == Rhf9PUuJY1.NameProperty(_ta => _ta.Mahuyen_KS))
                    {
                        if (UIGrid.CheckRow(_rad, Rhf9PUuJY1.NameProperty(_ta => _ta.Matinh_KS), Rhf9PUuJY1.NameProperty(_ta => _ta.Mahuyen_KS), Rhf9PUuJY1.NameProperty(_ta => _ta.Maxa_KS)))//huyen def xa
                        {
                            UIValueList.GetVlstAuto(_rad.Cells[Rhf9PUuJY1.NameProperty(_ta => _ta.Matinh_KS)]
                                , _rad.Cells[Rhf9PUuJY1.NameProperty(_ta => _ta.Mahuyen_KS)]
                                , JALRERO.Enum.Cap.Xa
                                , _rad.Cells[Rhf9PUuJY1.NameProperty(_ta => _ta.Maxa_KS)], null);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
            }
        }


        #endregion

        #region------------------ event ------------
        private void btnCopy_Click(object sender, EventArgs e)
        {
            Dictionary<int, List<Guid>> _rlid = new Dictionary<int, List<Guid>>();
            UIGrid.DeleteRowGrid<Guid>(Ytkl4VOydF, _rlid, "", Ipa0HZeekqlXm3DMQMA0(110742));
            foreach (var item in _rlid)
            {
                AddErrorTemplate(2, item.Value);
            }
        }

        private void btnF2_Click(object sender, EventArgs e)
        {
            nnXL1eSDyD();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (keyData == Keys.F2)
                {
                    nnXL1eSDyD();
                }
                else if (keyData == Keys.F5)
                {
                    inflP9H5In.PerformClick();
                }
                else if (keyData == Keys.F11)
                {
                    btnCopy_Click(null, null);
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void CboQuocTich_ValueChanged(object sender, EventArgs e)
        {
            UltraComboEditor _cbo = (UltraComboEditor)sender;
            if (_cbo.Value == null)
            {
                return;
            }

            if (_cbo == q749mMeaca)
            {
                if (KZt9eiojET.Value == null)
                {
                    KZt9eiojET.Value = q749mMeaca.Value;
                }
            }
            else if (_cbo == KZt9eiojET)
            {
                if (q749mMeaca.Value == null)
                {
                    q749mMeaca.Value = KZt9eiojET.Value;
                }
            }
        }

        private void cboCOde2ComboCode_ValueTc(object sender, EventArgs e)
        {
            UltraComboEditor _cbo = (UltraComboEditor)sender;
            if (_cbo.Value == null)
            {
                return;
            }

            if (_cbo == vkyltadu7N)//benh vien
            {
                UICombo.SetDataSource<dmBenhVien>(rlDlaAbci6, _mn.GetListByMa(_cbo.Value.ToString()), Ipa0HZeekqlXm3DMQMA0(2684), Ipa0HZeekqlXm3DMQMA0(2692));
            }
            else if (_cbo == Ddc9Y3rEHF)
            {
                UICombo.SetDataSource<dmHuyen>(Q649j5ApiV, _cv.GetListByMa(_cbo.Value.ToString()), Ipa0HZeekqlXm3DMQMA0(2684), Ipa0HZeekqlXm3DMQMA0(2692));
                if (p519UuQq5a.Value == null)
                {
                    p519UuQq5a.Value = Ddc9Y3rEHF.Value;
                }
            }
            else if (_cbo == p519UuQq5a)
            {
                UICombo.SetDataSource<dmHuyen>(lOn9GeXB2O, _cv.GetListByMa(_cbo.Value.ToString()), Ipa0HZeekqlXm3DMQMA0(2684), Ipa0HZeekqlXm3DMQMA0(2692));
                if (Ddc9Y3rEHF.Value == null)
                {
                    Ddc9Y3rEHF.Value = p519UuQq5a.Value;
                }
            }
            else if (_cbo == sNK9lOh1mH)
            {
                UICombo.SetDataSource<dmHuyen>(kWG9S89mmP, _cv.GetListByMa(_cbo.Value.ToString()), Ipa0HZeekqlXm3DMQMA0(2684), Ipa0HZeekqlXm3DMQMA0(2692));
            }
        }
        #endregion

    }
}
