/*
 * Builds dictionaries that pair field names from _mapName (the keys) with column names from a grid
 * row's model (the values), chosen by boolean flag cells on that row. Each method starts with an
 * empty map and returns it empty for a null row or unset flags; otherwise it adds three entries
 * for each set flag.
 */
using JALRERO.Core595.Model;
using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JALRERO.Frm
{
    public partial class UcBase595 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// When both flags are set the map holds six entries. The _NN and _KS keys differ, so Add
        /// raises no duplicate-key error even though both groups point at the same MaTinh, MaHuyen
        /// and MaXa columns.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> GetPhuLucAddressMap(Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            System.Collections.Generic.Dictionary<string, string> @return = new System.Collections.Generic.Dictionary<string, string>();
            if (row != null)
            {
                // Example: with this flag true and the next one false, the map gets three entries,
                // such as Matinh_NN mapped to MaTinh.
                if ((bool)row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(m => m.LayDiaChiHKTheoNN)].Value)
                {
                    @return.Add(_mapName.NameProperty(m => m.Matinh_NN), _mapName_TK1TS_PhuLuc_595_Model.NameProperty(m => m.MaTinh));
                    @return.Add(_mapName.NameProperty(m => m.Mahuyen_NN), _mapName_TK1TS_PhuLuc_595_Model.NameProperty(m => m.MaHuyen));
                    @return.Add(_mapName.NameProperty(m => m.Maxa_NN), _mapName_TK1TS_PhuLuc_595_Model.NameProperty(m => m.MaXa));
                }
                if ((bool)row.Cells[_mapName_TK1TS_PhuLuc_595_Model.NameProperty(m => m.LayDiaChiHKTheoKS)].Value)
                {
                    @return.Add(_mapName.NameProperty(m => m.Matinh_KS), _mapName_TK1TS_PhuLuc_595_Model.NameProperty(m => m.MaTinh));
                    @return.Add(_mapName.NameProperty(m => m.Mahuyen_KS), _mapName_TK1TS_PhuLuc_595_Model.NameProperty(m => m.MaHuyen));
                    @return.Add(_mapName.NameProperty(m => m.Maxa_KS), _mapName_TK1TS_PhuLuc_595_Model.NameProperty(m => m.MaXa));
                }
            }
            return @return;
        }
        private System.Collections.Generic.Dictionary<string, string> GetThanhVienAddressMap(Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            System.Collections.Generic.Dictionary<string, string> @return = new System.Collections.Generic.Dictionary<string, string>();
            // The && short-circuits, so the flag cell is read only when the row is non-null.
            if (row != null && (bool)row.Cells[_mapName_TK1TS_ThanhVien_595_Model.NameProperty(m => m.LayDiaChiKSTheoKS_TV)].Value)
            {
                // The key and the value both end in _KS but come from different models.
                @return.Add(_mapName.NameProperty(m => m.Matinh_KS), _mapName_TK1TS_ThanhVien_595_Model.NameProperty(m => m.Matinh_KS));
                @return.Add(_mapName.NameProperty(m => m.Mahuyen_KS), _mapName_TK1TS_ThanhVien_595_Model.NameProperty(m => m.Mahuyen_KS));
                @return.Add(_mapName.NameProperty(m => m.Maxa_KS), _mapName_TK1TS_ThanhVien_595_Model.NameProperty(m => m.Maxa_KS));
            }
            return @return;
        }
    }
}
