/*
 * Mutable data holder with one string, one int and one double property.
 */
using System;
namespace JALRERO.Enum
{
    public class C70aType
    {
        public string ten { get; set; }
        public int ma { get; set; }
        public double bac { get; set; }
    }
}
