using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALRERO.Core595.Domain.GRV;
using JALRERO.Enum;
using JALRERO.Frm.CtrlToKhai595.HoSoHuongCheDo;
using JALRERO.Interfaces595;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Core595;
using Infragistics.Win.Misc;
using System.ComponentModel;

namespace JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo
{
    public partial class frmDT01_GRV : FormDialogBase
    {
        #region Khai báo
        ItkGRV_NoiDung_595Service GRVNoiDungService = new GRV_NoiDung_595Service();
        ucGRV ucGRV = null;
        public enum HinhThucSinhEnum
        {
            [Description("Đẻ thường")]
            De_Thuong = 0,
            [Description("Đẻ mổ")]
            De_Mo = 1
        }
        #endregion

        #region Cấu tạo
        #endregion
        #region Các phương thức

        protected override void LoadData()
        {
        }

        protected override bool Save()
        {
            try
            {
                ucGRV.Save(null);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                return false;
            }
        }

        protected override bool Delete()
        {
            if (DialogResult.Yes == ZMessageNotify.YesNoQuestion("Bạn có chắc chắn muốn xóa ?", "Xác nhận xóa"))
            {
                GRVNoiDungService.DeleteByIDC70a(C70aHd595Model.ID);
                ucGRV.DeleteAllRowGrid();
                C70aHd595Model.GRV_NoiDung_595 = new List<GRV_NoiDung_595_View>();
                return true;
            }
            return false;
        }

        public override bool ValidateData()
        {
            return ucGRV.ValidateData();
        }

        private void frmDT01_GRV_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Các sự kiện
        #endregion

    }
}
