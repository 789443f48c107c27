/*
 * Builds maps between property names for copying values between grid rows. Keys are worker-model
 * property names from _mapName; values are the matching property names on the appendix or member
 * model. The worker row decides which entries appear in the appendix map. The member map is fixed
 * and is either full or empty depending on its arguments.
 */
using System.CodeDom;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq.Expressions;
using System.Windows.Forms;
using JALRERO.Core;
using JALRERO.Core.Domain;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm.Models;


using JALRERO.Mapping595;
using JALRERO.Services;
using Ionic.Zip;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Newtonsoft.Json.Linq;



namespace JALRERO.Frm
{
    public partial class UcBase595 : UserControl
    {
       
        /// <summary>
        /// Adds the name mapping only for a household head; a null LaChuHo value throws on the
        /// cast. When CurrentContext.ThongTinChung.DiaBanHN is set, each HK address column is
        /// mapped only if it exists in the band and is visible. For example, with Maxa_HK hidden,
        /// the map holds at most three entries.
        /// </summary>
        private Dictionary<string, string> CreateParamThayVandi(UltraGridRow row)
        {
            var param = new Dictionary<string, string>();
            if ((bool)row.Cells[_mapName.NameProperty(m => m.LaChuHo)].Value)
            {
                param.Add(_mapName.NameProperty(m => m.HoTen), _mapName_TK1TS_PhuLuc_595_Model.NameProperty(m => m.Hoten_Chuho));
            }
            if (CurrentContext.ThongTinChung.DiaBanHN)

            {
                if (row.Band.Columns.Exists(_mapName.NameProperty(m => m.Matinh_HK)) &&
                   !row.Band.Columns[_mapName.NameProperty(m => m.Matinh_HK)].Hidden)
                {
                    param.Add(_mapName.NameProperty(m => m.Matinh_HK),
                        _mapName_TK1TS_PhuLuc_595_Model.NameProperty(m => m.MaTinh));
                }
                if (row.Band.Columns.Exists(_mapName.NameProperty(m => m.Mahuyen_HK)) &&
                    !row.Band.Columns[_mapName.NameProperty(m => m.Mahuyen_HK)].Hidden)
                {
                    param.Add(_mapName.NameProperty(m => m.Mahuyen_HK),
                        _mapName_TK1TS_PhuLuc_595_Model.NameProperty(m => m.MaHuyen));
                }
                if (row.Band.Columns.Exists(_mapName.NameProperty(m => m.Maxa_HK)) &&
                    !row.Band.Columns[_mapName.NameProperty(m => m.Maxa_HK)].Hidden)
                {
                    param.Add(_mapName.NameProperty(m => m.Maxa_HK), _mapName_TK1TS_PhuLuc_595_Model.NameProperty(m => m.MaXa));
                }
            }
            return param;
        }
        /// <summary>
        /// Returns six fixed name, code, date, sex and ID pairs when the row is non-null and the
        /// flag is true; otherwise it returns an empty dictionary. The row's cells are never read.
        /// </summary>
        Dictionary<string, string> CreateParamTVThayVandi(UltraGridRow row, bool CreateParamNsLaoDong = true)
        {
            var param = new Dictionary<string, string>();
            if (row != null && CreateParamNsLaoDong)
            {
                param.Add(_mapName.NameProperty(m => m.HoTen), _mapName_TK1TS_ThanhVien_595_Model.NameProperty(m => m.HoTen));
                param.Add(_mapName.NameProperty(m => m.MasoJALRERO), _mapName_TK1TS_ThanhVien_595_Model.NameProperty(m => m.MasoJALRERO));
                param.Add(_mapName.NameProperty(m => m.CCNS), _mapName_TK1TS_ThanhVien_595_Model.NameProperty(m => m.CCNS));
                param.Add(_mapName.NameProperty(m => m.NgaySinh), _mapName_TK1TS_ThanhVien_595_Model.NameProperty(m => m.NgaySinh));
                param.Add(_mapName.NameProperty(m => m.GioiTinh), _mapName_TK1TS_ThanhVien_595_Model.NameProperty(m => m.GioiTinh));
                param.Add(_mapName.NameProperty(m => m.CMND), _mapName_TK1TS_ThanhVien_595_Model.NameProperty(m => m.CMND));
            }
            return param;
        }
    } //UserControl
}
