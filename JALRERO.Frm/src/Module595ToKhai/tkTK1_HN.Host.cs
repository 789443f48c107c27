/*
 * Builds the TK1-TS form for the batch host. It puts one TK1TS_Model_595_Service in both model and
 * the inherited _model, and resolves the province, district and commune services from the IoC
 * container. It sets UgDanhSach to the designer's grid before calling LoadEvenGrid.
 */
namespace JALRERO.Frm.Module595ToKhai
{
    /// <summary>The constructor the batch host calls (no piece holds one).</summary>
    public partial class tkTK1_HN : UcBase595
    {
        public tkTK1_HN(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai)
            : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
            InitializeComponent();
            model = new JALRERO.Interfaces595.Model.TK1TS_Model_595_Service(dotKeKhai);
            _model = model;
            _dmTinhService = FX.Core.IoC.Resolve<JALRERO.Interfaces595.IdmTinhService>();
            _dmHuyenService = FX.Core.IoC.Resolve<JALRERO.Interfaces595.IdmHuyenService>();
            _dmXaService = FX.Core.IoC.Resolve<JALRERO.Interfaces595.IdmXaService>();
            // UgDanhSach must be set before LoadEvenGrid runs, the same order tkD03 uses.
            UgDanhSach = ugDanhSach;
            LoadEvenGrid();
        }
    }
}
