/*
 * Stores five values for one record as virtual properties and derives from tkBase: four strings
 * and one int. The int is held on its own and is never computed from the two string period values.
 * The type is marked serializable, so its private fields make up its serialized form.
 */
using System;

namespace JALRERO.Core.Domain
{
    [Serializable]
    public class tkDKBHYTLT : tkBase
    {
        #region Constructors

        /// <summary>
        /// Leaves the strings null and so_thang_lien_tuc at 0 until they are assigned.
        /// </summary>
        public tkDKBHYTLT()
        {
        }
        #endregion

        #region Fields

        private string _ho_ten;        
        private string _so_so_jalrero;
        /// <summary>
        /// Kept as text, so no month format is enforced.
        /// </summary>
        private string _tu_thang;
        private string _den_thang;
        /// <summary>
        /// Not derived from _tu_thang and _den_thang. Setting those two does not update this count,
        /// so callers must keep them consistent.
        /// </summary>
        private int _so_thang_lien_tuc;

        #endregion

        #region Properites
        public virtual string ho_ten
        {
            get
            {
                return _ho_ten;
            }

            set
            {
                _ho_ten = value;
            }
        }

        public virtual string so_so_jalrero
        {
            get
            {
                return _so_so_jalrero;
            }

            set
            {
                _so_so_jalrero = value;
            }
        }

        public virtual string tu_thang
        {
            get
            {
                return _tu_thang;
            }

            set
            {
                _tu_thang = value;
            }
        }

        public virtual string den_thang
        {
            get
            {
                return _den_thang;
            }

            set
            {
                _den_thang = value;
            }
        }

        public virtual int so_thang_lien_tuc
        {
            get
            {
                return _so_thang_lien_tuc;
            }

            set
            {
                _so_thang_lien_tuc = value;
            }
        }
        #endregion
    }
}
