using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Frm.Utils;
using JALRERO.Mapping595;
using JALRERO.Service595.Model;
using FX.Core;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm.ModuleKetXuat
{
    public partial class KetXuat595 : UserControl
    {
        public List<ThuTuc> GetDanhSachThuTuc()
        {
            UIGrid.RefreshData(ugThuTuc, false);
            return m_dmBindingSource.DataSource != null ?
                    ((List<ThuTuc>)m_dmBindingSource.DataSource).Where(t => t.chon == true).ToList()
                    : new List<ThuTuc>();
        }

        void KhoaNutHienThi(int type)
        {
            ultraButton4.Visible = type != 0;
#if KETXUAT595_NUT_KHAC // N92M9Q1bnn, bUSMpE9JWj and states 2-4 belong to the review screens (.3, .4): those buttons exist nowhere
            N92M9Q1bnn.Visible = false;
#endif

            switch (type)
            {
                // hide all
                case 0:
                    ultraButton1.Visible = false;
#if KETXUAT595_NUT_KHAC
                    bUSMpE9JWj.Visible = false;
#endif
                    break;

                case 1:
                    ultraButton1.Visible = true;
                    break;

#if KETXUAT595_NUT_KHAC
                case 2:
                    bUSMpE9JWj.Visible = true;
                    ultraButton1.Visible = false;
                    break;

                case 3:
                    N92M9Q1bnn.Visible = true;
                    ultraButton1.Visible = true;
                    bUSMpE9JWj.Visible = false;
                    break;

                case 4:
                    ultraButton1.Visible = true;
                    bUSMpE9JWj.Visible = false;
                    break;
#endif
            }

        }
    }
}
