/*
 * Holds header-level values as a serializable set of pass-through properties over private fields,
 * with tkBase as its base type. No property checks or converts its value, so everything is stored
 * exactly as assigned, including null.
 */
using System;

namespace JALRERO.Core.Domain
{
    [Serializable]
    public class tkDK05_Info : tkBase
    {
        public virtual string so
        {
            get { return _so; }
            set { _so = value; }
        }

        /// <summary>
        /// thang and nam are nullable ints, so null means not set; nothing limits thang to 1 to 12
        /// or nam to any range.
        /// </summary>
        public virtual int? thang
        {
            get { return _thang; }
            set { _thang = value; }
        }

        public virtual int? nam
        {
            get { return _nam; }
            set { _nam = value; }
        }

        public virtual string doi_tuong_tham_gia
        {
            get { return _doi_tuong_tham_gia; }
            set { _doi_tuong_tham_gia = value; }
        }

        /// <summary>
        /// luong_co_so is a string, so it is never parsed as a number here and any text is
        /// accepted.
        /// </summary>
        public virtual string luong_co_so
        {
            get { return _luong_co_so; }
            set { _luong_co_so = value; }
        }

        public virtual string tinh_thanhpho
        {
            get { return _tinh_thanhpho; }
            set { _tinh_thanhpho = value; }
        }

        public virtual string quan_huyen
        {
            get { return _quan_huyen; }
            set { _quan_huyen = value; }
        }

        public virtual string xa_phuong
        {
            get { return _xa_phuong; }
            set { _xa_phuong = value; }
        }

        public virtual string nguoi_lap_bieu
        {
            get { return _nguoi_lap_bieu; }
            set { _nguoi_lap_bieu = value; }
        }

        public virtual string thay_mat_don_vi
        {
            get { return _thay_mat_don_vi; }
            set { _thay_mat_don_vi = value; }
        }

        /// <summary>
        /// Backing fields start as null until their properties are set.
        /// </summary>
        private string _so;
        private int? _thang;
        private int? _nam;
        private string _doi_tuong_tham_gia;
        private string _luong_co_so;
        private string _tinh_thanhpho;
        private string _quan_huyen;
        private string _xa_phuong;
        private string _nguoi_lap_bieu;
        private string _thay_mat_don_vi;
    }
}
