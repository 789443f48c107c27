/*
 * Declares a serializable subclass of NoiDung that adds no members.
 */
using System;
using System.Xml.Serialization;

namespace JALRERO.Core595.Domain.TK3_TS
{
    [Serializable]
    public class TK3TS_NoiDung_595 : NoiDung
    {
    }
}
