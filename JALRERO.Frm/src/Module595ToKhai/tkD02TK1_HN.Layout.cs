namespace JALRERO.Frm.Module595ToKhai
{
    /// <summary>
    /// What the Hà Nội D02-TS form with TK1-TS (procedures D02_TK1_TS_HN, and MS1_HN through tkTK1_MS1) uses and no piece
    /// holds: its own components and the path of its Excel templates.
    /// </summary>
    public partial class tkD02TK1_HN
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "tkD02TK1_HN";
        }

        /// <summary>The Excel templates the form imports from, under the program's Template folder.</summary>
        private static class Templates
        {
            public const string DanhSach3 = @"\Template\{0}.xlsx";
        }
    }
}
