/*
 * Defines the enums that classify declaration plans: a LoaiPhuongAn kind with explicit values 1 to
 * 7, a LoaiPhuongAn959 mode, a commitment flag, and PhuongAn codes whose Description attributes
 * carry Vietnamese text labels.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace JALRERO.Core
{
    public enum LoaiPhuongAn
    {
        Tang = 1,
        Giam = 2,
        DieuChinh = 3,
        GiaDinh = 4,
        TraThe = 5,
        TangGiam = 6,
        thatNghiep = 7
    }
    /// <summary>
    /// Members have no explicit values, so MacDinh is 0, LaoDong 1 and TienLuong 2, and a
    /// default-initialized field reads MacDinh.
    /// </summary>
    public enum LoaiPhuongAn959
    {
        MacDinh,
        LaoDong,
        TienLuong
    }  

    public enum HasCamKetTraThe
    {
        KhongCamKet = 0,
        CoCamKet = 1,
        /// <summary>
        /// Yes is an alias sharing the value 1 with CoCamKet, so turning 1 back into a name may
        /// give either one.
        /// </summary>
        Yes = CoCamKet
    }
    /// <summary>
    /// Values run from 1 to 22 with no zero member, so an unassigned PhuongAn field holds 0, which
    /// matches none of the names.
    /// </summary>
    public enum PhuongAn
    {
        [Description("Bổ sung tăng nguyên lương")]
        AD = 1,
        [Description("Truy đóng theo MLTT tại thời điểm")]
        AT = 2,
        [Description("Điều chinh chức danh")]
        CD = 3,
        [Description("Điều chỉnh lương")]
        DC = 4,
        [Description("Điều chinh tham gia thất nghiệp (MLTT thời điểm)")]
        DN = 5,
        [Description("Giảm do chuyển tỉnh")]
        GC = 6,
        [Description("Giảm do chuyển đơn vị")]
        GD = 7,
        [Description("Giảm hẳn")]
        GH = 8,
        [Description("Giảm tham gia thất nghiệp")]
        GN = 9,
        [Description("Nghỉ không lương")]
        KL = 10,
        [Description("Nghỉ do ốm đau")]
        OF = 11,
        [Description("Đi làm lại")]
        ON = 12,
        [Description("Bổ sung giảm nguyên lương")]
        SB = 13,
        [Description("Tăng do chuyển tỉnh")]
        TC = 14,
        [Description("Tăng do chuyển đơn vị")]
        TD = 15,
        [Description("Tăng mới")]
        TM = 16,
        [Description("Tăng tham gia thất nghiệp")]
        TN = 17,
        [Description("Thai sản")]
        TS = 18,
        [Description("Bổ sung tăng quỹ KCB")]
        TT = 19,
        [Description("Bổ sung giảm quỹ KCB")]
        TU = 20,
        /// <summary>
        /// These last two codes carry no Description attribute, so a lookup of that attribute finds
        /// nothing for them.
        /// </summary>
        GDGV_Cu = 21,
        B1 = 22
    }
}
