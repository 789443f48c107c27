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
            var list = (List<M01BHSB_595_Model>)bindingSource.List;
            RH0j7lAt4y = RH0j7lAt4y ?? new M01BHSB_ThongTinKhac_595_Model();

            ControlUtils.LayDuLieuTuControl(this, RH0j7lAt4y);
            RH0j7lAt4y.is_ko_thay_doi_qtct = (GOUn4boKEH.Checked ? 1 : 0);
            RH0j7lAt4y.ghi_chu = RH0j7lAt4y.ghi_chu ?? "";
            RH0j7lAt4y.ke_khai_lan_dau = rbtnMUC_DO_KE_KHAI1.Checked;
            return model.Update(_model.IdDelete, list, RH0j7lAt4y, null, ref mess, d =>
            {
                if (d == -2)
                {
                    $"Số sổ JALRERO {_model.so_so_jalrero} và số định danh {_model.code_new} giống với tờ khai {_model.dot_ke_khai}-{_model.nam_ke_khai} vừa tạo".ShowWarning();
                    return;
                }
                if (d == -3)
                {
                    $"Số sổ JALRERO {_model.so_so_jalrero} và số định danh {_model.code_new} giống với tờ khai {_model.dot_ke_khai}-{_model.nam_ke_khai - 1} vừa tạo".ShowWarning();
                    return;
                }
                if (d == -4)
                {
                    if (DialogResult.Cancel == ($"Số quyết định tờ khai lần đầu{_model.so_quyet_dinh} đã tồn tại. {Environment.NewLine} Bạn Có muốn tiếp tục").ShowQuestion())
                        return;
                }
                if (d == -5)
                {
                    $"Ngày QĐ phải khác rỗng {_model.ngay_quyet_dinh}".ShowWarning();
                    return;
                }
                if (d == getIntExtendParam("mucdo", -1) && string.IsNullOrWhiteSpace(mess))
                {
                    if (app.HandlerResult != null)
                    {
                        _model.IsChange = true;
                    }
                }
            });
        }


        /// <summary>
        /// lấy Template
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            var templates = new Dictionary<int, List<string>>();
            var template = new List<string> {
                Application.StartupPath + string.Format(RegCommon.Template.TO_KHAI_THAM_GIA_BHSB_595)
            };
            templates.Add(0, template);
            return templates;
        }
    }
}
