// Stand-in for the Infragistics UltraWinGrid library (commercial, can't be had here): a column's mask modes.
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGridColumn
    {
        public MaskMode MaskClipMode { get; set; }
        public MaskMode MaskDataMode { get; set; }
        public MaskMode MaskDisplayMode { get; set; }
    }
}
