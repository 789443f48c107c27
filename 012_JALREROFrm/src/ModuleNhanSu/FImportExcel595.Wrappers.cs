using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using JALRERO.ListOfItems;
using JALRERO.Service595.Model;
using JALRERO.Utils;
using JALRERO.Services.CacheLayer;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Linq;
using JALRERO.Services;


namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class FImportExcel595 : FGiaoDienMau
    {
        private int CheckHD(object obj)
        {
            if (!iLjqCgfL81)
            {
                hb closure = new hb();
                closure.apt = this;
                closure.ns = obj as nsLaoDong;
                if (closure.ns == null)
                {
                    return 7;
                }
                eWu1xyKkkOGOsKyTGOXx(this, new Action(closure.apu));
            }
            if (!hVqqWgCvKA)
            {
                return 7;
            }
            return 6;
        }

        private void goi_kiem_tra(object obj)
        {
            wqFFxjKBuFjCVMY7b3W3(ErBqyr0o94, obj);
        }
        internal static bool CvoF7IK7QCoS5fffgXh5()
        {
            return true;
        }
        internal static bool KOlfLFK7YJF5CgbaCG0G()
        {
            return false;
        }
        internal static void gV5SQXK7vtbjmjNRu6nh()
        {
            RmIkcajMnhGdLUcbCl.c3f0K5m9nlmekmncJf.JgQvfLhzFl16F();
        }
        internal static void ieBGkFK7x35lSrv7T3tK(object a, DialogResult b)
        {
            ((Form)a).DialogResult = b;
        }
        internal static void PauMOVK7U6eKwUG3bhVM(object a, object b)
        {
            ((UltraGrid)a).InitializeLayout += (InitializeLayoutEventHandler)b;
        }

        internal static void w65VS6K7ajVX13VrCKFH(object a, object b)
        {
            ((UltraGrid)a).Error += (ErrorEventHandler)b;
        }
        internal static void RaaflWK7ZK2dVBZQRyMe(object a, object b)
        {
            ((UltraGrid)a).CellDataError += (CellDataErrorEventHandler)b;
        }
        internal static void bgm7yYK70kJJbZBOFF5S(object a, bool b)
        {
            ((Control)a).Enabled = b;
        }
        internal static ErrorType hPIGdvK73obu3JWP6prg(object a)
        {
            return ((ErrorEventArgs)a).ErrorType;
        }
        internal static object lKFskNK7gm8HoGGLJjOg(object a)
        {
            return ((ErrorEventArgs)a).MultiCellOperationErrorInfo;
        }
        internal static object HOlMpRK7qldPnEqXwR9p(object a)
        {
            return ((MultiCellOperationErrorInfo)a).ErrorCell;
        }
        internal static void hhUXrfK7NSUaR8qYY4fW(object a, bool b)
        {
            ((System.ComponentModel.CancelEventArgs)a).Cancel = b;
        }
        internal static object dvVPPwK7CHNADUW9JYQR(object a)
        {
            return ((UltraGrid)a).Selected;
        }
        internal static object qqt1IMK7d7B9Mbq2Cy7w(object a)
        {
            return ((Selected)a).Cells;
        }
        internal static int sSCn9NK7J2bHIXEjLUQr(object a)
        {
            return ((SparseCollectionBase)a).Count;
        }
        internal static object mqFhlyK7cQKTf9dNWFrf(object a)
        {
            return ((UltraGridCell)a).Row;
        }
        internal static int hf7fXQK7tvVQED6yUUvl(object a)
        {
            return ((UltraGridRow)a).Index;
        }
        internal static object rmC0YEK77GH04TTXUHMq(object a, int b)
        {
            return ((SelectedCellsCollection)a)[b];
        }
        internal static object wOecfdK7SJsbl4Yx2dSV(int a)
        {
            return fIqLGD229lSjJ5WdNe.vOwRpbgfrkMmQd3Bpr.dXPwtrP7IZq(a);
        }
        internal static void PmeyHTK7PQGGl3MHTQ27(object a, object b)
        {
            ((ErrorEventArgs)a).ErrorText = (string)b;
        }
        internal static object Nkgxp7K7kZ8BgWyklbYt(object a)
        {
            return ((ErrorEventArgs)a).ErrorText;
        }
        internal static void y6sD5uK7BAs3neT3YQrs(object a, bool b)
        {
            ((CellDataErrorEventArgs)a).RaiseErrorEvent = b;
        }
        internal static void U9W0STK7yJQtxIbVxynE(object a, bool b)
        {
            ((CellDataErrorEventArgs)a).StayInEditMode = b;
        }
        internal static object ADOEQBK7Gm4u8rZa5R4Z(object a)
        {
            return ((InitializeLayoutEventArgs)a).Layout;
        }
        internal static object Rq10FiK7fCIIqn5AHpZO(object a)
        {
            return ((UltraGridLayout)a).Bands;
        }
        internal static object vWkZwNK7uLmr9WjX4t8O(object a, int b)
        {
            return ((BandsCollection)a)[b];
        }
        internal static object B9v5QiK7FAKB8IWAiLSF(object a)
        {
            return ((UltraGridBand)a).Columns;
        }
        internal static object cri3W2K7wceGk0AfHMII(object a)
        {
            return ((ColumnsCollection)a).GetEnumerator();
        }
        internal static object UNSYAbK7AUA7onV9Dhas(object a)
        {
            return ((ColumnEnumerator)a).Current;
        }
        internal static void rvXEEWK7njv9RNp8Vl6e(object a, bool b)
        {
            ((UltraGridColumn)a).Hidden = b;
        }
        internal static object U11vH9K7LGERstkwxBCy(object a)
        {
            return ((UltraGridColumn)a).Header;
        }
        internal static object mIaV71K7Wj0iTNdUTFga(object a)
        {
            return ((MappingItem595)a).title;
        }
        internal static void h6sc7MK7TlCDEireGAlf(object a, object b)
        {
            ((HeaderBase)a).Caption = (string)b;
        }

        internal static bool mgE4mUK7py419EHXgTLu(object a)
        {
            return ((DisposableObjectEnumeratorBase)a).MoveNext();
        }
        internal static void g5vQ5jK7hWaPgx1NlAKl(object a)
        {
            ((IDisposable)a).Dispose();
        }
        internal static object zwvVHNK7s9KMdRJc20mJ(object a)
        {
            return ((MappingItem)a).title;
        }
        internal static void Hve8ThK7OUDULTqTFE0M(object a)
        {
            ((Form)a).Close();
        }
        internal static void XF7lr5K7M9SqRUw5spk7(object a)
        {
            ((Thread)a).Start();
        }
        internal static DialogResult CGY8LGK71i8QcdNcqVD0(object a, object b)
        {
            return ((Form)a).ShowDialog((IWin32Window)b);
        }
        internal static void Gx08ETK78QmevZ0LGJkb(object a)
        {
            ((Thread)a).Join();
        }
        internal static object Ik1d7JK75LT2sDnSCJ3E(object a, LogFileType b, object c)
        {
            return LogFile.LogExceptionToFile((Exception)a, b, (string)c);
        }
        internal static int b69vKWK7jCg0yqeDmQcT(object a)
        {
            return ((Dictionary<nsLaoDong, nsQuaTrinhDong595>)a).Count;
        }
        internal static bool HRPhRdK72qcUFFxQbHMc(object a)
        {
            return ((RadioButton)a).Checked;
        }
        internal static void jvTYDOK7bFHJHKb1QJqv(object a, bool b)
        {
            ((Form)a).ShowInTaskbar = b;
        }
        internal static object oQMQnUK7DeR304qlTyPx(object a)
        {
            return ((FPhongBanSelect)a).PhongBanID;
        }
        internal static void rJ3FuEK7R6yvwElIU5tM(object a)
        {
            ((UltraGridBase)a).UpdateData();
        }
        internal static object w9ifJ8K79Q00P1AHBTPX(object a, object b, object c)
        {
            return string.Concat(a, b, c);
        }
        internal static object tJSEXqK7VVK3XG9MbtXb(object a, object b)
        {
            return string.Concat((string)a, (string)b);
        }
        internal static object RLHUx8K7iS0fW1orU6HH(object a)
        {
            return string.Concat((object[])a);
        }
        internal static int zGeQttK7rxaeVCAyeL8R(object a)
        {
            return ((Dictionary<JALRERO.Core.Domain.nsNhanSu, JALRERO.Core.Domain.nsQuaTrinhDong>)a).Count;
        }
        internal static void UITCh3K7E3PdRJNhXocr(object a, object b)
        {
            ((Thread)a).Start(b);
        }
        internal static object u8nN38K76Xo5TOKoJBqJ(object a)
        {
            return ((JALRERO.Core.Domain.nsNhanSu)a).ho_ten;
        }
        internal static bool CF42cvK7HZegAafcE8QK(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }
        internal static object T0NuJjK7ohYgD5knJq0t(object a)
        {
            return ((JALRERO.Core.Domain.nsNhanSu)a).ho;
        }
        internal static object zvDmS5K7IQ0YspyZ361K(object a)
        {
            return ((JALRERO.Core.Domain.nsNhanSu)a).ten;
        }
        internal static object hf1TwoK7zmCYUTsWcjaK(object a, object b, object c)
        {
            return string.Concat((string)a, (string)b, (string)c);
        }
        internal static void MewNibKSXIF9Ae69PmJO(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).ho_ten = (string)b;
        }
        internal static object HAYpCRKS4NplsOSvqFpq(object a)
        {
            return ((JALRERO.Core.Domain.nsNhanSu)a).kcb_ma_benh_vien;
        }
        internal static object HBPZ3sKSKTx7Hi7SmU1K(object a, object b)
        {
            return ((string)a).Split((char[])b);
        }
        internal static void MqvxS3KSe6Zjdtgswfs4(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).kcb_ma_tinh_thanh = (string)b;
        }
        internal static void WLYMkKKSmA94VQoIjH7b(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).kcb_ma_benh_vien = (string)b;
        }
        internal static object tcvekCKSluik48BMPIAg(object a)
        {
            return ((JALRERO.Core.Domain.nsNhanSu)a).ngay_sinh;
        }
        internal static bool QfRXOYKSQfKSWTQddEgI(object a)
        {
            return StringUtil.IsNotNull((string)a);
        }
        internal static int lMUltVKSYZo1fPgKRkUT(object a)
        {
            return ((string)a).Length;
        }
        internal static object T5jPEdKSvPmTUc5RFaKq(DateTime a)
        {
            return StringUtil.ConvertDateToStringVN(a);
        }
        internal static void VVZBckKSx9xFyF9V1gBp(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).ngay_sinh = (string)b;
        }
        internal static object dK6fR3KSUBKnw6caUhLa(object a)
        {
            return ((JALRERO.Core.Domain.nsNhanSu)a).cmnd_ngay_cap;
        }
        internal static void iy0Ar0KSakK6ivw5sJaI(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).cmnd_ngay_cap = (string)b;
        }
        internal static object Bu0FwXKSZ9T5IOssOAjc(object a)
        {
            return ((JALRERO.Core.Domain.nsNhanSu)a).cmnd_ma_noi_cap;
        }
        internal static object rcQ2aVKS0tpxRecaf6FG(object a)
        {
            return ((string)a).Trim();
        }
        internal static object H6UOsCKS3jwC7oblmeGC(object a, bool b)
        {
            return TinhThanhCL.LayTheoTen((string)a, b);
        }
        internal static object MsHwwnKSgpCths5su4v8(object a)
        {
            return ((JALRERO.Core.Domain.dmBase)a).ma;
        }
        internal static void KwNcrVKSqyqAQeQDHfb9(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).cmnd_ma_noi_cap = (string)b;
        }
        internal static object DtBClSKSNADamVT9gTal(object a)
        {
            return ((JALRERO.Core.Domain.dmBase)a).ten;
        }
        internal static void iEUPjjKSCJNOpvxEKhWN(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).cmnd_ten_noi_cap = (string)b;
        }
        internal static object ptASXxKSdOLpcDsKIYKd(object a)
        {
            return ((JALRERO.Core.Domain.nsNhanSu)a).gioi_tinh_;
        }
        internal static void lXcYdOKSJMFidV76Jlol(object a, int b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).gioi_tinh = b;
        }
        internal static object EwM8xFKScA217enwotha(object a)
        {
            return ((JALRERO.Core.Domain.nsNhanSu)a).que_quan_chi_tiet;
        }
        internal static object t39u07KStKwxhIKNhM9u(object a, object b, StringSplitOptions c)
        {
            return ((string)a).Split((string[])b, c);
        }
        internal static void cu0uF2KS7ZNLpDZHMKe5(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).que_quan_ten_phuong_xa = (string)b;
        }
        internal static object BpWrTFKSSSS68BmI8BPP(object a)
        {
            return ((string)a).ToLower();
        }
        internal static void Aa56k3KSPK4pibVXsNUY(object a, int b, object c, int d, int e)
        {
            Array.Copy((Array)a, b, (Array)c, d, e);
        }
        internal static object GMicMoKSk1jw60LSHlEy(object a, object b)
        {
            return string.Join((string)a, (string[])b);
        }
        internal static bool pNnTevKSB5TyYcvAnOAe(object a, object b)
        {
            return (string)a == (string)b;
        }
        internal static void uHRnMaKSybITkdTBgH6o(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).que_quan_ma_tinh_thanh = (string)b;
        }
        internal static void G1hcH6KSG2J2r6rChIf8(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).que_quan_ten_tinh_thanh = (string)b;
        }
        internal static object Xy2fIZKSfJRVcvNEYJno(object a, object b, bool c)
        {
            return QuanHuyenCL.LayTheoTen((string)a, (string)b, c);
        }
        internal static void Axa31gKSuIKx8iPMoQ5m(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).que_quan_ma_quan_huyen = (string)b;
        }
        internal static void uuybbDKSFVUgwwtlrvRI(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).que_quan_ten_quan_huyen = (string)b;
        }
        internal static object UA4JBEKSwDotoSwvG3wb(object a, object b, object c, bool d)
        {
            return PhuongXaCL.LayTheoTen((string)a, (string)b, (string)c, d);
        }
        internal static void dY0CMTKSAZafexKGfatf(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).que_quan_ma_phuong_xa = (string)b;
        }
        internal static object C0N7lqKSnvvxBmgXa7jG(object a)
        {
            return ((JALRERO.Core.Domain.nsNhanSu)a).dia_chi_chi_tiet;
        }
        internal static void bmioLfKSLBxKhUT3EjJW(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).dia_chi_ma_tinh_thanh = (string)b;
        }
        internal static void GyLPA2KSWEk2aFkeMilu(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).dia_chi_ten_tinh_thanh = (string)b;
        }
        internal static void L7L243KSTdnMS0fItPrB(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).dia_chi_ma_quan_huyen = (string)b;
        }
        internal static void iHbkIXKSphTC9wo6yWfo(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).dia_chi_ten_quan_huyen = (string)b;
        }
        internal static void ek5b68KShsPX3lLgqqy7(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).dia_chi_ma_phuong_xa = (string)b;
        }
        internal static void SpopDaKSsx7Wms6e5BLQ(object a, object b)
        {
            ((JALRERO.Core.Domain.nsNhanSu)a).dia_chi_ten_phuong_xa = (string)b;
        }
    }
}
