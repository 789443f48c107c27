/*
 * Moves one TK1-TS declaration between the dialog's controls and the model held in DataSource, and
 * checks it before it is saved. LoadData fills the lookup combos. SetFormData then puts the
 * model's fields, the place combos and the first appendix onto the controls, binding that
 * appendix's member list through bdsThanhVien to ultThanhVien. ValidateData checks the main
 * controls, the appendix group and each member row against the column settings. GetFormData reads
 * the controls back into the same model, creating the appendix and member list when they are
 * absent. AddErrorTemplate collects ids by key in idDeleteDic for the delete handlers.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Base;
using FX.Core;
using LORSANIA.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class FTk1_TS : Form
    {
        /// <summary>
        /// Thêm dòng mới vào grid thành viên
        /// </summary>
        private UltraGridRow AddNewRow()
        {
            // Returns null whenever no row was added. Band 1 takes at most one data row here: once
            // one exists in it, no further row is added.
            UltraGridRow row = null;
            if (ultThanhVien.ActiveRow != null)
            {
                UltraGridBand band = ultThanhVien.ActiveRow.Band;
                if (band.Index == 1 && ultThanhVien.Rows.GetRowEnumerator(GridRowType.DataRow, band, null).Cast<UltraGridRow>().Any())
                {
                    return row;
                }
                // With an active row the new row goes into that row's band, and no cell is focused
                // afterwards.
                row = band.AddNew();
                return row;
            }
            // With neither an active row nor an active cell there is no band to add to, so null is
            // returned.
            if (ultThanhVien.ActiveCell == null)
            {
                return row;
            }
            UltraGridBand cellBand = ultThanhVien.ActiveCell.Row.Band;
            if (cellBand.Index != 1 || !ultThanhVien.Rows.GetRowEnumerator(GridRowType.DataRow, cellBand, null).Cast<UltraGridRow>().Any())
            {
                row = cellBand.AddNew();
            }
            if (row != null)
            {
                // Moves to the new row while keeping the column of the cell that was active, so
                // entry continues in the same column.
                UIGrid.ChiToiDong(ultThanhVien, row.Index, ultThanhVien.ActiveCell.Column.Index);
            }
            return row;
        }

        private void LoadData()
        {
            try
            {
                // The province list is fetched once and shared by the four province combos.
                var listTinh = ((IdmTinhService)IoC.Resolve<IdmTinhService>()).GetAll();
                cboGioiTinh.ValueList = UIValueList.GetValueListEnum<JALRERO.Enum.GioiTinh>(0);
                cboCachTinhLuong.ValueList = UIValueList.GetValueListEnum<JALRERO.Enum.CachTinhLuong>(0);
                UICombo.SetDataSource(cboQuocTich, ((IdmQuocGiaService)IoC.Resolve<IdmQuocGiaService>()).GetAll(), "ma", "ten");
                UICombo.SetDataSource(cboMaDanToc, ((IdmDanTocService)IoC.Resolve<IdmDanTocService>()).GetAll(), "ma", "ten");
                UICombo.SetDataSource(cboPhuongThuc, ((IdmPhuongThucDongService)IoC.Resolve<IdmPhuongThucDongService>()).GetAll(), "ma", "ten");
                UICombo.SetDataSource(cboLoaiGiayTo, ((IdmLoaiGiayToService)IoC.Resolve<IdmLoaiGiayToService>()).GetAll(), "ma", "ten");
                UICombo.SetDataSource(cboMaTinhKS, listTinh, "ma", "ten");
                UICombo.SetDataSource(cboMaTinhNN, listTinh, "ma", "ten");
                UICombo.SetDataSource(cboMaTinh, listTinh, "ma", "ten");
                UICombo.SetDataSource(cboMaTinhBenhVien, listTinh, "ma", "ten");
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false);
            }
        }

        /// <summary>
        /// Hiển thị dữ liệu lên form
        /// </summary>
        private void SetFormData()
        {
            try
            {
                var data = DataSource;
                // Pushes the main fields of the model onto the controls listed in _dsControlChinh.
                ControlUtils.DayDuLieuLenControl(this, data, _dsControlChinh);

                #region Gán combobox

                // This inner try lets a failing combo assignment be reported without stopping the
                // appendix display below.
                try
                {
                    cboMaTinhNN.Value = data.Matinh_NN;
                    // Clearing the district first makes setting it a real value change even when
                    // the same code was already shown, so anything listening for the change
                    // reloads the ward list before the ward code is set on the next line.
                    cboMaHuyenNN.Value = null;
                    cboMaHuyenNN.Value = data.Mahuyen_NN;
                    cboMaXaNN.Value = data.Maxa_NN;
                    cboMaTinhKS.Value = data.Matinh_KS;
                    cboMaHuyenKS.Value = null;
                    cboMaHuyenKS.Value = data.Mahuyen_KS;
                    cboMaXaKS.Value = data.Maxa_KS;
                    cboMaDanToc.Value = data.DanToc;
                }
                catch (Exception ex)
                {
                    ShowLogWinForm.ShowException_MessageBox(ex, false);
                }

                #endregion

                #region Hiển thị thông tin phụ lục

                //Kiểm tra nếu null thì gán giá trị mặc định
                var phuLuc = data.ListTK1TS_PhuLuc_595?.FirstOrDefault();
                // phuLuc was read before this, so a list created here yields the empty-grid
                // branch.
                if (data.ListTK1TS_PhuLuc_595 == null)
                {
                    data.ListTK1TS_PhuLuc_595 = new List<TK1TS_PhuLuc_595_Model>();
                }
                if (phuLuc != null)
                {
                    cboMaTinh.Value = phuLuc.MaTinh;
                    cboMaHuyen.Value = phuLuc.MaHuyen;
                    cboMaXa.Value = phuLuc.MaXa;
                    cboMaThon.Value = phuLuc.MaThon;
                    // Only the first appendix is shown; any further entries in the list are not
                    // displayed.
                    ControlUtils.DayDuLieuLenControl(grbPhuLuc, data.ListTK1TS_PhuLuc_595.FirstOrDefault(), _dsControlPhuLuc);
                    txtIDPhuLuc.Value = phuLuc.ID;

                    if (phuLuc.ListThanhVien_595 == null)
                    {
                        phuLuc.ListThanhVien_595 = new List<TK1TS_ThanhVien_595_Model>();
                    }
                    // The grid edits this list directly through the binding, which GetFormData
                    // later takes back via bdsThanhVien.List.
                    bdsThanhVien.DataSource = phuLuc.ListThanhVien_595;
                    ultThanhVien.DataSource = bdsThanhVien;
                }
                else
                {
                    //Nếu null thì sẽ hiển thị grid rỗng
                    bdsThanhVien.DataSource = new List<TK1TS_ThanhVien_595_Model>();
                    // A blank model clears whatever the appendix controls held from an earlier
                    // display.
                    ControlUtils.DayDuLieuLenControl(grbPhuLuc, new TK1TS_PhuLuc_595_Model(), _dsControlPhuLuc);
                    ultThanhVien.DataSource = bdsThanhVien;
                }

                #endregion
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false);
            }
        }

        /// <summary>
        /// Thực hiện validate dữ liệu
        /// </summary>
        /// <returns></returns>
        protected bool ValidateData()
        {
            bool isValidated = true;
            // Resets earlier highlights and error providers so marks from a previous check do not
            // linger.
            _validateHighlight.ClearAllHighlight();
            _validateHighlight._lstErrorProvider = new List<ErrorProvider>();
            // The column settings are looked up by Name + "-" + Tag.
            isValidated = _validateHighlight.ValidateToCauHinhCot(Name + "-" + Tag, _dsControlChinh, false);
            // Without a model only the main controls are checked.
            if (DataSource == null)
            {
                return isValidated;
            }

            #region validate dien_phuluc

            // When member rows exist, the appendix group and every member row are checked whether
            // or not chkDienPhuLuc is ticked.
            if (ultThanhVien.Rows.Count > 0)
            {
                var rows = ultThanhVien.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
                // The column settings are keyed by band index 0, the member band.
                var dicCauHinh = new Dictionary<int, Dictionary<string, CauHinhCotGrid>>() { { 0, listCauHinhCotGrid } };
                // The check is evaluated before the && with the earlier result, so it always runs
                // and highlights its errors even after the main controls failed.
                isValidated = _validateHighlight.ValidateToCauHinhCot(Name + "-" + "grb_DieuKien_595", _dsControlPhuLuc, false) && isValidated;
                bool isValid = true;
                foreach (UltraGridRow row in rows)
                {
                    // Rows of any band other than the member model's band are skipped.
                    if (row.Band.Key != typeof(TK1TS_ThanhVien_595_Model).Name) continue;
                    if (DataSource == null) continue;

                    // A true result from ValidateToRow is counted as a failed row.
                    if (_validateHighlight.ValidateToRow<TK1TS_ThanhVien_595, TK1TS_ThanhVien_595_Model>(ultThanhVien, row, dicCauHinh))
                    {
                        isValid = false;
                    }
                }
                if (!isValid)
                {
                    _validateHighlight.DisplayErrorOrder(ultThanhVien, Name + "-" + Tag);
                }
                isValidated = isValid && isValidated;
                return isValidated;
            }

            // No member rows and the appendix box unticked: only the main result counts.
            if (!chkDienPhuLuc.Checked)
            {
                return isValidated;
            }
            // Box ticked but no member rows: the appendix group is still highlighted, and the
            // method then returns false whatever this check gave.
            isValidated = _validateHighlight.ValidateToCauHinhCot(Name + "-" + "grb_DieuKien_595", _dsControlPhuLuc, false) && isValidated;
            _validateHighlight.DisplayErrorOrder(ultThanhVien, Name + "-" + Tag);

            #endregion

            return false;
        }

        /// <summary>
        /// Lấy dữ liệu hiển thị trên control
        /// </summary>
        /// <returns></returns>
        private bool GetFormData()
        {
            // Writes into the DataSource object itself; no copy is made.
            var data = DataSource;
            ControlUtils.LayDuLieuTuControl(this, data);
            // Copies the combo's code into DanToc, the field SetFormData reads for cboMaDanToc.
            data.DanToc = data.MaDanToc;
            // After the appendix was deleted its list is already empty, and returning here keeps
            // it empty in the save.
            if (_daXoaPhuLuc)
            {
                return true;
            }

            #region Thông tin phụ lục

            TK1TS_PhuLuc_595_Model phuLuc = data.ListTK1TS_PhuLuc_595?.FirstOrDefault();
            if (data.ListTK1TS_PhuLuc_595 == null)
            {
                data.ListTK1TS_PhuLuc_595 = new List<TK1TS_PhuLuc_595_Model>();
            }

            // Creates the appendix when there is none, so the appendix controls have a target to
            // be read into.
            if (phuLuc == null)
            {
                phuLuc = new TK1TS_PhuLuc_595_Model();
                data.ListTK1TS_PhuLuc_595.Add(phuLuc);
            }

            if (phuLuc.ListThanhVien_595 == null)
            {
                phuLuc.ListThanhVien_595 = new List<TK1TS_ThanhVien_595_Model>();
            }

            // With zero rows the existing member list is kept. The cast holds because SetFormData
            // always binds a List of TK1TS_ThanhVien_595_Model.
            if (ultThanhVien.Rows.Count > 0)
            {
                phuLuc.ListThanhVien_595 = (List<TK1TS_ThanhVien_595_Model>)bdsThanhVien.List;
            }

            // The appendix controls are read last, into the same first appendix.
            ControlUtils.LayDuLieuTuControl(grbPhuLuc, data.ListTK1TS_PhuLuc_595.FirstOrDefault());

            #endregion

            return true;
        }

        /// <summary>
        /// Merges ids per key. Key 1 receives appendix ids and key 0 declaration ids (see the
        /// delete handlers). The first list for a key is stored as given, so later ids are appended
        /// to that caller's list instance.
        /// </summary>
        private void AddErrorTemplate(int id, List<Guid> list)
        {
            if (idDeleteDic.ContainsKey(id))
            {
                idDeleteDic[id].AddRange(list);
            }
            else
            {
                idDeleteDic.Add(id, list);
            }
        }
    }
}
