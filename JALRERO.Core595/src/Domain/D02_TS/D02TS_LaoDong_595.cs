/*
 * Adds eight stored properties to D02TS_LaoDong_595Base, each a plain get and set over its own
 * backing field with no validation or side effects.
 */
using JALRERO.Core595.Base;
using System;
using System.Xml.Serialization;


namespace JALRERO.Core595.Domain.D02_TS
{
    [Serializable]
    public class D02TS_LaoDong_595 : D02TS_LaoDong_595Base
    {
        private string maToKhai;

        public virtual string MaToKhai
        {
            get { return maToKhai; }
            set { maToKhai = value; }
        }

        /// <summary>
        /// Does nothing beyond the base constructor, so every field declared here starts as null,
        /// or false for GhiChuTuDong.
        /// </summary>
        public D02TS_LaoDong_595()
            : base()
        {

        }

		/// <summary>
		/// Nullable so an amount that was never given stays null instead of reading as zero; the
		/// two allowances below are int?, so they hold whole numbers only.
		/// </summary>
		private double? tienLuongDK;

		public virtual double? TienLuong_DK
		{
			get { return tienLuongDK; }
			set { tienLuongDK = value; }
		}

		private double? phuCapCVDK;

		public virtual double? PhuCapCV_DK
		{
			get { return phuCapCVDK; }
			set { phuCapCVDK = value; }
		}

		private int? phuCapTNVKDK;

		public virtual int? PhuCapTNVK_DK
		{
			get { return phuCapTNVKDK; }
			set { phuCapTNVKDK = value; }
		}

		private int? phuCapTNNgheDK;

		public virtual int? PhuCapTNNghe_DK
		{
			get { return phuCapTNNgheDK; }
			set { phuCapTNNgheDK = value; }
		}

       private string noiLamViec;
        public virtual string NoiLamViec
        {
            get { return noiLamViec; }
            set { noiLamViec = value; }
        }


      


         private string soDienThoai;
        public virtual string SoDienThoai
        {
            get { return soDienThoai; }
            set { soDienThoai = value; }
        }


        
        /// <summary>
        /// A plain bool, so unlike the nullable fields it cannot record "not set" and starts as
        /// false.
        /// </summary>
        private bool ghiChuTuDong;

        public virtual bool GhiChuTuDong
        {
            get { return ghiChuTuDong; }
            set { ghiChuTuDong = value; }
        }


    }
}
