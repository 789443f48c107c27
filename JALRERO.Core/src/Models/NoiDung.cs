/*
 * A serializable plain object holding forty independent string slots, CT01 to CT40, with no logic.
 * Callers read and write each slot only through its own numbered property.
 */
using System;

namespace JALRERO.Core.Models
{
    /// <summary>
    /// Runtime binary serialization copies the auto-property backing fields and throws
    /// SerializationException without this attribute.
    /// </summary>
    [Serializable]
    public class NoiDung
    {
        #region Properties

        /// <summary>
        /// Slot names use two-digit numbering; every slot starts null, and nothing checks length or
        /// format.
        /// </summary>
        public string CT01 { get; set; }
        public string CT02 { get; set; }
        public string CT03 { get; set; }
        public string CT04 { get; set; }
        public string CT05 { get; set; }
        public string CT06 { get; set; }
        public string CT07 { get; set; }
        public string CT08 { get; set; }

        public string CT09 { get; set; }
        public string CT10 { get; set; }
        public string CT11 { get; set; }
        public string CT12 { get; set; }
        public string CT13 { get; set; }
        public string CT14 { get; set; }
        public string CT15 { get; set; }
        public string CT16 { get; set; }
        public string CT17 { get; set; }
        public string CT18 { get; set; }
        public string CT19 { get; set; }
        public string CT20 { get; set; }
        public string CT21 { get; set; }
        public string CT22 { get; set; }
        public string CT23 { get; set; }
        public string CT24 { get; set; }
        public string CT25 { get; set; }
        public string CT26 { get; set; }
        public string CT27 { get; set; }
        public string CT28 { get; set; }
        public string CT29 { get; set; }
        public string CT30 { get; set; }
        public string CT31 { get; set; }
        public string CT32 { get; set; }
        public string CT33 { get; set; }
        public string CT34 { get; set; }
        public string CT35 { get; set; }
        public string CT36 { get; set; }
        public string CT37 { get; set; }
        public string CT38 { get; set; }
        public string CT39 { get; set; }
        /// <summary>
        /// There is no indexer or collection, so a forty-first slot needs a new property.
        /// </summary>
        public string CT40 { get; set; }
        #endregion
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; it leaves all forty slots
        /// null.
        /// </summary>
        public NoiDung()
        {
        }
    }
}
