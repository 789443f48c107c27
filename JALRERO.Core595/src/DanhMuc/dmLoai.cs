/*
 * Adds to dmBase a list of strings that starts null and, unlike the dmBase members, is not
 * virtual.
 */
using System.Collections.Generic;

namespace JALRERO.Core595.DanhMuc
{
    public class dmLoai : dmBase
    {
        private List<string> maPhuongAn;

        public List<string> ma_phuong_an
        {
            get
            {
                return maPhuongAn;
            }
            set
            {
                maPhuongAn = value;
            }
        }
    }
}
