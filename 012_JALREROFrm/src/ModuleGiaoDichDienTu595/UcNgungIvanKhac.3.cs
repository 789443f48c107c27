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
using System.Web.UI.WebControls;
using JALRERO.Data;
using System.Xml.Serialization;
using Control = System.Windows.Forms.Control;
using TextBox = System.Windows.Forms.TextBox;
using JALRERO.Service595;

namespace JALRERO.Frm.ModuleGiaoDichDienTu595
{
    public partial class UcNgungIvanKhac : UcDangKyBase
    {
        protected override DataSet LoadDataSetByMaHoSo(decimal maHoSo)
        {
            var hoSoService = JALRERO.Frm.Provider.GetInstance().Create<HoSoService>();
            var dataSet = hoSoService.SaveIvanKhac(new[] { maHoSo },false);

            #region 
            GetHanhDongDanhSachChot getHanhDongDanhSachChot = new GetHanhDongDanhSachChot { EncryptString = dataSet.QD130EncryptString };
            var result2 = dataSet.HSMuaThe.AsEnumerable()
                .Where(i => getHanhDongDanhSachChot.ListMaHoSo.Contains(i.Field<decimal>("MaHoSo")))
                .Select(i => new GetHanhDongDanhSachChotDisplay
                {
                    MaHoSoGui = i.Field<decimal>("MaHoSo"),
                    HoTenTemp = i.Field<string>("HoTen"),
                    STTHoSoTrongFileGui = i.Field<int>("STT"),
                })
                .ToList();
            this.bindingSource.DataSource = result2;
            #endregion

            return dataSet;
        }
    }
}
