/*
 * Switches the declaration's data source between loading from records and choosing from a staff
 * list. Building a fresh model from the mapping configuration through the factory matching the
 * active source, it then hands an Init call to ExcuteAsync. It also reads the Excel sheet name and
 * first data row from the first entry of the data mapping list. On an option change the flow is:
 * CreateNewInstance, then GetListItemAsync, then ExcuteAsync with ActionRefresh.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using JALRERO.Data.Bussiness;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using JALRERO.Utils;
using JALRERO.Core.Bussiness;
using JALRERO.Interfaces595;
using FX.Core;
using JALRERO.Enum;
using System.Resources;
using System.Data;
using LORSANIA.Data;
using System.Data.OleDb;
using JALRERO.Frm.ModuleCat;
using JALRERO.Frm.ModuleHeThong;
using JALRERO.Core595.Model;
using JALRERO.ConstUpdate;
using System.IO;
using System.Data.SQLite;
using JALRERO.SignXML;
using JALRERO.Service595.Model.C70aHD_Model_595_Service;
using Utils.Log;
using Infragistics.Win.UltraWinMaskedEdit;
using JALRERO.Utils.Sign;
using JALRERO.ConnectGateway;
using Newtonsoft.Json;
using System.Data.SqlClient;
using JALRERO.ConstUpdate.Properties;
using System.Xml.Serialization;
using Ionic.Zip;
using JALRERO.Utils.XML;
using JALRERO.Services.Business.ProjectC12HNService;
using JALRERO.Model.ConnectGateway;
using JALRERO.Data.Json;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkC70aHD : JALRERO.Frm.UcBase595
    {

        #region chọn tờ khai nhận từ excel

        /// <summary>
        /// Xử lý khi có thay đổi lựa chọn từ một trong hai nguồn dữ liệu tờ khai hiện tại
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void optTuHoSo_ValueChanged(object sender, EventArgs e)
        {
            // The load from records is chosen only when the sender's KyHieu matches optTuHoSo's
            // value.
            bool isTuHoSo = KyHieu(sender) == optTuHoSo.Value;
            // Set before the KeyInit check, so the staff-list flag reflects only the user's
            // choice.
            _ItemData.ChonTuDSNhanSu = !isTuHoSo;
            // When KeyInit equals BienTuGoc the data is still reloaded even if the staff-list
            // option was picked.
            isTuHoSo = isTuHoSo || _ItemData.KeyInit == BienTuGoc;
            if (isTuHoSo)
            {
                GetListItemAsync(CreateNewInstance(_ItemData.MappingID));
            }
            else
            {
                // Clearing the source leaves the grid empty until rows are picked from the staff
                // list.
                ListItemSource.DataSource = null;
            }
            // Runs in both branches so the grid redraws after the source is replaced or cleared.
            ListItemSource.ResetBindings(false);
            // Appearance and column labels depend on the chosen source and on which loader
            // (records or the inspection tool) is active.
            ugrDanhSach.DisplayLayout.Appearance = _Grid_Appearance_In(isTuHoSo, TaiTuHoSo(), TaiTuGiamDinhTool());
            UGrid_SetLabelMultiColum_In(isTuHoSo, TaiTuHoSo());
        }

        #endregion

        #region Lấy dữ liệu nguồn

        /// <summary>
        /// Thực hiện lấy thông tin cấu hình mapping dữ liệu
        /// </summary>
        /// <param name="mappingID">Mã cấu hình mapping dữ liệu</param>
        /// <returns></returns>
        private JALRERO.Core595.Model.C70aHD_595_Model CreateNewInstance(string mappingID)
        {
            // The group model is built first and passed, with the same mappingID, to the main
            // model's factory. If neither source is active the result is null.
            if (TaiTuHoSo())
            {
                var group = _TC70aHD_FactoryInstance.G3aHD().Create(mappingID);
                return _TC70aHD_FactoryInstance.C70aHD().Create(group, mappingID);
            }
            else if (TaiTuGiamDinhTool())
            {
                var group = _TC70aHD_FactoryInstance.G3aHD_GDT().Create(mappingID);
                return _TC70aHD_FactoryInstance.C70aHD_GDT().Create(group, mappingID);
            }
            return null;
        }

        #endregion

        #region Đọc dữ liệu từ file Excel 2003/2010

        private List<JALRERO.Service595.Model.C70aHD_Model_595_Service.MappingDataExcel> DanhSachDuLieu() =>
            _ItemData.DanhSachDuLieu;

        /// <summary>
        /// Returns the sheet name of the first mapping entry, or null when the list is empty.
        /// </summary>
        private string _NameShetExcel
        {
            get
            {
                var lisName = DanhSachDuLieu().Select(has => has.nameShetExcel).ToList();
                foreach (var sheetname in lisName)
                {
                    return sheetname;
                }
                return null;

            }
        }

        /// <summary>
        /// Returns the data start row of the first mapping entry, or 1 when the list is empty.
        /// </summary>
        private int _IndexRowData
        {
            get
            {
                var lisAdress = DanhSachDuLieu().Select(has => has.indexRowData).ToList();
                foreach (var add in lisAdress)
                {
                    return add;
                }
                return 1;
            }
        }


        public void GetListItemAsync(JALRERO.Core595.Model.C70aHD_595_Model xuParam = null, bool isActive = false)
        {
            // isActive reaches Init only through this option object.
            OptionInitData xuOption = new OptionInitData { IsActive = isActive };
            // Init gets the model and the options. ActionRefresh is given to ExcuteAsync together
            // with the task, whose result pairs the model with a staff list.
            ExcuteAsync(new Task<Tuple<JALRERO.Core595.Model.C70aHD_595_Model, List<TKDSNhanSu>>>(Init, xuParam, xuOption), ActionRefresh);
        }
        #endregion

    }
}
