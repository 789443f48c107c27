/*
 * Subtype of NoiDung that adds no members of its own.
 */
using System;

namespace JALRERO.Core595.Domain.D01_TS
{
    [Serializable]
    public class D01TS_NoiDung_595 : NoiDung
    {
    }
}
