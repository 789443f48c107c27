/*
 * Grid-row defaults, keyboard shortcuts and cascading combo lists for the FTk1_TS form.
 * SetDefaultValue builds a district value list for a member row from its province cell, and a
 * commune list from its province and district cells. An optional cell argument limits the work to
 * the list that depends on that cell's column; without one, both lists are rebuilt. The province
 * combos reload the items of their dependent combos from the catalogue services. The paired KS/NN
 * combos copy a chosen value into their partner only while the partner is still empty.
 */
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
        /// <summary>
        /// Runs whenever the grid initializes a row. The cell argument is left out, so both the
        /// district and the commune value lists are set up for that row.
        /// </summary>
        private void ultThanhVien_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row != null)
            {
                SetDefaultValue(e.Row);
            }
        }

        /// <summary>
        /// Catches and logs any exception instead of rethrowing it, so one bad row cannot stop the
        /// grid from initializing the rows after it. The district step runs before the commune
        /// step, so the commune list is built after the district cell has its own list.
        /// </summary>
        void SetDefaultValue(UltraGridRow row, UltraGridCell cell = null)
        {
            try
            {
                if (row != null)
                {
                    // A null cell means the whole row is being set up. Otherwise this step runs
                    // only when the province column is the one passed in.
                    if (cell == null
                        || cell.Column.Key == _propertyThanhVien.NameProperty(_ta => _ta.Matinh_KS))
                    {
                        // UIGrid.CheckRow gates the step on the named province and district cells.
                        // When it returns false, the row keeps whatever value list its district
                        // cell already has.
                        if (UIGrid.CheckRow(row, _propertyThanhVien.NameProperty(_ta => _ta.Matinh_KS), _propertyThanhVien.NameProperty(_ta => _ta.Mahuyen_KS)))//tinh def huyen
                        {
                            UIValueList.GetVlstAuto(row.Cells[_propertyThanhVien.NameProperty(_ta => _ta.Matinh_KS)]
                                , row.Cells[_propertyThanhVien.NameProperty(_ta => _ta.Mahuyen_KS)]
                                , JALRERO.Enum.Cap.Huyen
                                , null, null);

                        }
                    }
                    // Runs when no cell is given or the district column is the one passed in. The
                    // commune list depends on both province and district, so it also needs the
                    // province cell.
                    if (cell == null
                        || cell.Column.Key == _propertyThanhVien.NameProperty(_ta => _ta.Mahuyen_KS))
                    {
                        if (UIGrid.CheckRow(row, _propertyThanhVien.NameProperty(_ta => _ta.Matinh_KS), _propertyThanhVien.NameProperty(_ta => _ta.Mahuyen_KS), _propertyThanhVien.NameProperty(_ta => _ta.Maxa_KS)))//huyen def xa
                        {
                            UIValueList.GetVlstAuto(row.Cells[_propertyThanhVien.NameProperty(_ta => _ta.Matinh_KS)]
                                , row.Cells[_propertyThanhVien.NameProperty(_ta => _ta.Mahuyen_KS)]
                                , JALRERO.Enum.Cap.Xa
                                , row.Cells[_propertyThanhVien.NameProperty(_ta => _ta.Maxa_KS)], null);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go only to the log file with an ERROR type, and the user sees no message.
                LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
            }
        }


        #endregion

        #region------------------ event ------------
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // The dictionary starts empty and is passed into UIGrid.DeleteRowGrid. Each entry it
            // holds afterwards has its Guid list handed to AddErrorTemplate with the first
            // argument 2.
            Dictionary<int, List<Guid>> _rlid = new Dictionary<int, List<Guid>>();
            UIGrid.DeleteRowGrid<Guid>(ultThanhVien, _rlid, "", HiddenText(110742));
            foreach (var item in _rlid)
            {
                AddErrorTemplate(2, item.Value);
            }
        }

        private void btnF2_Click(object sender, EventArgs e)
        {
            ShowLoaiNNCaNhan();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Each branch runs its action and then falls through to the base call. The return
                // value therefore comes from the base class, and the key is not marked as handled
                // here.
                if (keyData == Keys.F2)
                {
                    ShowLoaiNNCaNhan();
                }
                else if (keyData == Keys.F5)
                {
                    btnGhi.PerformClick();
                }
                else if (keyData == Keys.F11)
                {
                    btnCopy_Click(null, null);
                }
                // Keys other than F2, F5 and F11 reach this line directly, so normal form key
                // processing is unchanged for them.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                // If a shortcut action throws, the exception is shown in a message box. The key is
                // still passed to the base class, so the form keeps responding.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void CboQuocTich_ValueChanged(object sender, EventArgs e)
        {
            UltraComboEditor _cbo = (UltraComboEditor)sender;
            // An empty value returns at once, so clearing one combo never clears its partner.
            if (_cbo.Value == null)
            {
                return;
            }

            // The value is copied only into an empty partner. If the partner's handler then fires,
            // it sees its own partner already filled and copies nothing back, so the pair cannot
            // loop. A sender that is neither combo is ignored.
            if (_cbo == cboMaXaKS)
            {
                if (cboMaXaNN.Value == null)
                {
                    cboMaXaNN.Value = cboMaXaKS.Value;
                }
            }
            else if (_cbo == cboMaXaNN)
            {
                if (cboMaXaKS.Value == null)
                {
                    cboMaXaKS.Value = cboMaXaNN.Value;
                }
            }
        }

        /// <summary>
        /// The chosen value's string form is the code passed to GetListByMa. Every branch binds the
        /// result with the same two HiddenText arguments.
        /// </summary>
        private void cboCOde2ComboCode_ValueTc(object sender, EventArgs e)
        {
            UltraComboEditor _cbo = (UltraComboEditor)sender;
            if (_cbo.Value == null)
            {
                return;
            }

            if (_cbo == cboMaTinhBenhVien)//benh vien
            {
                UICombo.SetDataSource<dmBenhVien>(cboMaBenhVien, _benhVienService.GetListByMa(_cbo.Value.ToString()), HiddenText(2684), HiddenText(2692));
            }
            else if (_cbo == cboMaTinhKS)
            {
                // The KS district list is rebuilt from the new province code before the province
                // is mirrored. The NN branch below does the same in the other direction.
                UICombo.SetDataSource<dmHuyen>(cboMaHuyenKS, _huyenService.GetListByMa(_cbo.Value.ToString()), HiddenText(2684), HiddenText(2692));
                if (cboMaTinhNN.Value == null)
                {
                    cboMaTinhNN.Value = cboMaTinhKS.Value;
                }
            }
            else if (_cbo == cboMaTinhNN)
            {
                UICombo.SetDataSource<dmHuyen>(cboMaHuyenNN, _huyenService.GetListByMa(_cbo.Value.ToString()), HiddenText(2684), HiddenText(2692));
                if (cboMaTinhKS.Value == null)
                {
                    cboMaTinhKS.Value = cboMaTinhNN.Value;
                }
            }
            else if (_cbo == cboMaTinh)
            {
                // This province combo only reloads its district list and has no partner to mirror.
                UICombo.SetDataSource<dmHuyen>(cboMaHuyen, _huyenService.GetListByMa(_cbo.Value.ToString()), HiddenText(2684), HiddenText(2692));
            }
        }
        #endregion

    }
}
