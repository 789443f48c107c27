/*
 * Holds one record's fields as plain, settable properties with no logic of its own: a caller
 * builds it with the empty constructor, then sets and reads each value directly. Every member is
 * virtual and marked NoInlining, so a subclass can override any accessor, and the JIT keeps each
 * get and set as a real call rather than inlining it.
 */
namespace ImportC12.Core.Domain
{
    using System;
    using System.Runtime.CompilerServices;

    public class FileC12
    {
        /// <summary>
        /// The constructor sets nothing, so until assigned every string property reads null, every
        /// int property reads 0, and amnd_date reads DateTime.MinValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileC12()
        {
        }

        #region Getters/Setters

        /// <summary>
        /// No setter checks its input: null, empty or duplicate values are all stored as given, so
        /// any rules about ID or the other fields must be enforced by callers.
        /// </summary>
        public virtual string ID { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// DateTime is a value type and cannot be null, so an unset amnd_date reads as
        /// DateTime.MinValue; code reading it must treat that value as "not set".
        /// </summary>
        public virtual DateTime amnd_date { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public virtual string amnd_state { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public virtual string amnd_officer { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public virtual string amnd_prev { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public virtual int amnd_type { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public virtual string ten_dang_nhap { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public virtual string ma_tinh { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public virtual string ma_huyen { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public virtual string ma_don_vi { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public virtual string dia_chi_server_file_nop { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public virtual string thu_muc_goc_luu_file { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public virtual string thu_muc_file_nop { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public virtual string ten_file_ho_so { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public virtual string loai_file { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// file_size is held as text, so nothing ensures it parses as a number or is non-negative.
        /// </summary>
        public virtual string file_size { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public virtual string trang_thai { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public virtual string ma_loi { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// thang_nap and nam_nap are plain ints with no range check; any int, including 0 when
        /// unset, is accepted.
        /// </summary>
        public virtual int thang_nap { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public virtual int nam_nap { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        #endregion
    }
}
