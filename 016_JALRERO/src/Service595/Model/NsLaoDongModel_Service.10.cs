using LORSANIA.Data;
using System;
using JALRERO.Interfaces595;
using JALRERO.Core595.Domain;
using JALRERO.Utils;
using System.Globalization;
using JALRERO.Core595.Model;
using System.Data.SqlClient;
using System.Data;
namespace JALRERO.Service595.Model
{
    public partial class NsLaoDongModel_Service
    {
        public NsLaoDongModel_Service()
        {
            K4GHxilNV1 = new CultureInfo(CultureInfo.CurrentCulture.Name);
            peqHJRPsJq = FX.Core.IoC.Resolve<InsLaoDongService>();
            vQnHMdsHwT = FX.Core.IoC.Resolve<InsQuaTrinhDong595Service>();

            tenHdMjkpv = FX.Core.IoC.Resolve<IdmTinhService>();
            PqkHDDZQgU = FX.Core.IoC.Resolve<IdmHuyenService>();
            hnmHzKT3dm = FX.Core.IoC.Resolve<IdmXaService>();
            RERiGZSapb = FX.Core.IoC.Resolve<IdmBenhVienService>();
            nrIiATr5Et = FX.Core.IoC.Resolve<IdmQuocGiaService>();
            unPiV4AXu1 = FX.Core.IoC.Resolve<IdmQuanHeService>();
            #region Dang ky moi
            NGbiqRIwWq = FX.Core.IoC.Resolve<ItkTK1TS_LaoDong_595Service>();
            PcqiHKDV29 = FX.Core.IoC.Resolve<ItkTK1TS_PhuLuc_595Service>();
            kskiihV0hK = FX.Core.IoC.Resolve<ItkTK1TS_ThanhVien_595Service>();
            MR4ia7Srem = FX.Core.IoC.Resolve<InsPhongBan595Service>();

            #endregion
            exhiIdDMuX = FX.Core.IoC.Resolve<InsLaoDongSynService>();
            K6qiWEvXVm = FX.Core.IoC.Resolve<ITK1TS_PhuLuc_595SynService>();
            T3NiBW51kQ = FX.Core.IoC.Resolve<ITK1TS_ThanhVien_595SynService>();
        }
        private string GetCellValue(DataRow row, string value)
        {
            try
            {
                return row[value].ToString();
            }
            catch { return string.Empty; }
        }
        private int? GetCellValueInt(DataRow row, string value)
        {
            try
            {
                return int.Parse(row[value].ToString());
            }
            catch { return 0; }
        }
        private double? GetCellValueDouble(DataRow row, string value)
        {
            try
            {
                return double.Parse(row[value].ToString());
            }
            catch { return 0; }
        }
        private DateTime? GetCellValueDateTime(DataRow row, string value)
        {
            var defaultValue = DateTime.Now;
            try
            {
                return DateTime.Parse(row[value].ToString());
            }
            catch { return null; }
        }
        private void ShowMessage(Action<string> waitingForm, object sender, ReadExcelEventArgs e)
        {
            waitingForm(e.Message);
        }
    }
}
