using System;

namespace JALRERO.Core595.Base
{
    /// <summary>
    /// C70aHD
    /// </summary>
    public interface IC70aHD_ID
    {
        /// <summary>
        /// ID C70aHD
        /// </summary>
        Guid ID_C70a_595 { get; set; }
    }
}
