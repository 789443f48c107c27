using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using GatewayServer;
using JALRERO.Frm;
using JALRERO.Utils;
using LookupServer;
using TraCuuMaSoJalreroTheoTieuChi;
using Xunit;

namespace Security.Tests.Registration
{
    /// <summary>
    /// The stand-in gateway and C12 service on free 127.0.0.1 ports, each with its own records, and a client domain whose
    /// .config names them (GatewayURL, C12ServiceURL) as the main program's does.
    /// </summary>
    public sealed class LookupFixture : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "lookup-tests-" + Guid.NewGuid().ToString("N"));
        private readonly GatewayHost gateway;
        private readonly C12Host c12;
        private readonly AppDomain client;

        public LookupFixture()
        {
            var store = new GatewayStore(folder);
            File.WriteAllText(Path.Combine(folder, "lookups.json"),
                "{\"insured\":[{\"hoTen\":\"NGUYỄN VĂN AN\",\"ngaySinh\":\"01/02/1990\",\"gioiTinh\":\"1\",\"maTinh\":\"01\",\"maHuyen\":\"001\",\"maXa\":\"00001\",\"maSoJalrero\":\"0123456789\",\"trangThai\":\"1\"}]," +
                "\"sick_leave\":[{\"maSoJalrero\":\"0123456789\",\"tuNgay\":\"01/12/2026\",\"denNgay\":\"05/12/2026\",\"soSeri\":\"GCN0001\",\"noiDung\":[\"LT001\",\"0123456789\",\"01/12/2026\",\"05/12/2026\",\"HN1\",\"NGUYỄN VĂN AN\",\"01/02/1990\",\"Nam\",\"Công ty\",\"Viêm họng\",\"5\",\"\",\"\",\"01001\",\"\",\"\",\"\"]}]}");
            GatewayFunctions.ImportLookups(store, Path.Combine(folder, "lookups.json"));
            gateway = new GatewayHost("http://127.0.0.1:" + FreePort() + "/Services/", store);
            c12 = new C12Host("http://127.0.0.1:" + FreePort() + "/C12/", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object> { { "ma_huyen", "00101" }, { "ma_don_vi", "TA0001A" }, { "thang", "12" }, { "nam", "2026" }, { "MaDonVi", "TA0001A" }, { "SoTien", 12500000 } }
            });
            string config = Path.Combine(folder, "client.config");
            File.WriteAllText(config,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings><add key=\"GatewayURL\" value=\"" + gateway.Url + "\" />" +
                "<add key=\"C12ServiceURL\" value=\"" + c12.Url + "\" /></appSettings>" +
                "<system.serviceModel><bindings><basicHttpBinding><binding name=\"WSSoapBinding\" maxReceivedMessageSize=\"2147483647\" /></basicHttpBinding></bindings></system.serviceModel></configuration>");
            client = AppDomain.CreateDomain("lookup-client", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
        }

        private static int FreePort()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return port;
        }

        /// <summary>Runs a static test body in the client's domain; a failure comes back as its text.</summary>
        public void Run(CrossAppDomainDelegate body)
        {
            client.SetData("body", body);
            client.DoCallBack(() =>
            {
                try
                {
                    ((CrossAppDomainDelegate)AppDomain.CurrentDomain.GetData("body"))();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.GetType().Name + ": " + ex.Message + Environment.NewLine + ex.StackTrace);
                }
            });
        }

        public void Dispose()
        {
            AppDomain.Unload(client);
            gateway.Dispose();
            c12.Dispose();
            try
            {
                Directory.Delete(folder, true);
            }
            catch (IOException)
            {
            }
        }
    }

    /// <summary>The look-ups of the main window (insured number, sick-leave certificate, C12 notice) parsing the stand-ins' answers.</summary>
    public class LookupTests : IClassFixture<LookupFixture>
    {
        private readonly LookupFixture lookups;

        public LookupTests(LookupFixture lookups)
        {
            this.lookups = lookups;
        }

        private static TST_GetMaSoJalreroTheoTieuChi_IN_TYPE Person(string hoTen, string maHuyen)
        {
            return new TST_GetMaSoJalreroTheoTieuChi_IN_TYPE { LaoDongID = hoTen, hoTen = hoTen, ngaySinh = "01/02/1990", loaiNgaySinh = "0", gioiTinh = "1", maTinh = "01", maHuyen = maHuyen, maXa = "" };
        }

        [Fact]
        public void InsuredNumber_FoundByCriteria_AndUnknownPersonGetsTheErrorCode()
        {
            lookups.Run(() =>
            {
                List<TST_GetMaSoJalreroTheoTieuChiResponse> answers;
                var result = ConnectGateway.GetTraCuuMaSoJalreroTheoTieuChi(new List<TST_GetMaSoJalreroTheoTieuChi_IN_TYPE>
                {
                    Person("Nguyễn Văn An", "001"), Person("Nguyễn Văn An", "002"), Person("Trần Thị Bình", "")
                }, out answers);
                Assert.Equal(EnumMessageReturn.KetNoiXML79Thanhcong, result);
                Assert.Equal(3, answers.Count);
                Assert.Equal("0", answers[0].Successful.ErrorCode.Text);
                Assert.Equal("0123456789", answers[0].Successful.MaSoJalrero.Text);
                Assert.Equal("1", answers[0].Successful.TrangThai.Text);
                // another district, or a name not on record: the screen's "Thông tin chưa chính xác." branch
                Assert.Equal("1", answers[1].Successful.ErrorCode.Text);
                Assert.Equal("1", answers[2].Successful.ErrorCode.Text);
            });
        }

        [Fact]
        public void SickLeaveCertificate_ByDatesOrSerial_GivesTheSeventeenFields_UnknownGivesNothing()
        {
            lookups.Run(() =>
            {
                string byDates = ConnectGateway.TraCuuGiayChungNhanNghiViecHuongJALRERO("0123456789", "01/12/2026", "05/12/2026", "", 0);
                Assert.Equal(17, byDates.Split('`').Length);
                Assert.Equal("NGUYỄN VĂN AN", byDates.Split('`')[5]);
                Assert.Equal(byDates, ConnectGateway.TraCuuGiayChungNhanNghiViecHuongJALRERO("0123456789", "", "", "GCN0001", 1));
                Assert.Equal("", ConnectGateway.TraCuuGiayChungNhanNghiViecHuongJALRERO("0123456789", "", "", "GCN9999", 1));
                Assert.Equal("", ConnectGateway.TraCuuGiayChungNhanNghiViecHuongJALRERO("0123456789", "02/12/2026", "05/12/2026", "", 0));
            });
        }

        [Fact]
        public void C12Notice_OfAMonth_IsATableOfTheUnitsRows_AnotherMonthIsNone()
        {
            lookups.Run(() =>
            {
                DataTable notice = API_Service.GetC12("00101", "TA0001A", "12", "2026");
                Assert.Equal(1, notice.Rows.Count);
                Assert.Equal("TA0001A", notice.Rows[0]["MaDonVi"]);
                Assert.Null(API_Service.GetC12("00101", "TA0001A", "11", "2026"));
            });
        }
    }
}
