namespace JALRERO.SignOffline.Utils
{
    public static partial class UIGridColumn
    {
        /// <summary>Cột số tiền: số nguyên tối đa 15 chữ số.</summary>
        public static void FormatTien(this Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn)
        {
            ultraGridColumn.FormatTienHeSo(doDaiTuNhien: 15, doDaiThapPhan: 0);
        }

        /// <summary>Cột tỷ lệ phần trăm: không quá 100.</summary>
        public static void FormatPhanTram(this Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn, int doDaiTuNhien = 3, int doDaiThapPhan = 0)
        {
            ultraGridColumn.FormatTienHeSo(doDaiTuNhien: doDaiTuNhien, doDaiThapPhan: doDaiThapPhan, maxValue: 100);
        }
    }
}
