/*
 * Handles saving and sheet setup for the C70a-HD claim tab. SaveData gathers the grid's bound rows
 * and the other-information record, which it fills from the form's controls and the option set. It
 * passes them, together with the ids queued for deletion, to the service's Update and returns
 * Update's result. GetTeamplate returns the input workbook path under key 0. InitializeLayout
 * hides columns without a caption of their own, then sets up lookup lists for the coded columns.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using JALRERO.Core595;
using JALRERO.Frm.Utils;
using JALRERO.Service595;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Interfaces595;
using JALRERO.Enum;
using JALRERO.Core595.Domain.C70aHD;
using JALRERO.Service595.Model;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Model;
using LORSANIA.Data;
 
namespace JALRERO.Frm.ModuleToKhai595
{
    /// <summary>
    /// Tờ khai C70a-HD
    /// </summary>
    public partial class tkC70aHD : UcBase595
    {
        public override bool SaveData()
        {
            // The cast requires the binding source to hold a List<C70aHD_595_Model>, as LoadData
            // sets it, so the rows saved are the grid's own row objects with their committed
            // edits.
            var listModel = new
            {
                list = (List<C70aHD_595_Model>)bindingSource.List,
            };
            string mesage = "";
            // The record is created on the first save and reused afterwards, so fields no control
            // writes keep their values between saves.
            C70aHDttk = C70aHDttk ?? new C70aHD_ThongTinKhac_595_Model();
            // Control values are copied in before ThangBaoHongSRT is set, so the option set's
            // value below overrides anything written to that field here.
            ControlUtils.LayDuLieuTuControl(this, C70aHDttk);
            // The option value is unboxed as bool and must hold true or false; true stores 1 and
            // false stores 0.
            if ((bool)optLuaChon.Value)
            {
                C70aHDttk.ThangBaoHongSRT = 1;
            }
            else
            {
                C70aHDttk.ThangBaoHongSRT = 0;
            }
            // The message output is discarded and the callback does nothing, so the caller sees
            // only Update's boolean result.
            return model.Update(_model.IdDelete, listModel.list, C70aHDttk, null, out mesage, c =>
             {

             });
        }

        /// <summary>
        /// Key 0 maps to one workbook path. When the MauToKhai595 setting is absent, the folder
        /// defaults to MauToKhai595, giving &lt;startup
        /// folder&gt;\MauToKhai595\TK-HSTH-C70a-595_Input1.xlsx.
        /// </summary>
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            var dict = new Dictionary<int, List<string>>();
            var listDocument = new List<string>()
            {
                {
                    Application.StartupPath+string.Format (@"\{0}\TK-HSTH-C70a-595_Input1.xlsx", JALREROAppConfig.Default.MauToKhai595)
                }
            };
            dict.Add(0, listDocument);
            return dict;
        }

        protected override void InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            ControlStyleUtils.UltraGrid_HideAllColumns(e.Layout);
            // Each coded column's list is read in full with GetAll from a service resolved through
            // the IoC container, every time the layout is initialised, naming "ID" and "ten" as
            // the members to use. LoaiDeNghi and LoaiCheDo take enum lists instead.
            ugDanhSach.CheckColumn_And_SetData(_property_C70aHD_595_Model.NameProperty(f => f.TuyenBenhVien), UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmTuyenBenhVienService>().GetAll(), "ID", "ten", false));
            ugDanhSach.CheckColumn_And_SetData(_property_C70aHD_595_Model.NameProperty(f => f.LoaiDeNghi), UIValueList.GetValueListEnum<LoaiDeNghi>());
            ugDanhSach.CheckColumn_And_SetData(_property_C70aHD_595_Model.NameProperty(f => f.NghiDuongThai), UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmNghiDuongThaiService>().GetAll(), "ID", "ten", false));
            ugDanhSach.CheckColumn_And_SetData(_property_C70aHD_595_Model.NameProperty(f => f.MaBenhDaiNgay), UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmBenhDaiNgayService>().GetAll(), "ID", "ten", false));
            ugDanhSach.CheckColumn_And_SetData(_property_C70aHD_595_Model.NameProperty(f => f.BienPhapKHHGD), UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmBienPhapKHHGDService>().GetAll(), "ID", "ten", false));
            ugDanhSach.CheckColumn_And_SetData(_property_C70aHD_595_Model.NameProperty(f => f.PhauThuatThai32), UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmPhauThuatThai32Service>().GetAll(), "ID", "ten", false));
            ugDanhSach.CheckColumn_And_SetData(_property_C70aHD_595_Model.NameProperty(f => f.MaTinh), UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmTinhService>().GetAll(), "ID", "ten", false));
            ugDanhSach.CheckColumn_And_SetData(_property_C70aHD_595_Model.NameProperty(f => f.DieuKienLamViec), UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmDieuKienLamViecService>().GetAll(), "ID", "ten", false));
            ugDanhSach.CheckColumn_And_SetData(_property_C70aHD_595_Model.NameProperty(f => f.MaNhomHuong), UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmNhomHuongService>().GetAll(), "ID", "ten", false));
            ugDanhSach.CheckColumn_And_SetData(_property_C70aHD_595_Model.NameProperty(f => f.LoaiCheDo), UIValueList.GetValueListEnum<LoaiCheDo>());
            ugDanhSach.CheckColumn_And_SetData(_property_C70aHD_595_Model.NameProperty(f => f.ChaNghiChamCon), UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmChaNghiChamConService>().GetAll(), "ID", "ten", false));
            ugDanhSach.CheckColumn_And_SetData(_property_C70aHD_595_Model.NameProperty(f => f.DieuKienSinhCon), UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmDieuKienSinhConService>().GetAll(), "ID", "ten", false));
            ugDanhSach.CheckColumn_And_SetData(_property_C70aHD_595_Model.NameProperty(f => f.DieuKienKhamThai), UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmDieuKienKhamThaiService>().GetAll(), "ID", "ten", false));
            ugDanhSach.CheckColumn_And_SetData(_property_C70aHD_595_Model.NameProperty(f => f.HinhThucNhan), UIValueList.CreateValueList(FX.Core.IoC.Resolve<IdmHinhThucNhanService>().GetAll(), "ID", "ten", false));
        }
    }
}
