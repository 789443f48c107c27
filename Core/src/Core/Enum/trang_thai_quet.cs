/*
 * Holds two compile-time string constants: TiepTuc is Y and DungQuet is N.
 */
using Core.Utils;
using Newtonsoft.Json;
using System;

namespace Core.Enum
{
    public class trang_thai_quet
    {
        public const string TiepTuc = "Y";
        public const string DungQuet = "N";
    }
}
