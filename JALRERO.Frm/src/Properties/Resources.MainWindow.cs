using System.Drawing;

namespace JALRERO.Frm.Properties
{
    /// <summary>
    /// Resources of the main window and the welcome screen. The first commit ships no .resx: images are blank
    /// placeholders of the size their names give, texts are written out plainly.
    /// </summary>
    internal partial class Resources
    {
        internal static string dang_tai_du_lieu => "Đang tải dữ liệu...";

        internal static string LoiLayCauHinhHienThongBao => "Lỗi lấy cấu hình hiển thị thông báo!";

        internal static Bitmap financial_report_28 => new Bitmap(28, 28);

        internal static Bitmap bookstore_32 => new Bitmap(32, 32);

        internal static Bitmap Add_Database_32 => new Bitmap(32, 32);

        internal static Bitmap Customers_32 => new Bitmap(32, 32);

        internal static Bitmap E2YtAueprY() => new Bitmap(32, 32);

        internal static Bitmap jdxtTEuBvh() => new Bitmap(32, 32);

        internal static Bitmap cDStgdb43N() => new Bitmap(32, 32);

        internal static Bitmap zvctIKxn4S() => new Bitmap(32, 32);

        internal static Bitmap egHtzkGthR() => new Bitmap(32, 32);

        internal static Bitmap TlRawMFekJ() => new Bitmap(32, 32);

        internal static Bitmap HJ3aKJld0S() => new Bitmap(32, 32);

        internal static Bitmap v4EaRVdMFi() => new Bitmap(32, 32);

        internal static Bitmap cy8asmiSeN() => new Bitmap(32, 32);
    }
}
