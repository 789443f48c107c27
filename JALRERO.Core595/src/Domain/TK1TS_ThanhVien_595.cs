/*
 * Extends TK1TS_ThanhVien_595Base with three Guid properties and an IDServer string. Each property
 * passes straight through to its private field with no checks. Unset Guids read as Guid.Empty and
 * IDServer reads as null.
 */
using System;

namespace JALRERO.Core595.Domain
{
    [Serializable]
    public class TK1TS_ThanhVien_595 : TK1TS_ThanhVien_595Base
    {
        private Guid _ID_ThanhVien_In_DB;
        public virtual Guid ID_ThanhVien_In_DB
        {
            get { return _ID_ThanhVien_In_DB; }
            set { _ID_ThanhVien_In_DB = value; }
        }

        /// <summary>
        /// ID_LaoDong_Binding and ID_PhuLuc_Binding are separate from the base's ID_LaoDong_595 and
        /// ID_PhuLuc_595, so setting one pair leaves the other unchanged.
        /// </summary>
        private Guid _ID_LaoDong_Binding;
        public virtual Guid ID_LaoDong_Binding
        {
            get { return _ID_LaoDong_Binding; }
            set { _ID_LaoDong_Binding = value; }
        }

        private Guid _ID_PhuLuc_Binding;
        public virtual Guid ID_PhuLuc_Binding
        {
            get { return _ID_PhuLuc_Binding; }
            set { _ID_PhuLuc_Binding = value; }
        }

        private string _IDServer;
        public virtual string IDServer
        {
            get { return _IDServer; }
            set { _IDServer = value; }
        }
    }
}
