using System.IO.Compression;
using System.Windows.Forms;
using System.Web.Script.Serialization;

namespace AutoUpdateJALRERO
{
    public class FileNewest
    {
        /// <summary>
        /// đường dẫn thư mục dữ liệu cũ 
        /// </summary>
        public string AbsolutePath
        {
            get;
            set;
        }

        /// <summary>
        /// đường dẫn thư mục dữ liệu mới
        /// </summary>
        public string TemplatePath
        {
            get;
            set;
        }
    }
}
