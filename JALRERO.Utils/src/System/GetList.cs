/*
 * Reads column settings from a JSON file into a dictionary keyed by KeyCot, or returns an empty
 * dictionary if the file does not exist. Columns are sorted by ViTriCot, unset positions are
 * numbered, and each column is marked in use.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
namespace System
{
    public static class GetList
    {
        public static Dictionary<string, CauHinhCotGrid> LoadCauHinhGrid(this string path)
        {
            var colSetting = new Dictionary<string, CauHinhCotGrid>();
            if (File.Exists(path))
            {
                var dsCot = JsonUtils.GetFileListObjectJson<CauHinhCotGrid>(path).OrderBy(x => x.ViTriCot).ToList();
                int ViTriCot = 0;
                foreach (var cot in dsCot)
                {
                    // Sorting puts -1 entries first, so they are numbered from 0 before any
                    // explicit position is seen: [-1,-1,2,5] becomes 0,1,2,5.
                    if (cot.ViTriCot != -1)
                        ViTriCot = cot.ViTriCot;
                    if (cot.ViTriCot == -1)
                        cot.ViTriCot = ViTriCot++;
                    // Cho het default la dang dung
                    cot.DangDung = true;
                    // For a duplicate KeyCot, the first column in sorted order is kept.
                    if (!colSetting.ContainsKey(cot.KeyCot))
                        colSetting.Add(cot.KeyCot, cot);
                }
            }
            return colSetting;
        }
    }
}
