/*
 * Attaches lookup lists to columns of the grid's first band when the grid layout is initialized.
 * PA gets every IdmPhuongAnService entry, and MaPhongBan gets the InsPhongBan595Service list for
 * the current IdDonVi. Depending on DiaBanHN, either MaTinh_CMND gets the IdmTinhService list or
 * Loai gets the IdmLoaiService list.
 */
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using FX.Core;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Windows.Forms;

namespace JALRERO.Frm.Module595ToKhai
{
    public partial class tkD02_HN : UcBase595
    {
        protected override void InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var band = e.Layout.Bands[0];
            band.SetValueAppearanceAndValueList<D02TS_LaoDong_595_HN_Model>(x => x.PA, UIValueList.CreateValueList(IoC.Resolve<IdmPhuongAnService>().GetAll()));
            // When DiaBanHN is set, this method gives the Loai column no list; when it is clear,
            // MaTinh_CMND gets none.
            if (CurrentContext.ThongTinChung.DiaBanHN)
            {
                band.SetValueAppearanceAndValueList<D02TS_LaoDong_595_HN_Model>(x => x.MaTinh_CMND, UIValueList.CreateValueList(IoC.Resolve<IdmTinhService>().GetAll()));
            }
            else
            {
                band.SetValueAppearanceAndValueList<D02TS_LaoDong_595_HN_Model>(x => x.Loai, UIValueList.CreateValueList(IoC.Resolve<IdmLoaiService>().GetAll()));
            }
            band.SetValueAppearanceAndValueList<D02TS_LaoDong_595_HN_Model>(x => x.MaPhongBan, UIValueList.CreateValueList(IoC.Resolve<InsPhongBan595Service>().LayDanhSachPhongBan(CurrentContext.ThongTinChung.IdDonVi)));
        }
    }
}
