/*
 * Describes one declaration screen: its names, code, templates, group, validation skip and
 * visibility, with a UIChucNang instance holding which action controls it shows.
 */
namespace JALRERO.Core595.Model
{
    public class UCcontrolToKhai
    {
        private bool? _visable;

        public string NameUC { get; set; }
        public string TenToKhai { get; set; }
        public string MaToKhai { get; set; }
        public UIChucNang Active { get; set; }
        public string FileMau { get; set; }
        public string FileMau_2007 { get; set; }
        public bool ValidateIgnore { get; set; }
        public bool Visable
        {
            // An unset backing field reads as true, so a screen is visible unless Visable is
            // explicitly set to false.
            get { return _visable ?? true; }
            set { _visable = value; }
        }
        public string InGroup { get; set; }
        /// <summary>Report and conversion templates the screen saves for the user.</summary>
        public string TenFileBaoCao { get; set; }
        public string TenFileChuyenMau { get; set; }
    }
    /// <summary>
    /// Each flag is one button or link on the screen; any flag left unset defaults to false.
    /// </summary>
    public class UIChucNang
    {
        public bool lbInsert { get; set; }
        public bool lbXoadong { get; set; }
        public bool lbfilemau { get; set; }
        public bool btnSaoChep { get; set; }
        public bool btnXoa { get; set; }
        public bool btnNapDuLieu { get; set; }
        public bool btnLamMoi { get; set; }
        public bool linkXuatExcel { get; set; }
    }
}
