/*
 * Each helper below is a private static method on one partial class that takes the instance and
 * overwrites its members with new empty children; for D01TS, D02TS and TTMTH it also sets the two
 * namespace URIs from XmlRootNamespaces. Run on a filled object, a helper drops whatever those
 * members held.
 */
using System.Collections.Generic;

// Constructors of the XML roots call these: the xmlns attributes and empty children, so an empty form serializes whole.
namespace JALRERO.Core595.Domain.D01_TS
{
    public partial class D01TS
    {
        private static void InitializeFields(D01TS d01ts)
        {
            d01ts.NoiDung = new NoiDung();
            d01ts.Xsi = XmlRootNamespaces.Xsi;
            d01ts.Xsd = XmlRootNamespaces.Xsd;
        }
    }

    public partial class BangKe
    {
        private static void InitializeFields(BangKe bangKe)
        {
            bangKe.ThongTin = new List<ThongTin>();
        }
    }
}

namespace JALRERO.Core595.Domain.D02_TS
{
    public partial class D02TS
    {
        private static void InitializeFields(D02TS d02ts)
        {
            d02ts.ThongTinKhac = new ThongTinKhac();
            d02ts.NoiDung = new NoiDung();
            d02ts.Xsi = XmlRootNamespaces.Xsi;
            d02ts.Xsd = XmlRootNamespaces.Xsd;
        }
    }
}

namespace JALRERO.Core595.Domain.TTMTH
{
    public partial class TTMTH
    {
        private static void InitializeTTMTH(TTMTH ttmth)
        {
            ttmth.NoiDung = new NoiDung();
            ttmth.Xsi = XmlRootNamespaces.Xsi;
            ttmth.Xsd = XmlRootNamespaces.Xsd;
        }
    }

    public partial class NoiDung
    {
        private static void InitializeNoiDung(NoiDung noiDung)
        {
            noiDung.ChungTu = new List<ChungTu>();
        }
    }
}

namespace JALRERO.Core595.Domain
{
    /// <summary>
    /// Shared constants, so every root writes the same standard XML Schema instance and schema
    /// namespace URIs into its Xsi and Xsd members.
    /// </summary>
    internal static class XmlRootNamespaces
    {
        internal const string Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        internal const string Xsd = "http://www.w3.org/2001/XMLSchema";
    }
}

namespace JALRERO.Core595.Model
{
    public partial class D03TS_Model
    {
        private static void Load(D03TS_Model model)
        {
            // The 595 subtype is created here, so MaTinh, DienThoai and MaSoThueNguoiLaoDong are
            // available on the model from the start.
            model.ThongTinKhac = new Domain.D03_TS.D03TS_ThongTinKhac_595();
            model.ListLaoDong595 = new List<D03TS_LaoDong_595_Model>();
        }
    }
}
