/*
 * Holds three string values as a plain serializable object; the empty constructor leaves each null
 * until set.
 */
using System;
using System.Xml.Serialization;

namespace JALRERO.Core.Models
{
    [Serializable]
    public class KyKeKhai
    {
        #region [ Constructor ]

        public KyKeKhai()
        {
        }
        #endregion

        #region [ Properties ]
        public string Dot { get; set; }
        public string ThangQuy { get; set; }
        public string Nam { get; set; }
        #endregion
    }
}
