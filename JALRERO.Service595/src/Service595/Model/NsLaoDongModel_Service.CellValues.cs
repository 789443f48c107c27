/*
 * The constructor resolves, from the IoC container, the catalog, registration and sync services
 * that NsLaoDongModel_Service uses across its partial files, and captures a culture built from the
 * current culture's name. The cell helpers read a DataRow column by name and turn any failure into
 * a neutral value instead of an exception: a missing column or unparsable text gives an empty
 * string or null. Callers can therefore read optional Excel columns without checking that they
 * exist. ShowMessage forwards a read-progress message to a callback.
 */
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
            // Creates a new CultureInfo from the current culture's name, so later formatting
            // follows the machine's regional settings.
            culture = new CultureInfo(CultureInfo.CurrentCulture.Name);
            dsInsLaoDongService = FX.Core.IoC.Resolve<InsLaoDongService>();
            dsInsQuaTrinhDong595Service = FX.Core.IoC.Resolve<InsQuaTrinhDong595Service>();

            dmTinhService = FX.Core.IoC.Resolve<IdmTinhService>();
            dmHuyenService = FX.Core.IoC.Resolve<IdmHuyenService>();
            dmXaService = FX.Core.IoC.Resolve<IdmXaService>();
            dmBenhVienService = FX.Core.IoC.Resolve<IdmBenhVienService>();
            dmQuocGiaService = FX.Core.IoC.Resolve<IdmQuocGiaService>();
            dmQuanHeService = FX.Core.IoC.Resolve<IdmQuanHeService>();
            #region Dang ky moi
            TK1TSLaoDongService = FX.Core.IoC.Resolve<ItkTK1TS_LaoDong_595Service>();
            tk1ts_phulucService = FX.Core.IoC.Resolve<ItkTK1TS_PhuLuc_595Service>();
            tk1ts_thanhvienService = FX.Core.IoC.Resolve<ItkTK1TS_ThanhVien_595Service>();
            InsPhongBan595Service = FX.Core.IoC.Resolve<InsPhongBan595Service>();

            #endregion
            InsLaoDongSynService = FX.Core.IoC.Resolve<InsLaoDongSynService>();
            ITK1TS_PhuLuc_595SynService = FX.Core.IoC.Resolve<ITK1TS_PhuLuc_595SynService>();
            tk1ts_ITK1TS_ThanhVien_595SynService = FX.Core.IoC.Resolve<ITK1TS_ThanhVien_595SynService>();
        }
        /// <summary>
        /// A missing column throws inside the try and yields an empty string; a DBNull cell also
        /// gives an empty string through ToString.
        /// </summary>
        private string GetCellValue(DataRow row, string value)
        {
            try
            {
                return row[value].ToString();
            }
            catch { return string.Empty; }
        }
        /// <summary>
        /// Parses with the current culture: "12" gives 12, while "12.5", an empty cell or a missing
        /// column give null.
        /// </summary>
        private int? GetCellValueInt(DataRow row, string value)
        {
            try
            {
                return int.Parse(row[value].ToString());
            }
            catch { return null; }
        }
        /// <summary>
        /// double.Parse uses the current culture, so the decimal separator depends on the machine:
        /// "1.5" gives 1.5 under en-US but fails under a culture that uses a comma.
        /// </summary>
        private double? GetCellValueDouble(DataRow row, string value)
        {
            try
            {
                return double.Parse(row[value].ToString());
            }
            catch { return null; }
        }
        /// <summary>
        /// Parses with the current culture's date rules; an empty, unparsable or missing cell gives
        /// null.
        /// </summary>
        private DateTime? GetCellValueDateTime(DataRow row, string value)
        {
            var defaultValue = DateTime.Now;
            try
            {
                return DateTime.Parse(row[value].ToString());
            }
            catch { return null; }
        }
        /// <summary>
        /// Passes the event's message to the callback; the sender is not used.
        /// </summary>
        private void ShowMessage(Action<string> waitingForm, object sender, ReadExcelEventArgs e)
        {
            waitingForm(e.Message);
        }
    }
}
