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
            UltraGridRow row = null;
            if (Ytkl4VOydF.ActiveRow != null)
            {
                UltraGridBand band = Ytkl4VOydF.ActiveRow.Band;
                if (band.Index == 1 && Ytkl4VOydF.Rows.GetRowEnumerator(GridRowType.DataRow, band, null).Cast<UltraGridRow>().Any())
                {
                    return row;
                }
                row = band.AddNew();
                return row;
            }
            if (Ytkl4VOydF.ActiveCell == null)
            {
                return row;
            }
            UltraGridBand cellBand = Ytkl4VOydF.ActiveCell.Row.Band;
            if (cellBand.Index != 1 || !Ytkl4VOydF.Rows.GetRowEnumerator(GridRowType.DataRow, cellBand, null).Cast<UltraGridRow>().Any())
            {
                row = cellBand.AddNew();
            }
            if (row != null)
            {
                UIGrid.ChiToiDong(Ytkl4VOydF, row.Index, Ytkl4VOydF.ActiveCell.Column.Index);
            }
            return row;
        }

        private void LoadData()
        {
            try
            {
                var listTinh = ((IdmTinhService)IoC.Resolve<IdmTinhService>()).GetAll();
                LkY9BoTSxM.ValueList = UIValueList.GetValueListEnum<JALRERO.Enum.GioiTinh>(0);
                rv4lwfsti4.ValueList = UIValueList.GetValueListEnum<JALRERO.Enum.CachTinhLuong>(0);
                UICombo.SetDataSource(cML9petyfL, ((IdmQuocGiaService)IoC.Resolve<IdmQuocGiaService>()).GetAll(), "ma", "ten");
                UICombo.SetDataSource(Rux9C1pr53, ((IdmDanTocService)IoC.Resolve<IdmDanTocService>()).GetAll(), "ma", "ten");
                UICombo.SetDataSource(EdJl52f1Kd, ((IdmPhuongThucDongService)IoC.Resolve<IdmPhuongThucDongService>()).GetAll(), "ma", "ten");
                UICombo.SetDataSource(l3I9gKTFq3, ((IdmLoaiGiayToService)IoC.Resolve<IdmLoaiGiayToService>()).GetAll(), "ma", "ten");
                UICombo.SetDataSource(Ddc9Y3rEHF, listTinh, "ma", "ten");
                UICombo.SetDataSource(p519UuQq5a, listTinh, "ma", "ten");
                UICombo.SetDataSource(sNK9lOh1mH, listTinh, "ma", "ten");
                UICombo.SetDataSource(vkyltadu7N, listTinh, "ma", "ten");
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
                var data = WGY9sLKklm();
                ControlUtils.DayDuLieuLenControl(this, data, eWN9aN8jHa());

                #region Gán combobox

                try
                {
                    p519UuQq5a.Value = data.Matinh_NN;
                    lOn9GeXB2O.Value = null;
                    lOn9GeXB2O.Value = data.Mahuyen_NN;
                    KZt9eiojET.Value = data.Maxa_NN;
                    Ddc9Y3rEHF.Value = data.Matinh_KS;
                    Q649j5ApiV.Value = null;
                    Q649j5ApiV.Value = data.Mahuyen_KS;
                    q749mMeaca.Value = data.Maxa_KS;
                    Rux9C1pr53.Value = data.DanToc;
                }
                catch (Exception ex)
                {
                    ShowLogWinForm.ShowException_MessageBox(ex, false);
                }

                #endregion

                #region Hiển thị thông tin phụ lục

                //Kiểm tra nếu null thì gán giá trị mặc định
                var phuLuc = data.ListTK1TS_PhuLuc_595?.FirstOrDefault();
                if (data.ListTK1TS_PhuLuc_595 == null)
                {
                    data.ListTK1TS_PhuLuc_595 = new List<TK1TS_PhuLuc_595_Model>();
                }
                if (phuLuc != null)
                {
                    sNK9lOh1mH.Value = phuLuc.MaTinh;
                    kWG9S89mmP.Value = phuLuc.MaHuyen;
                    dVL9dugVZX.Value = phuLuc.MaXa;
                    wra9ESQVjo.Value = phuLuc.MaThon;
                    ControlUtils.DayDuLieuLenControl(vQRlmYL7GT, data.ListTK1TS_PhuLuc_595.FirstOrDefault(), FAh96AN6sW());
                    gvE9AplktC.Value = phuLuc.ID;

                    if (phuLuc.ListThanhVien_595 == null)
                    {
                        phuLuc.ListThanhVien_595 = new List<TK1TS_ThanhVien_595_Model>();
                    }
                    JC39y2MGuB.DataSource = phuLuc.ListThanhVien_595;
                    Ytkl4VOydF.DataSource = JC39y2MGuB;
                }
                else
                {
                    //Nếu null thì sẽ hiển thị grid rỗng
                    JC39y2MGuB.DataSource = new List<TK1TS_ThanhVien_595_Model>();
                    ControlUtils.DayDuLieuLenControl(vQRlmYL7GT, new TK1TS_PhuLuc_595_Model(), FAh96AN6sW());
                    Ytkl4VOydF.DataSource = JC39y2MGuB;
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
            dAp98N3D7Y.ClearAllHighlight();
            dAp98N3D7Y._lstErrorProvider = new List<ErrorProvider>();
            isValidated = dAp98N3D7Y.ValidateToCauHinhCot(Name + "-" + Tag, eWN9aN8jHa(), false);
            if (WGY9sLKklm() == null)
            {
                return isValidated;
            }

            #region validate dien_phuluc

            if (Ytkl4VOydF.Rows.Count > 0)
            {
                var rows = Ytkl4VOydF.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
                var dicCauHinh = new Dictionary<int, Dictionary<string, CauHinhCotGrid>>() { { 0, Em49NCZIgB } };
                isValidated = dAp98N3D7Y.ValidateToCauHinhCot(Name + "-" + "grb_DieuKien_595", FAh96AN6sW(), false) && isValidated;
                bool isValid = true;
                foreach (UltraGridRow row in rows)
                {
                    if (row.Band.Key != typeof(TK1TS_ThanhVien_595_Model).Name) continue;
                    if (WGY9sLKklm() == null) continue;

                    if (dAp98N3D7Y.ValidateToRow<TK1TS_ThanhVien_595, TK1TS_ThanhVien_595_Model>(Ytkl4VOydF, row, dicCauHinh))
                    {
                        isValid = false;
                    }
                }
                if (!isValid)
                {
                    dAp98N3D7Y.DisplayErrorOrder(Ytkl4VOydF, Name + "-" + Tag);
                }
                isValidated = isValid && isValidated;
                return isValidated;
            }

            if (!chkDienPhuLuc.Checked)
            {
                return isValidated;
            }
            isValidated = dAp98N3D7Y.ValidateToCauHinhCot(Name + "-" + "grb_DieuKien_595", FAh96AN6sW(), false) && isValidated;
            dAp98N3D7Y.DisplayErrorOrder(Ytkl4VOydF, Name + "-" + Tag);

            #endregion

            return false;
        }

        /// <summary>
        /// Lấy dữ liệu hiển thị trên control
        /// </summary>
        /// <returns></returns>
        private bool GetFormData()
        {
            var data = WGY9sLKklm();
            ControlUtils.LayDuLieuTuControl(this, data);
            data.DanToc = data.MaDanToc;
            if (l339QU2bY9)
            {
                return true;
            }

            #region Thông tin phụ lục

            TK1TS_PhuLuc_595_Model phuLuc = data.ListTK1TS_PhuLuc_595?.FirstOrDefault();
            if (data.ListTK1TS_PhuLuc_595 == null)
            {
                data.ListTK1TS_PhuLuc_595 = new List<TK1TS_PhuLuc_595_Model>();
            }

            if (phuLuc == null)
            {
                phuLuc = new TK1TS_PhuLuc_595_Model();
                data.ListTK1TS_PhuLuc_595.Add(phuLuc);
            }

            if (phuLuc.ListThanhVien_595 == null)
            {
                phuLuc.ListThanhVien_595 = new List<TK1TS_ThanhVien_595_Model>();
            }

            if (Ytkl4VOydF.Rows.Count > 0)
            {
                phuLuc.ListThanhVien_595 = (List<TK1TS_ThanhVien_595_Model>)JC39y2MGuB.List;
            }

            ControlUtils.LayDuLieuTuControl(vQRlmYL7GT, data.ListTK1TS_PhuLuc_595.FirstOrDefault());

            #endregion

            return true;
        }

        private void AddErrorTemplate(int id, List<Guid> list)
        {
            if (YOu9VOR1IO().ContainsKey(id))
            {
                YOu9VOR1IO()[id].AddRange(list);
            }
            else
            {
                YOu9VOR1IO().Add(id, list);
            }
        }
    }
}
