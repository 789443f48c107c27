/*
 * Extends the LaoDong domain type with three overridable values: a Guid identifier, a boolean flag
 * and a string. The constructor does nothing, so the flag starts false, the string starts empty
 * and the Guid starts as Guid.Empty.
 */
using System;

namespace JALRERO.Core595.Base
{
    [Serializable]
    public class D02TS_LaoDong_595Base : Domain.D02_TS.LaoDong
    {

        #region Contructor

        public D02TS_LaoDong_595Base()
        {
        }

        #endregion

        #region Fields
        private Guid _Id_LaoDong_595;
        private bool _TraThe = false;
        private string _SoTheDRAROLOR = "";
        #endregion

        #region Properties

        /// <summary>
        /// Stays Guid.Empty until a caller assigns it, because neither the field nor the
        /// constructor sets a value.
        /// </summary>
        public virtual Guid ID_LaoDong_595
        {
            get { return _Id_LaoDong_595; }
            set { _Id_LaoDong_595 = value; }
        }

        public virtual bool TraThe
        {
            get { return _TraThe; }
            set { _TraThe = value; }
        }

        public virtual string SoTheDRAROLOR
        {
            get { return _SoTheDRAROLOR; }
            set { _SoTheDRAROLOR = value; }
        }
        #endregion
    }
}
