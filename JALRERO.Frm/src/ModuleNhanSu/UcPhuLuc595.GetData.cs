/*
 * Copies the header boxes into the object returned by hXBWomynsi() and sets up the member grid
 * jN1WTirHJl. The boxes feeding MaTinh, MaHuyen, MaXa and MaThonXom form a cascade. Choosing a
 * value at one level clears every lower level and loads the next level's list from the codes above
 * it. The grid's columns are described by an XML file beside the executable, which
 * LoadCauHinhCotGrid merges with the grid's actual columns and writes back.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using FX.Core;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALRERO.Core595.Common;
using System.Linq;
using JALRERO.Enum;
using JALRERO.Frm.ModuleDangKyTuNguyen;
using JALRERO.Frm.ModuleThuTucBienDong;
using System.IO;
using Castle.Core;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcPhuLuc595 : UserControl
    {
        #region Methods

        public void GetData()
        {
            // The (string) casts require the combo values to be strings or null; a value of any
            // other type throws InvalidCastException.
            hXBWomynsi().MaHuyen = (string)WFsWY95Rf4.Value;
            hXBWomynsi().ListThanhVien_595 = (List<TK1TS_ThanhVien_595_Model>)this.qEWWfJssi6.List;
            hXBWomynsi().MaXa = (string)YUeW9cxang.Value;
            hXBWomynsi().HoChuSuDungLaoDong = tHeW1yhoqJ.SafeString();
            hXBWomynsi().GhiChu = R7IWAZXBqK.SafeString();
            hXBWomynsi().SoChungMinh = W8VWL6gBVy.SafeString().FormatSo();
            // LoaiGiayTo is written only when a value is chosen, so an empty box leaves the
            // earlier value in place. The cast requires hXBWomynsi() to return a PhuLuc, and
            // Convert.ToInt32 throws on non-numeric text.
            if(WjMWSH8nlp.Value != null)
            {
                ((PhuLuc)hXBWomynsi()).LoaiGiayTo = Convert.ToInt32(WjMWSH8nlp.Value.ToString());
            }
            hXBWomynsi().MaTinh = (string)otcWBPn3kG.Value;
            hXBWomynsi().MaThonXom = (string)zvTWdsUCwn.Value;
        }

        public void InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // band comes from the layout being initialized, while the fixes below act on
            // jN1WTirHJl by name.
            UltraGridBand band = e.Layout.Bands[0];
            try
            {
                UIGrid.FixGrid(this.jN1WTirHJl);

                // Column settings are read here through GetList.LoadCauHinhGrid;
                // LoadCauHinhCotGrid below is a separate path and is not called from this method.
                Dictionary<string, CauHinhCotGrid> lstCauHinhCotGrids = GetList.LoadCauHinhGrid(Path.Combine(Application.StartupPath, "uc1Grid.xml"));
                string thongBao;
                // The message returned in thongBao is not used.
                UIGrid.FixGridInTeamplate(jN1WTirHJl, lstCauHinhCotGrids, out thongBao, true, 0);

                // The enum-backed columns take their display text from value lists. MoiQuanHe and
                // Matinh_KS list catalogue rows that show Ten and store Ma.
                band.Columns[oZfWG90cxP.NameProperty(p => p.GioiTinh)].ValueList = UIValueList.GetValueListEnum<GioiTinh>();
                band.Columns[oZfWG90cxP.NameProperty(p => p.CCNS)].ValueList = UIValueList.GetValueListEnum<ECCNS>();
                band.Columns[oZfWG90cxP.NameProperty(p => p.NguoiThamGia)].ValueList = UIValueList.GetValueListEnum<NguoiThamGia>();
                band.Columns[oZfWG90cxP.NameProperty(p => p.MoiQuanHe)].ValueList = UIValueList.CreateValueList<dmQuanHe>(FX.Core.IoC.Resolve<IdmQuanHeService>().GetAll(), "Ten", "Ma", false);
                band.Columns[oZfWG90cxP.NameProperty(p => p.Matinh_KS)].ValueList = UIValueList.CreateValueList<dmTinh>(FX.Core.IoC.Resolve<IdmTinhService>().GetAll(), "Ten", "Ma", false);
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing column key, skips the remaining value lists and
                // is shown in a message box instead of being thrown.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }
        /// <summary>
        /// Builds the map of visible columns for each grid name (only uc1Grid) and rewrites that
        /// grid's XML file. Example: the file lists A and B, both at ViTriCot 0, and the grid has
        /// columns A and C. C is added with its key as its title, B is hidden, and the positions
        /// become A 0, B 1, C 2. The map and the rewritten file then hold only A and C.
        /// </summary>
        Dictionary<string, CauHinhCotGrid> LoadCauHinhCotGrid()
        {
            Dictionary<string, CauHinhCotGrid> lstCauHinhCotGrids = new Dictionary<string, CauHinhCotGrid>();
            List<string> lstGridView = new List<string> { "uc1Grid" };
            foreach (var item in lstGridView)
            {
                var pathCauHinhCotGrid = Path.Combine(Application.StartupPath, string.Format("{0}.xml", item));
                if (File.Exists(pathCauHinhCotGrid))
                {
                    var lstCotTeamp = GenerateXML.ReadFile<CauHinhCotGrid>(pathCauHinhCotGrid);

                    var lstUgc = jN1WTirHJl.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().ToList();
                    if (lstUgc.Any(s => lstCotTeamp.All(p => p.KeyCot != s.Key)))
                    {
                        var lstAdd = lstUgc.Where(p => lstCotTeamp.All(s => s.KeyCot != p.Key))
                            .Select(s => new CauHinhCotGrid
                            {
                                KeyCot = s.Key,
                                TenCot = s.Key
                            });
                        lstCotTeamp.AddRange(lstAdd);
                    }

                    if (lstCotTeamp.Any(s => lstUgc.All(p => p.Key != s.KeyCot)))
                    {
                        lstCotTeamp.Where(s => lstUgc.All(p => p.Key != s.KeyCot)).ForEach(s => s.IsHidden = true);
                    }

                    // Positions are assigned only when every entry still has 0. Numbering
                    // continues from the map's current size, so a later grid would follow on after
                    // earlier ones.
                    if (lstCotTeamp.All(s => s.ViTriCot == 0))
                    {
                        var i = lstCauHinhCotGrids.Count;
                        foreach (var cauHinhCot in lstCotTeamp)
                        {
                            cauHinhCot.ViTriCot = i++;
                        }
                    }

                    var lstLoadCot = lstCotTeamp.Where(s => !s.IsHidden).Select(s => s).ToList();
                    lstLoadCot.ForEach(cotGrid =>
                    {
                        // If a key is already present it is kept, so the first entry for a key
                        // wins.
                        if (!lstCauHinhCotGrids.ContainsKey(cotGrid.KeyCot)) lstCauHinhCotGrids.Add(cotGrid.KeyCot, cotGrid);
                    });
                }
                else
                {
                    // When no file exists, every grid column becomes an entry under its own key,
                    // and the write below creates the file.
                    var enumerator = jN1WTirHJl.DisplayLayout.Bands[0].Columns.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            var ug = enumerator.Current;
                            CauHinhCotGrid  cauHinhCotGrid = new CauHinhCotGrid { KeyCot = ug.Key, TenCot = ug.Key };
                            lstCauHinhCotGrids.Add(cauHinhCotGrid.KeyCot, cauHinhCotGrid);
                        }
                    }
                    finally
                    {
                        var disposable = enumerator as IDisposable;
                        disposable?.Dispose();
                    }
                }
                GenerateXML.WriteFile<CauHinhCotGrid>(lstCauHinhCotGrids.Values.ToList(), pathCauHinhCotGrid);
            }
            return lstCauHinhCotGrids;
        }
        private void otcWBPn3kG_ValueChanged(object sender, EventArgs e)
        {
            // A null value returns early, so clearing this box does not reset the lower levels.
            if (otcWBPn3kG.Value == null)
                return;

            // Clearing the lower boxes fires their ValueChanged handlers, which return at once on
            // null. As a result only WFsWY95Rf4's list is reloaded below.
            WFsWY95Rf4.Value = null;
            YUeW9cxang.Value = null;
            YUeW9cxang.DataSource = null;
            YUeW9cxang.ResetText();
            zvTWdsUCwn.Value = null;
            zvTWdsUCwn.DataSource = null;
            zvTWdsUCwn.ResetText();

            UICombo.SetDataSource(WFsWY95Rf4, FX.Core.IoC.Resolve<IdmHuyenService>().GetListByMa(otcWBPn3kG.Value.ToString()), "Ten", "Ma");
        }

        private void WFsWY95Rf4_ValueChanged(object sender, EventArgs e)
        {
            if (WFsWY95Rf4.Value == null)
                return;
            YUeW9cxang.Value = null;
            zvTWdsUCwn.Value = null;
            zvTWdsUCwn.DataSource = null;
            zvTWdsUCwn.ResetText();
            // Loads YUeW9cxang's list from both upper codes. otcWBPn3kG must hold a value, because
            // ToString is called on it.
            UICombo.SetDataSource(YUeW9cxang, FX.Core.IoC.Resolve<IdmXaService>().GetListByMa(otcWBPn3kG.Value.ToString(), WFsWY95Rf4.Value.ToString()), "Ten", "Ma");
        }

        private void YUeW9cxang_ValueChanged(object sender, EventArgs e)
        {
            if (YUeW9cxang.Value == null)
                return;
            zvTWdsUCwn.Value = null;
            // The lowest level needs all three upper codes.
            UICombo.SetDataSource(zvTWdsUCwn, FX.Core.IoC.Resolve<IdmThonXomService>().GetListByMa(otcWBPn3kG.Value.ToString(), WFsWY95Rf4.Value.ToString(), YUeW9cxang.Value.ToString()), "Ten", "Ma");
        }
        #endregion
    }
}
