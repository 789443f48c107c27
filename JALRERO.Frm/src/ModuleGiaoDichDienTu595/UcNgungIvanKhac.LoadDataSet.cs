/*
 * Loads the dataset for one dossier code and also fills this control's binding source with a
 * display list built from it. The service call returns both the tables and an encrypted string.
 * That string is set on the action object, whose code list then filters the HSMuaThe rows before
 * the dataset goes back to the caller.
 */
using JALRERO.Core.Enums;
using JALRERO.Core.Helpers;
using JALRERO.Service.DanhMuc;
using JALRERO.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Core;
using JALRERO.Frm;
using JALRERO.Frm.Providers;
using JALRERO.Core.Utils.Utils;
using System.Web.UI.WebControls;
using JALRERO.OTP;
using JALRERO.Data;
using System.Xml.Serialization;
using JALRERO.Core.Config.Loggers;
using JALRERO.SignXML;
using JALRERO.Service.DRAROLOR;
using JALRERO.Utils.Helpers;
using JALRERO.Utils.OTP;
using JALRERO.Frm.Jsons;
using Control = System.Windows.Forms.Control;
using DataObject.PheDuyet;
using TextBox = System.Windows.Forms.TextBox;
using JALRERO.Frm.ModuleGiaoDichDienTu595.Mauchung;
using JALRERO.Service595;

namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
    public partial class UcNgungIvanKhac : UcDangKyBase
    {
        protected override DataSet LoadDataSetByMaHoSo(decimal maHoSo)
        {
            var hoSoService = JALRERO.Frm.Provider.GetInstance().Create<HoSoService>();
            // The single code is wrapped in an array to fit the service signature, with false as
            // the second argument.
            var dataSet = hoSoService.SaveIvanKhac(new[] { maHoSo },false);

            #region 
            GetHanhDongDanhSachChot getHanhDongDanhSachChot = new GetHanhDongDanhSachChot { EncryptString = dataSet.QD130EncryptString };
            // Only rows whose MaHoSo is in the action object's code list are kept. Field<T> throws
            // on a null MaHoSo or STT cell.
            var result2 = dataSet.HSMuaThe.AsEnumerable()
                .Where(i => getHanhDongDanhSachChot.ListMaHoSo.Contains(i.Field<decimal>("MaHoSo")))
                .Select(i => new GetHanhDongDanhSachChotDisplay
                {
                    MaHoSoGui = i.Field<decimal>("MaHoSo"),
                    HoTenTemp = i.Field<string>("HoTen"),
                    STTHoSoTrongFileGui = i.Field<int>("STT"),
                })
                .ToList();
            // Anything bound to this source sees only the projected list, not the HSMuaThe table.
            this.bindingSource.DataSource = result2;
            #endregion

            return dataSet;
        }
    }
}
