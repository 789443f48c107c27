/*
 * Holds one record's values in memory as a serializable subclass of tkBase: a string don_so, three
 * nullable integers thang, nam and ngay, and five string slots add_info_1 to add_info_5. Each
 * property reads and writes only its own private field, with no checks or conversion, so a value,
 * null included, comes back exactly as stored. The properties are virtual, so derived types can
 * override any of them.
 */
using JALRERO.Core;

using System;

namespace JALRERO.Core.Domain 
{
    [Serializable]
    public class tkD07TS_Info : tkBase
    {
        private string _donSo;
        /// <summary>
        /// Being nullable, these stay null until set instead of defaulting to zero, and nothing
        /// here checks their range or that they agree with each other.
        /// </summary>
        private int? _thang;
        private int? _nam;
        private int? _ngay;
        /// <summary>
        /// These five fields are independent and are given no meaning in this class.
        /// </summary>
        private string _addInfo1;
        private string _addInfo2;
        private string _addInfo3;
        private string _addInfo4;
        private string _addInfo5;

        #region Properties

        public virtual string don_so
        {
            get
            {
                return _donSo;
            }
            set
            {
                _donSo = value;
            }
        }

        public virtual int? thang
        {
            get
            {
                return _thang;
            }
            set
            {
                _thang = value;
            }
        }

        public virtual int? nam
        {
            get
            {
                return _nam;
            }
            set
            {
                _nam = value;
            }
        }

        public virtual int? ngay
        {
            get
            {
                return _ngay;
            }
            set
            {
                _ngay = value;
            }
        }

        public virtual string add_info_1
        {
            get
            {
                return _addInfo1;
            }
            set
            {
                _addInfo1 = value;
            }
        }


        public virtual string add_info_2
        {
            get
            {
                return _addInfo2;
            }
            set
            {
                _addInfo2 = value;
            }
        }  
      

        public virtual string add_info_3
        {
            get
            {
                return _addInfo3;
            }
            set
            {
                _addInfo3 = value;
            }
        }
      

        public virtual string add_info_4
        {
            get
            {
                return _addInfo4;
            }
            set
            {
                _addInfo4 = value;
            }
        }
      

        public virtual string add_info_5
        {
            get
            {
                return _addInfo5;
            }
            set
            {
                _addInfo5 = value;
            }
        }
      

        #endregion

        /// <summary>
        /// A new instance starts with every field null.
        /// </summary>
        public tkD07TS_Info()
        {
        }
    }
}
