/*
 * Reads a JSON list of QuyTrinhConfig from a file and returns one of two filtered subsets as a
 * dictionary keyed by maHoSo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using System.IO;

namespace JALRERO.Utils
{
    public class QuyTrinhUtil
    {
        public static Dictionary<string, QuyTrinhConfig> LayPhanTachQuyTrinhFromFile(string path, bool getHN)
        {
            // A missing file gives an empty dictionary, not an exception.
            if (!File.Exists(path)) return new Dictionary<string, QuyTrinhConfig>();
            Dictionary<string, QuyTrinhConfig> retVal = new Dictionary<string, QuyTrinhConfig>();
            // Entries with an empty or "b" loai form this set; a repeated maHoSo makes
            // ToDictionary throw.
            if (!getHN)
                retVal = JsonUtils.DeserializeFromFile<List<QuyTrinhConfig>>(path).Where(c => string.IsNullOrEmpty(c.loai) || c.loai == "b").ToDictionary(x => x.maHoSo);
            else
                retVal = JsonUtils.DeserializeFromFile<List<QuyTrinhConfig>>(path).Where(c => !string.IsNullOrEmpty(c.loai) && c.loai == "hn").ToDictionary(x => x.maHoSo);
            return retVal;
        }
   }
}
