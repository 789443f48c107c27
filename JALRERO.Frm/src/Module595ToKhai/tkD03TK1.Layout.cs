using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm.Module595ToKhai
{
    /// <summary>
    /// What the D03-TS form with TK1-TS (procedure D03_TK1_TS) uses and no piece holds: the constructor the batch host
    /// calls, the wiring of its grid events, and the names of its object type, participant kind and Excel templates.
    /// </summary>
    public partial class tkD03TK1
    {
        public tkD03TK1(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai) : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
            InitializeComponent();
            ((JALRERO.Interfaces595.Model.D03TS_Model_595_Service)_model).AllowSaveTK1 = true; // this form saves the rows' TK1-TS
            ugDanhSach.AfterCellUpdate += new CellEventHandler(ugDanhSach_AfterCellUpdate);
            ugDanhSach.ClickCell += new ClickCellEventHandler(ugDanhSach_ClickCell);
        }

        /// <summary>Object types of the form's header (dmLoaiDoiTuong codes).</summary>
        private static class LoaiDoiTuong
        {
            /// <summary>The household, represented by its head: a member without a household code needs a TK1-TS.</summary>
            public const string DAI_DIEN_PHAP_LUAT = LoaiDoiTuongHoGiaDinh;
        }

        /// <summary>Kind of participant of a TK1-TS member row (NguoiThamGia).</summary>
        private enum NgTG
        {
            /// <summary>The insured person himself.</summary>
            JALRERO_BB = 1
        }

        /// <summary>The Excel templates the form imports from, under the program's Template folder.</summary>
        private static class TemplateExcel
        {
            public const string TEMPLATE_FILE_NAME = @"\Template\{0}.xlsx";
            public const string D03 = "D03";
            public const string Ho_tro_1_Lao_dong = "Ho_tro_1_Lao_dong";
            public const string D20_TS_LD_DONG_JALRERO_BB = "D20_TS_LD_DONG_JALRERO_BB";
            public const string D20_TS_GH_JALRERO_BB = "D20_TS_GH_JALRERO_BB";
        }
    }
}
