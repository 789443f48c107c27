using System;
using System.Collections.Generic;
using System.IO;

namespace AutoUpdateJALRERO
{
    public class Version
    {
        /// <summary>
        /// vị trí phiên bản
        /// </summary>
        public int VersionIndex
        {
            get;
            set;
        }
        /// <summary>
        /// id version
        /// </summary>
        public double VersionId 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// danh sách file trong thư mục con
        /// </summary>
        public List<FileInfo> ListFile
        {
            get;
            set;
        }

        /// <summary>
        /// Đường dẫn thư mục cha
        /// </summary>
        public string ParentPath
        {
            get;
            set;
        }
    }
}
