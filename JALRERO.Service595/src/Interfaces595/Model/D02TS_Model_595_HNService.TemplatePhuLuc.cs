/*
 * Builds the column layout for an appendix sheet. It returns a D02Excel whose template list holds
 * one entry per appendix field. Each entry is keyed by the name that
 * model_phulucPropertyDefault.NameProperty gives for a member picked by a lambda. Entries are
 * appended one after another, and a final pass writes each entry's list position into Index, so
 * the order of the Add calls decides every Index. No records are read and no file is written; the
 * caller gets only the layout.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using JALRERO.Core595.Model;
using JALRERO.Service595;

namespace JALRERO.Interfaces595.Model
{
    public partial class D02TS_Model_595_HNService : BaseModel
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this method into its callers, so it always runs as
        /// a call of its own and shows as its own frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public D02Excel Teamplate_PhuLuc()
        {
            // Only Key is set on each entry below; no column letter, row or Index is given, so an
            // entry's position comes only from the numbering loop at the end.
            D02Excel phuluc = new D02Excel();
            // The member is picked by a lambda rather than a string literal, so a renamed or
            // removed property fails to compile here instead of leaving a stale key.
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = model_phulucPropertyDefault.NameProperty
                               (p => p.STT),
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = model_phulucPropertyDefault.NameProperty
                               (p => p.NguoiThamGia),
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = model_phulucPropertyDefault.NameProperty
                               (p => p.Hoten_Chuho),
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = model_phulucPropertyDefault.NameProperty
                               (p => p.Maho_Giadinh),
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = model_phulucPropertyDefault.NameProperty
                               (p => p.DienThoai),

                                       });
            // Members with a trailing underscore, such as LoaiGiayTo_ here and CCNS_ and GioiTinh_
            // further down, are used as they stand; the key is whatever NameProperty returns for
            // that exact member.
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                Key = model_phulucPropertyDefault.NameProperty
                    (p => p.LoaiGiayTo_),
            });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                Key = model_phulucPropertyDefault.NameProperty
                    (p => p.SoGiayTo),
            });
            // MaTinh, MaHuyen, MaXa and MaThon are added back to back, so they get consecutive
            // Index values. Inserting an entry anywhere above shifts every later Index by one.
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = model_phulucPropertyDefault.NameProperty
                               (p => p.MaTinh),
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = model_phulucPropertyDefault.NameProperty
                               (p => p.MaHuyen),
                                       });
            // The lambda parameter is written P here instead of p; the parameter name has no
            // effect on which member is selected.
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key =
                                               model_phulucPropertyDefault.NameProperty
                                               (P => P.MaXa),
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = model_phulucPropertyDefault.NameProperty
                               (p => p.MaThon),
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                Key = model_phulucPropertyDefault.NameProperty
                    (p => p.HoTen),
            });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = model_phulucPropertyDefault.NameProperty
                               (p => p.MasoJALRERO),
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                Key = model_phulucPropertyDefault.NameProperty
                    (p => p.SoSoJALRERO),
            });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = model_phulucPropertyDefault.NameProperty
                               (p => p.NgaySinh),
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = model_phulucPropertyDefault.NameProperty
                               (p => p.CCNS_),
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key =
                                               model_phulucPropertyDefault.NameProperty
                                               (p => p.GioiTinh_),
                                       });
            // The three _KS members are separate from the MaTinh, MaHuyen and MaXa members above,
            // and each gets its own key.
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = model_phulucPropertyDefault.NameProperty
                               (p => p.Matinh_KS),
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = model_phulucPropertyDefault.NameProperty
                               (p => p.Mahuyen_KS),
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = model_phulucPropertyDefault.NameProperty
                               (p => p.Maxa_KS),
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = model_phulucPropertyDefault.NameProperty
                               (p => p.MoiQuanHe),
                                       });
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = model_phulucPropertyDefault.NameProperty
                               (p => p.CMND),
                                       });
            // Ghichu is added last, so it receives the highest Index in this layout.
            phuluc.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
                                       {
                                           Key = model_phulucPropertyDefault.NameProperty
                               (p => p.Ghichu),
                                       });
            // The counter starts at 0, so the numbering is zero-based.
            int number = 0;
            // The loop walks the whole DanhSachTeamplateExcel, including any entries the list held
            // before these Adds, so numbering follows list order. If the list started empty, STT
            // gets 0, DienThoai 4 and Ghichu 22.
            foreach (var item in phuluc.DanhSachTeamplateExcel)
            {
                // Post-increment assigns the current value and then advances it, so the first
                // entry gets 0, not 1.
                item.Index = number++;
            }
            // Entries added to the list after this method returns are not numbered by it.
            return phuluc;
        }

    }
}
