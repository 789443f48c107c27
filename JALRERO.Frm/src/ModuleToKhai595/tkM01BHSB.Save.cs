/*
 * Saves the form's grid rows and extra details through the model's Update call, and supplies the
 * path of the Excel template for this form. SaveData copies control values into the details object
 * before passing it and the bound list to Update.
 */
using JALRERO.Frm.Utils;
using JALRERO.Core595.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALRERO.Frm;
using JALRERO.Frm.Utils.Resources;
using JALRERO.Interfaces595;
using JALRERO.Service595;
using JALRERO.Service595.Model;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using JALRERO.Core595.Domain.M01BHSB;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkM01BHSB : UcBase595
    {
        /// <summary>
        /// lưu dữ liệu vào database
        /// </summary>
        /// <returns></returns>
        public override bool SaveData()
        {
            string mess = "";
            // The cast expects the binding source to hold a List of M01BHSB_595_Model; any other
            // list type throws InvalidCastException.
            var list = (List<M01BHSB_595_Model>)bindingSource.List;
            // Created on first save so control values have an object to be copied into.
            _thongTinKhac = _thongTinKhac ?? new M01BHSB_ThongTinKhac_595_Model();

            ControlUtils.LayDuLieuTuControl(this, _thongTinKhac);
            // The checkbox is stored as 1 or 0 rather than a bool.
            _thongTinKhac.KemHoSoGiay = (chkKemHoSoGiay.Checked ? 1 : 0);
            // A null note is sent as an empty string.
            _thongTinKhac.GhiChu = _thongTinKhac.GhiChu ?? "";
            // Update's result becomes the save result; the callback does nothing.
            return model.Update(_model.IdDelete, list, _thongTinKhac, null, out mess, d =>
            {
            });
        }


        /// <summary>
        /// lấy Template
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            var templates = new Dictionary<int, List<string>>();
            // Joins the startup folder and the configured template folder, so a folder named Mau
            // gives StartupPath\Mau\M01B-HSB_Input.xlsx.
            var template = new List<string> {
                Application.StartupPath + string.Format(@"\{0}\M01B-HSB_Input.xlsx", JALREROAppConfig.Default.MauToKhai595)
            };
            templates.Add(0, template);
            return templates;
        }
    }
}
