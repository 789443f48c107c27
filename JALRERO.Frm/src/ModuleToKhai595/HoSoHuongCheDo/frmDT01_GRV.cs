/*
 * A dialog for one C70aHD_595_Model that hands saving and validation to a ucGRV control and runs
 * deletion itself. Save, Delete and ValidateData all go through the ucGRV field, and Delete also
 * uses the service and the model's ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALRERO.Core595.Domain.GRV;
using JALRERO.Enum;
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
        /// <summary>Opened from a C70a-HD row (tkC70aHD creates each dialog of this namespace with the row): shows and keeps the row's paper.</summary>
        public frmDT01_GRV(JALRERO.Core595.Model.C70aHD_595_Model c70aHD_595_Model)
        {
            // ucFooter is created by InitializeComponent, so AddButton has to come after it, and
            // the model is stored before LoadForm runs.
            InitializeComponent();
            C70aHd595Model = c70aHD_595_Model;
            AddButton(ucFooter);
            LoadForm();
        }

        #region Khai báo
        /// <summary>
        /// Each form instance gets its own service, which Delete uses to remove stored rows by the
        /// model's ID.
        /// </summary>
        ItkGRV_NoiDung_595Service GRVNoiDungService = new JALRERO.Service595.Implements.tkGRV_NoiDung_595Service();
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

        /// <summary>
        /// Any exception from ucGRV.Save is logged with an empty message and turned into false, so
        /// callers get false instead of an exception.
        /// </summary>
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

        /// <summary>
        /// A No answer returns false with nothing changed. On Yes, the stored rows are removed
        /// first, then the grid is cleared, and last the model's list is replaced with a new empty
        /// one.
        /// </summary>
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
