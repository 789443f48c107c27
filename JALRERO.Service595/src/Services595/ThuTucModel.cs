/*
 * Loads lists of ThuTuc and ToKhai models from JSON files through
 * System.JsonUtils.GetFileListObjectJson, with both virtual methods following the same guarded
 * pattern.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Web.Script.Serialization;
using System.Web.UI;

namespace JALRERO.Services595
{
    public class ThuTucModel
    {
        public virtual List<JALRERO.Core595.Model.ThuTuc> LayDanhSachThuTuc(string path)
        {
            List<JALRERO.Core595.Model.ThuTuc> lstThuTuc = new List<JALRERO.Core595.Model.ThuTuc>();
            // For a path that does not exist the reader is never called and the freshly created
            // empty list is returned instead.
            if (File.Exists(path))
                lstThuTuc = System.JsonUtils.GetFileListObjectJson<Core595.Model.ThuTuc>(path);

            return lstThuTuc;
        }

        public virtual List<JALRERO.Core595.Model.ToKhai> LayDanhSachToKhai(string path)
        {
            List<JALRERO.Core595.Model.ToKhai> lstToKhai = new List<JALRERO.Core595.Model.ToKhai>();
            if (File.Exists(path))
                lstToKhai = System.JsonUtils.GetFileListObjectJson<Core595.Model.ToKhai>(path);

            return lstToKhai;
        }

    }
}
