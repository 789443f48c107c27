/*
 * Builds a fixed, ordered catalogue of PhuongAnModel entries and serves filtered views of it. The
 * static constructor fills All once and then re-sorts it, so every getter sees the finished list.
 * Tang, Giam, GiamHan and TangMoi are lazy caches: each filters All on first read, sorts by
 * DoUuTien and keeps the result in its backing field. DK05 filters again on every call, while
 * lstPAHasTK01 is a fixed list of code strings. Entries are matched either by the ID enum or by
 * the ma string, and these agree because every entry sets ma to ID.ToString().
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Core
{
    public static class ListPhuongAn
    {
        /// <summary>
        /// Filled only by the static constructor, which replaces the instance at the end with a
        /// sorted copy. Readonly stops reassignment but not Add or Remove, so changing its contents
        /// after a cache is built leaves that cache stale.
        /// </summary>
        public static readonly List<PhuongAnModel> All = new List<PhuongAnModel>();
        /// <summary>
        /// Returns increase entries together with adjustment (DieuChinh) entries. With the entries
        /// below this is 12 items: 6 Tang and 6 DieuChinh.
        /// </summary>
        public static List<PhuongAnModel> Tang
        {
            get
            {
                // An empty list means "not built yet". A filter result that is empty is rebuilt on
                // every read, and assigning an empty list through the setter forces a rebuild from
                // All on the next get.
                if (m_tang.Count == 0)
                {
                    // OrderBy is stable, so entries with equal DoUuTien keep All's order (by Loai,
                    // then ten). Only GH and TM set DoUuTien, to 1, and both are placed relative
                    // to entries whose value is unset.
                    m_tang = All.Where(o => o.Loai == LoaiPhuongAn.Tang || o.Loai == LoaiPhuongAn.DieuChinh).OrderBy(o => o.DoUuTien).ToList();
                }
                return m_tang;
            }
            set
            {
                m_tang = value;
            }
        }
        /// <summary>
        /// Mirrors Tang for decrease entries plus DieuChinh. With the entries below this is 14
        /// items: 8 Giam and 6 DieuChinh.
        /// </summary>
        public static List<PhuongAnModel> Giam
        {
            get
            {
                if (m_giam.Count == 0)
                {
                    m_giam = All.Where(o => o.Loai == LoaiPhuongAn.Giam || o.Loai == LoaiPhuongAn.DieuChinh).OrderBy(o => o.DoUuTien).ToList();
                }
                return m_giam;
            }
            set
            {
                m_giam = value;
            }
        }
        /// <summary>
        /// Matches by the ID enum, not the ma string, and builds a new list on every call without
        /// caching. The result follows All's order rather than DoUuTien, unlike the cached
        /// properties.
        /// </summary>
        public static List<PhuongAnModel> DK05()
        {
            // These six codes are the union of the GiamHan and TangMoi code sets.
            var lstPA_DungTrongDK05 = new List<PhuongAn>
            {
                PhuongAn.GC,
                PhuongAn.GD,
                PhuongAn.GH,
                PhuongAn.TC,
                PhuongAn.TD,
                PhuongAn.TM,
            };
            return All
                .Where(x => lstPA_DungTrongDK05.Any(d => d == x.ID))
                .ToList();
        }
        /// <summary>
        /// Cached subset of the three decrease codes GC, GD and GH, matched through the ma string.
        /// Of the three, only GH sets DoUuTien.
        /// </summary>
        public static List<PhuongAnModel> GiamHan
        {
            get
            {
                if (m_giamHan.Count == 0)
                {
                    var lstID = new List<string>{PhuongAn.GC.ToString(),PhuongAn.GD.ToString(),PhuongAn.GH.ToString()};
                    m_giamHan = All.Where(o => lstID.Contains(o.ma)).OrderBy(o => o.DoUuTien).ToList();
                }
                return m_giamHan;
            }
            set
            {
                m_giamHan = value;
            }
        }
        /// <summary>
        /// Cached subset of TM, TC and TD, matched by ma. These are the same three codes as
        /// lstPAHasTK01.
        /// </summary>
        public static List<PhuongAnModel> TangMoi
        {
            get
            {
                if (m_tangMoi.Count == 0)
                {
                    var lstID = new List<string>{PhuongAn.TM.ToString(),PhuongAn.TC.ToString(),PhuongAn.TD.ToString()};
                    m_tangMoi = All.Where(o => lstID.Contains(o.ma)).OrderBy(o => o.DoUuTien).ToList();
                }
                return m_tangMoi;
            }
            set
            {
                m_tangMoi = value;
            }
        }
        /// <summary>
        /// Static field initializers run in textual order before the static constructor body. All
        /// four caches therefore start as empty lists, which the getters read as unbuilt.
        /// </summary>
        private static List<PhuongAnModel> m_tang = new List<PhuongAnModel>();
        private static List<PhuongAnModel> m_giam = new List<PhuongAnModel>();
        private static List<PhuongAnModel> m_giamHan = new List<PhuongAnModel>();
        private static List<PhuongAnModel> m_tangMoi = new List<PhuongAnModel>();
        /// <summary>
        /// Runs once, before the first access to any static member. Every entry is registered here
        /// in a fixed order, and the final line then reorders them.
        /// </summary>
        static ListPhuongAn()
        {
            // Fields that an entry does not set (DoUuTien, TiLe, LoaiPhuongAn959, hasCamKetTraThe)
            // keep their type defaults.
            All.Add(new PhuongAnModel
            {
                ma = PhuongAn.AD.ToString(),
                ID = PhuongAn.AD,
                ten = "Thôi đóng",
                Loai = LoaiPhuongAn.DieuChinh,
                LoaiPhuongAn959 = LoaiPhuongAn959.TienLuong,
            });
            All.Add(new PhuongAnModel
            {
                ma = PhuongAn.AT.ToString(),
                ID = PhuongAn.AT,
                ten = "Tham gia đóng JALRERO bắt buộc",
                Loai = LoaiPhuongAn.DieuChinh,
            });
            All.Add(new PhuongAnModel
            {
                ma = PhuongAn.CD.ToString(),
                ID = PhuongAn.CD,
                ten = "Chốt giảm cả JALRERO bắt buộc, HSXH, NN",
                Loai = LoaiPhuongAn.DieuChinh,
            });
            All.Add(new PhuongAnModel { ma = PhuongAn.DC.ToString(), ID = PhuongAn.DC, ten = "Chốt giảm JALRERO bắt buộc", Loai = LoaiPhuongAn.DieuChinh });
            All.Add(new PhuongAnModel
            {
                ma = PhuongAn.DN.ToString(),
                ID = PhuongAn.DN,
                ten = "Chốt giảm JALRERO tự nguyện",
                Loai = LoaiPhuongAn.DieuChinh,
            });
            All.Add(new PhuongAnModel
            {
                ma = PhuongAn.GC.ToString(),
                ID = PhuongAn.GC,
                ten = "Giảm do nghỉ chế độ ốm đau",
                Loai = LoaiPhuongAn.Giam,
                hasCamKetTraThe = HasCamKetTraThe.CoCamKet,
            });
            All.Add(new PhuongAnModel
            {
                ma = PhuongAn.GD.ToString(),
                ID = PhuongAn.GD,
                ten = "Giảm do nghỉ chế độ thai sản",
                Loai = LoaiPhuongAn.Giam,
                hasCamKetTraThe = HasCamKetTraThe.CoCamKet,
            });
            // Only this decrease entry sets DoUuTien to 1, which changes where it sits in the Giam
            // and GiamHan caches compared with GC and GD.
            All.Add(new PhuongAnModel
            {
                ma = PhuongAn.GH.ToString(),
                ID = PhuongAn.GH,
                ten = "Giảm do nghỉ không hưởng lương",
                Loai = LoaiPhuongAn.Giam,
                DoUuTien = 1,
                hasCamKetTraThe = HasCamKetTraThe.CoCamKet,
            });
            // Only GN, TN, TT and TU set TiLe: GN and TN use 2, and TT and TU use 4.5.
            All.Add(new PhuongAnModel
            {
                ma = PhuongAn.GN.ToString(),
                ID = PhuongAn.GN,
                ten = "Giảm do tạm dừng đóng",
                Loai = LoaiPhuongAn.Giam,
                TiLe = 2,
                LoaiPhuongAn959 = LoaiPhuongAn959.TienLuong,
                hasCamKetTraThe = HasCamKetTraThe.CoCamKet,
            });
            All.Add(new PhuongAnModel
            {
                ma = PhuongAn.KL.ToString(),
                ID = PhuongAn.KL,
                ten = "Giảm do bị kỷ luật đình chỉ",
                Loai = LoaiPhuongAn.Giam,
                hasCamKetTraThe = HasCamKetTraThe.CoCamKet,
            });
            All.Add(new PhuongAnModel
            {
                ma = PhuongAn.OF.ToString(),
                ID = PhuongAn.OF,
                ten = "Giảm đương nhiên do thôi việc",
                Loai = LoaiPhuongAn.Giam,
            });
            All.Add(new PhuongAnModel
            {
                ma = PhuongAn.ON.ToString(),
                ID = PhuongAn.ON,
                ten = "Tăng do thôi việc sau đó được ký HDLĐ trở lại",
                Loai = LoaiPhuongAn.Tang,
            });
            All.Add(new PhuongAnModel
            {
                ma = PhuongAn.SB.ToString(),
                ID = PhuongAn.SB,
                ten = "Điều chỉnh mức đóng JALRERO bắt buộc",
                Loai = LoaiPhuongAn.DieuChinh,
                LoaiPhuongAn959 = LoaiPhuongAn959.TienLuong,
            });
            All.Add(new PhuongAnModel
            {
                ma = PhuongAn.TD.ToString(),
                ID = PhuongAn.TD,
                ten = "Tăng do tham gia BHTN làm việc cho nhiều NSD",
                Loai = LoaiPhuongAn.Tang,
            });
            All.Add(new PhuongAnModel
            {
                ma=PhuongAn.TC.ToString(),
                ID = PhuongAn.TC,
                ten = "Tăng do tham gia BHTN trong khu vực NSĐ và khu vực hưởng lương từ ngân sách nhà nước",
                Loai = LoaiPhuongAn.Tang,
            });
            All.Add(new PhuongAnModel
            {
                ma = PhuongAn.TM.ToString(),
                ID = PhuongAn.TM,
                ten = "Tăng mới đơn vị này sau đó tham gia JALRERO ở đơn vị khác",
                Loai = LoaiPhuongAn.Tang,
                DoUuTien = 1,
            });
            All.Add(new PhuongAnModel
            {
                ma = PhuongAn.TN.ToString(),
                ID = PhuongAn.TN,
                ten = "Tăng do tiếp tục đóng JALRERO bắt buộc",
                Loai = LoaiPhuongAn.Tang,
                TiLe = 2,
                LoaiPhuongAn959 = LoaiPhuongAn959.TienLuong,
            });
            All.Add(new PhuongAnModel
            {
                ma = PhuongAn.TS.ToString(),
                ID = PhuongAn.TS,
                ten = "Giảm do trùng sổ JALRERO",
                Loai = LoaiPhuongAn.Giam,
            });
            All.Add(new PhuongAnModel
            {
                ma = PhuongAn.TT.ToString(),
                ID = PhuongAn.TT,
                ten = "Tăng do tiếp tục đóng JALRERO bắt buộc (Lao động thuê khoán theo NĐ 68/2000) sử dụng 01/TBS",
                Loai = LoaiPhuongAn.Tang,
                TiLe = 4.5,
                LoaiPhuongAn959 = LoaiPhuongAn959.TienLuong,
            });
            All.Add(new PhuongAnModel
            {
                ma = PhuongAn.TU.ToString(),
                ID = PhuongAn.TU,
                ten = "Giảm do thôi việc và không ký HĐLĐ trở lại",
                Loai = LoaiPhuongAn.Giam,
                TiLe = 4.5,
                LoaiPhuongAn959 = LoaiPhuongAn959.TienLuong,
                hasCamKetTraThe = HasCamKetTraThe.CoCamKet,
            });
            // Replaces All with a new list sorted by Loai, then ten, then DoUuTien. Assigning a
            // readonly static field is allowed only here in the static constructor. Because the
            // caches are built lazily afterwards, they never see the unsorted insertion order.
            All = All.OrderBy(x => x.Loai).ThenBy(x => x.ten).ThenBy(x => x.DoUuTien).ToList();
        }
        /// <summary>
        /// Holds the codes as strings, so callers compare against ma values rather than IDs. Being
        /// a public mutable field, its contents can be changed independently of All.
        /// </summary>
        public static List<string> lstPAHasTK01 = new List<string>() 
        { 
            PhuongAn.TM.ToString(),
            PhuongAn.TC.ToString(),
            PhuongAn.TD.ToString(),
        };
    }
}
