using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using JALRERO.Core595.Model;
using JALRERO.Service595;

namespace JALRERO.Interfaces595.Model
{
    public partial class D02TS_Model_595_HNService : BaseModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public D02Excel Teamplate_PhuLuc()
        {
            D02Excel phuluc = new D02Excel();
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                               (p => p.STT),
                                           Total = ""
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                               (p => p.NguoiThamGia),
                                           Total = ""
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                               (p => p.Hoten_Chuho),
                                           Total = ""
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                               (p => p.Maho_Giadinh),
                                           Total = ""
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                               (p => p.DienThoai),
                                           Total = ""

                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                    (p => p.LoaiGiayTo_),
                Total = ""
            });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                    (p => p.SoGiayTo),
                Total = ""
            });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                               (p => p.MaTinh),
                                           Total = ""
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                               (p => p.MaHuyen),
                                           Total = ""
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key =
                                               PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                                               (P => P.MaXa),
                                           Total = ""
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                               (p => p.MaThon),
                                           Total = ""
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                    (p => p.HoTen),
                Total = ""
            });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                               (p => p.MasoJALRERO),
                                           Total = ""
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                    (p => p.SoSoJALRERO),
                Total = ""
            });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                               (p => p.NgaySinh),
                                           Total = ""
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                               (p => p.CCNS_),
                                           Total = ""
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key =
                                               PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                                               (p => p.GioiTinh_),
                                           Total = ""
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                               (p => p.Matinh_KS),
                                           Total = ""
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                               (p => p.Mahuyen_KS),
                                           Total = ""
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                               (p => p.Maxa_KS),
                                           Total = ""
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                               (p => p.MoiQuanHe),
                                           Total = ""
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                               (p => p.CMND),
                                           Total = ""
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = PropertyDefault<JALRERO.Core595.Model.PhuLuc_TK1TS_Model>.Property
                               (p => p.Ghichu),
                                           Total = ""
                                       });
            int number = 0;
            foreach (var item in phuluc.DanhSachTeamplateExcel)
            {
                SetTemplateIndex(item, number++);
            }
            return phuluc;
        }

    }
}
