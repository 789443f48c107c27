/*
 * Plain data holder with settable index, file name, description and download text fields.
 */
using System;

namespace JALRERO.Frm.ModuleHeThong
{
    public class FileMissing
    {
        public int Index { get; set; }
        public string FileName { get; set; }
        public string Description { get; set; }
        public string Download { get; set; }

        /// <summary>
        /// Sets nothing, so Index starts at zero and every string property starts as null.
        /// </summary>
        public FileMissing()
        {
        }
    }
}
