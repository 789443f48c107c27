/*
 * Exposes one compile-time string constant, Default, whose value is user00.
 */
using Core.Utils;
using Newtonsoft.Json;
using System;

namespace Core.Enum
{
    public class amnd_officer
    {
        public const string Default = "user00";
    }
}
