/*
 * Builds a welcome screen with a header, four link tiles and three notice panels, and loads
 * startup data in the background. On Load it shows a loading form and starts two workers at once.
 * One downloads an XML notice feed and three images and fills the hidden notice panels. The other
 * copies agency, province and district data for the user's unit into CurrentContext.ThongTinChung.
 * When the config worker finishes, its completion handler sets the status text on the main form,
 * closes the loading form and starts two workers that upsert hospital and long-term-illness
 * catalog rows from remote XML. The worker threads share the bitmap, path, article and flag fields
 * with the UI-thread handlers, and every click handler opens a URL built from the LINK6 setting.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Base;
using FX.Core;
using JALRERO.Service595;
using System.Data.SQLite;
using JALRERO.Frm.Models.View;
using DataObject;
using LogFile = System.LogFile;
using JALRERO.Frm.Frm;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Service595.Model;

namespace JALRERO.Frm.ModuleHeThong
{
    /// <summary>
    /// Each worker is created in the constructor but only started from Load or from another
    /// worker's completion handler, so the order of work is fixed by those handlers.
    /// </summary>
    public class UCWellComeScreen : UserControl
    {
        /// <summary>
        /// Runs the notice-feed download; its completion handler is the only place the notice
        /// panels are filled and shown.
        /// </summary>
        private BackgroundWorker bgwL0;
        /// <summary>
        /// Neither sync worker has a completion handler, so their results go only to the database
        /// and the log file.
        /// </summary>
        private BackgroundWorker bgwDongBoBenhVien;
        private BackgroundWorker bgwDongBoBenhDaiNgay;
        /// <summary>
        /// Loads the unit's configuration; its completion handler closes the loading form and
        /// starts both sync workers.
        /// </summary>
        private BackgroundWorker bgwConfigData;
        /// <summary>
        /// Cleared only by bgwConfigData_DoWork on failure and read by its completion handler to
        /// choose between the user/unit status text and the error text.
        /// </summary>
        private bool getDataSuccessful = true;
        /// <summary>
        /// Written by bgwL0_DoWork and checked first in bgwL0_RunWorkerCompleted, so a failed feed
        /// leaves the panels hidden.
        /// </summary>
        private bool _isLoadConfigNoticeCmpleted = true;
        /// <summary>
        /// Decoded on the worker thread from posts 0, 1 and 2 and assigned to the three panel
        /// images on the UI thread.
        /// </summary>
        private Bitmap BitMap1;
        private Bitmap BitMap2;
        private Bitmap BitMap3;
        /// <summary>
        /// Post Ids that the notice click handlers append to LINK6. They are set only when the feed
        /// succeeds, which is also the only case that makes their panels visible.
        /// </summary>
        private string pathL1 = string.Empty;
        private string pathL2 = string.Empty;
        private string pathL3 = string.Empty;
        /// <summary>
        /// Created in the constructor so the completion handler's null check has an object before
        /// the feed replaces it.
        /// </summary>
        private Articles _articles;

        private IContainer components = null;
        private Panel panelHeader;
        private Label lblWelcome;
        private PictureBox picLink1;
        private PictureBox ImageUpdate;
        private Panel panelNoticeUpdate;
        private Label NoticeUpdate;
        private Panel panelNoticeFunctionNew;
        private PictureBox ImageFunctionNew;
        private Panel panelStandard;
        private PictureBox imgStandard;
        private PictureBox picLink2;
        private PictureBox picLink3;
        private Label lblLink1;
        private Label lblLink3;
        private Label lblLink4;
        private Label lblLink2;
        private PictureBox picLink4;
        private LinkLabel HelpLink;
        private Label ContentUpdate;
        private Label ContentFunctionNew;
        private LinkLabel FnewHelpLink;
        private Label NoticeFunctionNew;
        private Label lblContentStandard;
        private LinkLabel lblHelpLinkStd;
        private Label lblNoticeStandard;

        /// <summary>
        /// Wires the worker events but starts nothing. All work begins in WelComeScreen_Load.
        /// </summary>
        public UCWellComeScreen()
        {
            _articles = new Articles();
            InitializeComponent();

            bgwL0 = new BackgroundWorker();
            bgwL0.DoWork += new DoWorkEventHandler(bgwL0_DoWork);
            bgwL0.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwL0_RunWorkerCompleted);

            // No RunWorkerCompleted handler is attached, so a failed sync is visible only in the
            // log file.
            bgwDongBoBenhVien = new BackgroundWorker();
            bgwDongBoBenhVien.DoWork += new DoWorkEventHandler(bgwDongBoBenhVien_DoWork);

            bgwDongBoBenhDaiNgay = new BackgroundWorker();
            bgwDongBoBenhDaiNgay.DoWork += new DoWorkEventHandler(bgwDongBoBenhDaiNgay_DoWork);

            bgwConfigData = new BackgroundWorker();
            bgwConfigData.DoWork += new DoWorkEventHandler(bgwConfigData_DoWork);
            bgwConfigData.RunWorkerCompleted += bgwConfigData_RunWorkerCompleted;
        }
        /// <summary>
        /// ORs an extended window style bit into the creation parameters. These are read when the
        /// control's handle is created, so the bit applies only to handles created after that
        /// point.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var parms = base.CreateParams;
                parms.ExStyle |= 0x02000000;
                return parms;
            }
        }

        private void WelComeScreen_Load(object sender, EventArgs e)
        {
            // The loading form is closed only in bgwConfigData_RunWorkerCompleted, so it stays
            // open until the config worker finishes, whatever happens to the notice worker.
            ZThreadLoadingFrm.ShowForm(Properties.Resources.dang_tai_du_lieu, null);
            // Reset before the worker starts because DoWork only ever sets this flag to false.
            getDataSuccessful = true;
            // The two workers run in parallel with no ordering between them. The notice feed
            // neither waits for nor holds up the config load.
            bgwConfigData.RunWorkerAsync();
            bgwL0.RunWorkerAsync();
        }
        #region Background Worker Load config Active Notice
        /// <summary>
        /// Reads the feed URL from LinkThongBao_CSDL and falls back to a built-in default when that
        /// key is absent. It deserializes the XML into Articles with DTDs ignored and no resolver,
        /// so no external resources are fetched while parsing. Any failure in download, parsing,
        /// validation or image loading lands in the catch, which clears the flag and logs.
        /// </summary>
        private void bgwL0_DoWork(object sender, DoWorkEventArgs e)
        {
            string url = ConfigurationSettings.AppSettings["LinkThongBao_CSDL"] ?? "https://tailieu.example/data/htmls/thongbao_csdl.xml";
            try
            {
                var xmlStr = GetDataXmlFromApi(url);
                XmlSerializer serializer = new XmlSerializer(typeof(Articles));
                using (TextReader reader = new StringReader(xmlStr))
                using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                {
                    _articles = (Articles)serializer.Deserialize(xmlReader);
                }

                // Exactly three posts are required because the screen has three fixed panels. A
                // null result or any other count throws, which routes to the catch and leaves the
                // panels hidden.
                if (_articles == null || _articles.Post.Count() != 3)
                {
                    throw new Exception(Properties.Resources.LoiLayCauHinhHienThongBao);
                }

                // An image value with "http" anywhere in it, including https, is kept as is. Any
                // other value is treated as relative and prefixed with the FTP_Public_10.104
                // setting, so "img/a.png" becomes that setting followed by "img/a.png".
                for (var i = 0; i < _articles.Post.Count; ++i)
                {
                    var image = (string)_articles.Post[i].Image;
                    if (!image.Contains("http"))
                    {
                        _articles.Post[i].Image = ConfigurationSettings.AppSettings["FTP_Public_10.104"] + image;
                    }
                }
                // The images are fetched one after another. If one fails, the later ones are
                // skipped and the flag is cleared, so bitmaps already built are never shown.
                WebClient webClient = new WebClient();
                using (var stream1 = webClient.OpenRead((string)_articles.Post[0].Image))
                    BitMap1 = new Bitmap(stream1);

                using (var stream2 = webClient.OpenRead((string)_articles.Post[1].Image))
                    BitMap2 = new Bitmap(stream2);

                using (var stream3 = webClient.OpenRead((string)_articles.Post[2].Image))
                    BitMap3 = new Bitmap(stream3);
                pathL1 = (string)_articles.Post[0].Id;
                pathL2 = (string)_articles.Post[1].Id;
                pathL3 = (string)_articles.Post[2].Id;
                // Set to true only after all three bitmaps and Ids are in place.
                _isLoadConfigNoticeCmpleted = true;
            }
            catch (Exception ex)
            {
                _isLoadConfigNoticeCmpleted = false;
                LogFile.LogExceptionToFile(ex);
            }
        }
        /// <summary>
        /// Runs after DoWork and repeats its checks before touching any control. Posts 0, 1 and 2
        /// map in order to the update, new-function and standard panels. Application.DoEvents pumps
        /// pending messages so the panels paint right away.
        /// </summary>
        void bgwL0_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!_isLoadConfigNoticeCmpleted)
                return;
            if (_articles == null)
                return;
            if (_articles.Post.Count() != 3)
                return;
            ImageUpdate.Image = BitMap1;
            ImageFunctionNew.Image = BitMap2;
            imgStandard.Image = BitMap3;

            NoticeUpdate.Text = (string)_articles.Post[0].Title;
            NoticeFunctionNew.Text = (string)_articles.Post[1].Title;
            lblNoticeStandard.Text = (string)_articles.Post[2].Title;

            ContentUpdate.Text = (string)_articles.Post[0].Description;
            ContentFunctionNew.Text = (string)_articles.Post[1].Description;
            lblContentStandard.Text = (string)_articles.Post[2].Description;

            panelNoticeUpdate.Visible = true;
            panelNoticeFunctionNew.Visible = true;
            panelStandard.Visible = true;
            Application.DoEvents();
        }
        #endregion
        #region Dong bo du lieu tu bao hiem
        /// <summary>
        /// Reads the hospital list from LinkDownLoadPhanLoaiVi_DongBo, which has no fallback. A row
        /// matches only when both ma and ma_tinh_thanh are equal. A match is renamed and a miss is
        /// inserted. Each row is committed in its own transaction, so an exception partway through
        /// keeps the rows already saved and logs the rest away.
        /// </summary>
        private void bgwDongBoBenhVien_DoWork(object sender, DoWorkEventArgs e)
        {
            string url = ConfigurationSettings.AppSettings["LinkDownLoadPhanLoaiVi_DongBo"];
            try
            {
                var xmlStr = GetDataXmlFromApi(url);
                ListBV benhvien = new ListBV();
                XmlSerializer serializer = new XmlSerializer(typeof(ListBV));
                using (TextReader reader = new StringReader(xmlStr))
                using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                {
                    benhvien = (ListBV)serializer.Deserialize(xmlReader);
                }
                if (benhvien != null)
                {
                    var idmBenhVien595Service = IoC.Resolve<JALRERO.Interfaces595.IdmBenhVienService>();
                    foreach (var item in benhvien.BV)
                    {
                        var bv = idmBenhVien595Service.Query.FirstOrDefault(x => x.ma == item.Ma && x.ma_tinh_thanh == item.Ma_tinh_thanh);
                        if (bv != null)
                        {
                            bv.ten = item.Ten;
                            var trans = idmBenhVien595Service.BeginTran();
                            idmBenhVien595Service.Update(bv);
                            idmBenhVien595Service.CommitTran(trans);
                            continue;
                        }
                        else
                        {
                            // The new ID is the largest numeric ID plus one. For IDs "3", "12" and
                            // "A7", "A7" is skipped, the max is 12 and the new ID is "13". An
                            // empty table gives "1". The table is rescanned for each insert, so
                            // rows added earlier in this loop are counted.
                            var all = idmBenhVien595Service.GetAll();
                            int maxId = 0;
                            foreach (var bdn in all)
                            {
                                int idBdn;
                                if (int.TryParse(bdn.ID, out idBdn))
                                {
                                    if (idBdn > maxId)
                                        maxId = idBdn;
                                }
                            }
                            var trans = idmBenhVien595Service.BeginTran();
                            idmBenhVien595Service.CreateNew(new JALRERO.Core595.DanhMuc.dmBenhVien()
                            {
                                ID = (maxId + 1).ToString(),
                                ma = item.Ma,
                                ten = item.Ten,
                                ma_tinh_thanh = item.Ma_tinh_thanh,
                            });
                            idmBenhVien595Service.CommitTran(trans);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
        }
        /// <summary>
        /// Same upsert as the hospital sync, but driven by LinkDownLoadDMBenhDaiNgay_DongBo. It
        /// updates the name and the four disease-code fields on a match, and inserts with the same
        /// max-numeric-ID-plus-one scheme.
        /// </summary>
        private void bgwDongBoBenhDaiNgay_DoWork(object sender, DoWorkEventArgs e)
        {
            string url = ConfigurationSettings.AppSettings["LinkDownLoadDMBenhDaiNgay_DongBo"];
            try
            {
                var xmlStr = GetDataXmlFromApi(url);

                ListBenhDaiNgay benhdainagy = new ListBenhDaiNgay();
                XmlSerializer serializerBenhDaiNgay = new XmlSerializer(typeof(ListBenhDaiNgay));
                using (TextReader reader = new StringReader(xmlStr))
                using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                {
                    benhdainagy = (ListBenhDaiNgay)serializerBenhDaiNgay.Deserialize(xmlReader);
                }

                if (benhdainagy != null)
                {
                    var idmBenhDaiNgayService = IoC.Resolve<JALRERO.Interfaces595.IdmBenhDaiNgayService>();
                    foreach (var item in benhdainagy.BenhDaiNgay)
                    {
                        // The match lowercases both sides, so "ab1" finds "AB1". A null ma on
                        // either side throws, which ends the whole loop in the catch.
                        var bdn = idmBenhDaiNgayService.Query.FirstOrDefault(x => x.ma.ToLower() == item.Ma.ToLower());
                        if (bdn != null)
                        {
                            bdn.ten = item.Ten;
                            bdn.ma_benh_icd10 = item.Ma_benh_icd10;
                            bdn.ma_benh_tt33 = item.Ma_benh_tt33;
                            bdn.ma_benh_tt34 = item.Ma_benh_tt34;
                            bdn.ma_benh_tt46 = item.Ma_benh_tt46;
                            var trans = idmBenhDaiNgayService.BeginTran();
                            idmBenhDaiNgayService.Update(bdn);
                            idmBenhDaiNgayService.CommitTran(trans);
                            continue;
                        }
                        else
                        {
                            var all = idmBenhDaiNgayService.GetAll();
                            int maxId = 0;
                            foreach (var existing in all)
                            {
                                int idBdn;
                                if (int.TryParse(existing.ID, out idBdn))
                                {
                                    if (idBdn > maxId)
                                        maxId = idBdn;
                                }
                            }
                            var trans = idmBenhDaiNgayService.BeginTran();
                            idmBenhDaiNgayService.CreateNew(new JALRERO.Core595.DanhMuc.dmBenhDaiNgay()
                            {
                                ID = (maxId + 1).ToString(),
                                ma = item.Ma,
                                ten = item.Ten,
                                ma_benh_icd10 = item.Ma_benh_icd10,
                                ma_benh_tt33 = item.Ma_benh_tt33,
                                ma_benh_tt34 = item.Ma_benh_tt34,
                                ma_benh_tt46 = item.Ma_benh_tt46,
                            });
                            idmBenhDaiNgayService.CommitTran(trans);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
        }
        private void bgwConfigData_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                DataObject.Organization org = AccountModel.OrganizationCache;
                var info = CurrentContext.ThongTinChung;
                // The first lookup uses the old code and fills the SMS code, region code and
                // agency name. The fallback uses GetByMa through the base SQLite interface and
                // sets only the name, leaving the other two fields unchanged.
                JALRERO.Core595.DanhMuc.dmCQBHXH v3 = IoC.Resolve<JALRERO.Interfaces595.IdmCQBHXHService>().GetByMa_Cu(org.province_id);
                if (v3 != null)
                {
                    info.CQBHXHMaSMSHN = v3.ma_sms;
                    info.CQBHXHMaVung = v3.ma_vung_hn;
                    info.TenCQBHXH = v3.ten;
                }
                else
                {
                    var v = ((JALRERO.Interfaces595.Base.IBaseDmServiceSQLite<JALRERO.Core595.DanhMuc.dmCQBHXH, string>)IoC.Resolve<JALRERO.Interfaces595.IdmCQBHXHService>()).GetByMa(org.province_id);
                    if (v != null)
                        info.TenCQBHXH = v.ten;
                }
                // Looks up the province by org.district_id, not province_id. When nothing is
                // found, the province code and name are left as they were.
                var ms = IoC.Resolve<JALRERO.Interfaces595.IdmTinhService>().LayTheoMaJALRERO(org.district_id);
                if (ms != null)
                {
                    info.MaTinhThanh = ms.ma;
                    info.TenTinhThanh = ms.ten;
                }
                string dt_ma = "", huyen_ma = "", qhuyen_ma = "";

                // Parses the unit's address into three codes, of which only the district code is
                // used. If a code is found but GetByMa returns null, reading ma_vung throws and
                // the whole load is marked failed.
                JALRERO.Service595.Model.SearchMa.ConvertDiaChi_byTinhHuyenXa(org.dia_chi, out dt_ma, out huyen_ma, out qhuyen_ma, "");
                if (StringUtil.IsNotNull(huyen_ma))
                {
                    var dt = ((JALRERO.Interfaces595.Base.IBaseDmServiceSQLite<JALRERO.Core595.DanhMuc.dmHuyen, string>)IoC.Resolve<JALRERO.Interfaces595.IdmHuyenService>()).GetByMa(huyen_ma);
                    info.MaVung = dt.ma_vung;
                }
                // Reached only if no earlier step threw, so a failure above also leaves MaCQBHXH
                // unset.
                info.MaCQBHXH = org.province_id;

                // One-time department setup, run when the stored flag is missing or "false" in any
                // case. KhoiTaoPhongBan595 catches its own errors, so the flag becomes "true" even
                // when setup failed.
                var dongBoPhongBan = CMUltils.GetValue(CMUltils.DongBoPhongBan);
                if (dongBoPhongBan == null || dongBoPhongBan.ToLower() == "false")
                {
                    KhoiTaoPhongBan595();
                    CMUltils.SetValue(CMUltils.DongBoPhongBan, "true");
                }
            }
            catch (Exception ex)
            {
                getDataSuccessful = false;
                LogFile.LogExceptionToFile(ex);
            }
        }
        /// <summary>
        /// Updates only the first open FMainNew. The status is "USER - UNIT" in upper case, cut to
        /// 40 characters plus "..." when longer, so a 50-character string shows as 43. With no
        /// FMainNew open, the loading form is still closed and the syncs still start.
        /// </summary>
        private void bgwConfigData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (!(form is FMainNew))
                    continue;
                var fMain = form as FMainNew;
                if (getDataSuccessful)
                {
                    var status = CurrentContext.ThongTinChung.TenDangNhap.ToUpper() + " - " + CurrentContext.ThongTinChung.TenDonVi.ToUpper();
                    if (status.Length > 40)
                        status = status.Substring(0, 40) + "...";
                    fMain.SetTextStatus(status);
                }
                else
                {
                    fMain.SetTextStatus("Không tải được thông tin đơn vị");
                }
                fMain.EnableControl(true);
                break;
            }
            ZThreadLoadingFrm.CloseForm();
            // The sync workers start only after the unit config has been loaded, and they run in
            // parallel with each other.
            bgwDongBoBenhVien.RunWorkerAsync();
            bgwDongBoBenhDaiNgay.RunWorkerAsync();
        }
        #endregion
        #region Tai du lieu tu API
        /// <summary>
        /// Sends a GET and returns the whole body as a string. Network or HTTP errors from
        /// GetResponse, and a null URL from a missing setting, propagate to the calling worker's
        /// catch.
        /// </summary>
        private static String GetDataXmlFromApi(string httpurl)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(httpurl);
            request.Method = "GET";
            request.UserAgent = "WellComeClient";
            // The Accept-Encoding header and AutomaticDecompression work together, so a gzip or
            // deflate body is decoded before it is read.
            request.Headers[HttpRequestHeader.AcceptEncoding] = "gzip,deflate";
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            string html = "";
            using (StreamReader sr = new StreamReader(request.GetResponse().GetResponseStream()))
            {
                html = sr.ReadToEnd();
            }
            return html;
        }
        #endregion
        #region Chuyen doi tren man hinh hello
        /// <summary>
        /// All eight top tile and caption handlers pass the same LINK6 value to Process.Start,
        /// which hands it to the shell to open.
        /// </summary>
        private void picLink1_Click(object sender, EventArgs e)
        {
            Process.Start(ConfigurationSettings.AppSettings["LINK6"]);
        }
        private void lblLink1_Click(object sender, EventArgs e)
        {
            Process.Start(ConfigurationSettings.AppSettings["LINK6"]);
        }
        private void picLink2_Click(object sender, EventArgs e)
        {
            Process.Start(ConfigurationSettings.AppSettings["LINK6"]);
        }
        private void lblLink2_Click(object sender, EventArgs e)
        {
            Process.Start(ConfigurationSettings.AppSettings["LINK6"]);
        }
        private void picLink3_Click(object sender, EventArgs e)
        {
            Process.Start(ConfigurationSettings.AppSettings["LINK6"]);
        }
        private void lblLink3_Click(object sender, EventArgs e)
        {
            Process.Start(ConfigurationSettings.AppSettings["LINK6"]);
        }
        private void picLink4_Click(object sender, EventArgs e)
        {
            Process.Start(ConfigurationSettings.AppSettings["LINK6"]);
        }
        private void lblLink4_Click(object sender, EventArgs e)
        {
            Process.Start(ConfigurationSettings.AppSettings["LINK6"]);
        }
        /// <summary>
        /// The notice handlers append a post Id directly with no separator. For LINK6 "X" and Id
        /// "42", the target is "X42". Each panel's image, title, text and link use the same Id.
        /// </summary>
        private void ImageUpdate_Click(object sender, EventArgs e)
        {
            Process.Start(ConfigurationSettings.AppSettings["LINK6"] + pathL1);
        }
        private void NoticeUpdate_Click(object sender, EventArgs e)
        {
            Process.Start(ConfigurationSettings.AppSettings["LINK6"] + pathL1);
        }
        private void ContentUpdate_Click(object sender, EventArgs e)
        {
            Process.Start(ConfigurationSettings.AppSettings["LINK6"] + pathL1);
        }
        private void HelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(ConfigurationSettings.AppSettings["LINK6"] + pathL1);
        }
        private void ImageFunctionNew_Click(object sender, EventArgs e)
        {
            Process.Start(ConfigurationSettings.AppSettings["LINK6"] + pathL2);
        }
        private void NoticeFunctionNew_Click(object sender, EventArgs e)
        {
            Process.Start(ConfigurationSettings.AppSettings["LINK6"] + pathL2);
        }
        private void ContentFunctionNew_Click(object sender, EventArgs e)
        {
            Process.Start(ConfigurationSettings.AppSettings["LINK6"] + pathL2);
        }
        private void FnewHelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(ConfigurationSettings.AppSettings["LINK6"] + pathL2);
        }
        private void ImageStandard_Click(object sender, EventArgs e)
        {
            Process.Start(ConfigurationSettings.AppSettings["LINK6"] + pathL3);
        }
        private void lblNoticeStandard_Click(object sender, EventArgs e)
        {
            Process.Start(ConfigurationSettings.AppSettings["LINK6"] + pathL3);
        }
        private void lblContentStandard_Click(object sender, EventArgs e)
        {
            Process.Start(ConfigurationSettings.AppSettings["LINK6"] + pathL3);
        }
        private void lblHelpLinkStd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(ConfigurationSettings.AppSettings["LINK6"] + pathL3);
        }

        /// <summary>
        /// Wired to MouseMove and MouseLeave of all four tiles but empty, so hovering has no
        /// effect.
        /// </summary>
        private void picLink_MouseMove(object sender, MouseEventArgs e)
        {
        }
        private void picLink_MouseLeave(object sender, EventArgs e)
        {
        }
        #endregion
        #region Khoi tao phong ban 595
        /// <summary>
        /// Runs only when KhoiTaoPhongBanMacDinh returns true. It loads every employee of the unit
        /// in one page of size int.MaxValue. Employees with no department go to the support
        /// department. For the others, the existing MaPhongBan text is passed as a name to
        /// TaoPhongBanTheoTen and replaced by the returned code when that code is non-empty. All
        /// updates share one transaction that is rolled back and rethrown on any error, and the
        /// outer catch then logs it.
        /// </summary>
        private void KhoiTaoPhongBan595()
        {
            try
            {
                var sv = IoC.Resolve<JALRERO.Interfaces595.InsPhongBan595Service>();
                if (sv.KhoiTaoPhongBanMacDinh(CurrentContext.ThongTinChung.IdDonVi, CurrentContext.ThongTinChung.TenDangNhap,
                    CurrentContext.ThongTinChung.TenDonVi))
                {
                    var service = IoC.Resolve<JALRERO.Interfaces595.InsLaoDongService>();
                    var count = 0;
                    var data = service.SearchData(CurrentContext.ThongTinChung.IdDonVi, string.Empty, 1,
                        int.MaxValue, out count);
                    // SingleOrDefault throws if more than one support department matches. If none
                    // matches, it returns null, and the first employee without a department then
                    // throws inside the transaction.
                    var phongBanHoTro = sv.Query.SingleOrDefault(x =>
                        x.to_chuc_id == CurrentContext.ThongTinChung.IdDonVi &&
                        x.parent_id == Constants.ma_phong_ban_ho_tro);
                    var transaction = service.BeginTran();
                    try
                    {
                        foreach (var item in data)
                        {
                            if (string.IsNullOrEmpty(item.MaPhongBan))
                            {
                                item.MaPhongBan = phongBanHoTro.ID;
                                service.Update(item);
                            }
                            else
                            {
                                var ma = sv.TaoPhongBanTheoTen(CurrentContext.ThongTinChung.IdDonVi,
                                    CurrentContext.ThongTinChung.TenDangNhap, item.MaPhongBan);
                                if (!string.IsNullOrEmpty(ma))
                                {
                                    item.MaPhongBan = ma;
                                    service.Update(item);
                                }
                            }
                        }

                        service.CommitTran(transaction);
                    }
                    catch (Exception exception)
                    {
                        service.RolbackTran(transaction);
                        throw exception;
                    }
                }
            }
            catch (Exception exception)
            {
                LogFile.LogExceptionToFile(exception);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container's components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a header bar, four link tiles with captions, and three notice panels
        /// that start hidden and show resource placeholder images until bgwL0_RunWorkerCompleted
        /// replaces them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UCWellComeScreen));
            this.panelHeader = new Panel();
            this.lblWelcome = new Label();
            this.picLink1 = new PictureBox();
            this.ImageUpdate = new PictureBox();
            this.panelNoticeUpdate = new Panel();
            this.ContentUpdate = new Label();
            this.HelpLink = new LinkLabel();
            this.NoticeUpdate = new Label();
            this.panelNoticeFunctionNew = new Panel();
            this.ContentFunctionNew = new Label();
            this.FnewHelpLink = new LinkLabel();
            this.NoticeFunctionNew = new Label();
            this.ImageFunctionNew = new PictureBox();
            this.panelStandard = new Panel();
            this.lblContentStandard = new Label();
            this.lblHelpLinkStd = new LinkLabel();
            this.lblNoticeStandard = new Label();
            this.imgStandard = new PictureBox();
            this.picLink2 = new PictureBox();
            this.picLink3 = new PictureBox();
            this.lblLink1 = new Label();
            this.lblLink3 = new Label();
            this.lblLink4 = new Label();
            this.lblLink2 = new Label();
            this.picLink4 = new PictureBox();
            this.panelHeader.SuspendLayout();
            ((ISupportInitialize)(this.picLink1)).BeginInit();
            ((ISupportInitialize)(this.ImageUpdate)).BeginInit();
            this.panelNoticeUpdate.SuspendLayout();
            this.panelNoticeFunctionNew.SuspendLayout();
            ((ISupportInitialize)(this.ImageFunctionNew)).BeginInit();
            this.panelStandard.SuspendLayout();
            ((ISupportInitialize)(this.imgStandard)).BeginInit();
            ((ISupportInitialize)(this.picLink2)).BeginInit();
            ((ISupportInitialize)(this.picLink3)).BeginInit();
            ((ISupportInitialize)(this.picLink4)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.lblWelcome);
            this.panelHeader.Dock = DockStyle.Top;
            this.panelHeader.Location = new Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new Size(1007, 70);
            this.panelHeader.TabIndex = 1;
            // 
            // lblWelcome
            // 
            this.lblWelcome.BackColor = Color.FromArgb(0, 79, 158);
            this.lblWelcome.Dock = DockStyle.Top;
            this.lblWelcome.Font = new Font("Microsoft Sans Serif", 18.25F);
            this.lblWelcome.ForeColor = Color.White;
            this.lblWelcome.Location = new Point(0, 0);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new Size(1007, 69);
            this.lblWelcome.TabIndex = 0;
            this.lblWelcome.Text = "CHÀO MỪNG";
            this.lblWelcome.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // picLink1
            // 
            this.picLink1.Anchor = AnchorStyles.Top;
            this.picLink1.BorderStyle = BorderStyle.FixedSingle;
            this.picLink1.Cursor = Cursors.Hand;
            this.picLink1.Image = ((Image)(resources.GetObject("picLink1.Image")));
            this.picLink1.Location = new Point(55, 143);
            this.picLink1.Name = "picLink1";
            this.picLink1.Size = new Size(182, 182);
            this.picLink1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picLink1.TabIndex = 2;
            this.picLink1.TabStop = false;
            this.picLink1.Click += new EventHandler(this.picLink1_Click);
            this.picLink1.MouseLeave += new EventHandler(this.picLink_MouseLeave);
            this.picLink1.MouseMove += new MouseEventHandler(this.picLink_MouseMove);
            // 
            // ImageUpdate
            // 
            this.ImageUpdate.Cursor = Cursors.Hand;
            this.ImageUpdate.Dock = DockStyle.Left;
            this.ImageUpdate.Image = ((Image)(resources.GetObject("ImageUpdate.Image")));
            this.ImageUpdate.Location = new Point(0, 0);
            this.ImageUpdate.Name = "ImageUpdate";
            this.ImageUpdate.Size = new Size(97, 97);
            this.ImageUpdate.SizeMode = PictureBoxSizeMode.StretchImage;
            this.ImageUpdate.TabIndex = 2;
            this.ImageUpdate.TabStop = false;
            this.ImageUpdate.Click += new EventHandler(this.ImageUpdate_Click);
            // 
            // panelNoticeUpdate
            // 
            this.panelNoticeUpdate.Anchor = AnchorStyles.Bottom;
            this.panelNoticeUpdate.BorderStyle = BorderStyle.FixedSingle;
            this.panelNoticeUpdate.Controls.Add(this.ContentUpdate);
            this.panelNoticeUpdate.Controls.Add(this.HelpLink);
            this.panelNoticeUpdate.Controls.Add(this.NoticeUpdate);
            this.panelNoticeUpdate.Controls.Add(this.ImageUpdate);
            this.panelNoticeUpdate.Location = new Point(38, 407);
            this.panelNoticeUpdate.Name = "panelNoticeUpdate";
            this.panelNoticeUpdate.Size = new Size(301, 99);
            this.panelNoticeUpdate.TabIndex = 3;
            this.panelNoticeUpdate.Visible = false;
            // 
            // ContentUpdate
            // 
            this.ContentUpdate.Cursor = Cursors.Hand;
            this.ContentUpdate.Dock = DockStyle.Top;
            this.ContentUpdate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(163)));
            this.ContentUpdate.Location = new Point(97, 32);
            this.ContentUpdate.Name = "ContentUpdate";
            this.ContentUpdate.Size = new Size(202, 50);
            this.ContentUpdate.TabIndex = 12;
            this.ContentUpdate.Click += new EventHandler(this.ContentUpdate_Click);
            // 
            // HelpLink
            // 
            this.HelpLink.AutoSize = true;
            this.HelpLink.Cursor = Cursors.Hand;
            this.HelpLink.Location = new Point(239, 82);
            this.HelpLink.Name = "HelpLink";
            this.HelpLink.Size = new Size(56, 13);
            this.HelpLink.TabIndex = 11;
            this.HelpLink.TabStop = true;
            this.HelpLink.Text = "Xem thêm";
            this.HelpLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.HelpLink_LinkClicked);
            // 
            // NoticeUpdate
            // 
            this.NoticeUpdate.Cursor = Cursors.Hand;
            this.NoticeUpdate.Dock = DockStyle.Top;
            this.NoticeUpdate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.NoticeUpdate.Location = new Point(97, 0);
            this.NoticeUpdate.Name = "NoticeUpdate";
            this.NoticeUpdate.Size = new Size(202, 32);
            this.NoticeUpdate.TabIndex = 3;
            this.NoticeUpdate.Text = "Thông báo";
            this.NoticeUpdate.Click += new EventHandler(this.NoticeUpdate_Click);
            // 
            // panelNoticeFunctionNew
            // 
            this.panelNoticeFunctionNew.Anchor = AnchorStyles.Bottom;
            this.panelNoticeFunctionNew.BorderStyle = BorderStyle.FixedSingle;
            this.panelNoticeFunctionNew.Controls.Add(this.ContentFunctionNew);
            this.panelNoticeFunctionNew.Controls.Add(this.FnewHelpLink);
            this.panelNoticeFunctionNew.Controls.Add(this.NoticeFunctionNew);
            this.panelNoticeFunctionNew.Controls.Add(this.ImageFunctionNew);
            this.panelNoticeFunctionNew.Location = new Point(354, 407);
            this.panelNoticeFunctionNew.Name = "panelNoticeFunctionNew";
            this.panelNoticeFunctionNew.Size = new Size(301, 99);
            this.panelNoticeFunctionNew.TabIndex = 3;
            this.panelNoticeFunctionNew.Visible = false;
            // 
            // ContentFunctionNew
            // 
            this.ContentFunctionNew.Cursor = Cursors.Hand;
            this.ContentFunctionNew.Dock = DockStyle.Top;
            this.ContentFunctionNew.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(163)));
            this.ContentFunctionNew.Location = new Point(97, 32);
            this.ContentFunctionNew.Name = "ContentFunctionNew";
            this.ContentFunctionNew.Size = new Size(202, 50);
            this.ContentFunctionNew.TabIndex = 15;
            this.ContentFunctionNew.Click += new EventHandler(this.ContentFunctionNew_Click);
            // 
            // FnewHelpLink
            // 
            this.FnewHelpLink.AutoSize = true;
            this.FnewHelpLink.Cursor = Cursors.Hand;
            this.FnewHelpLink.Location = new Point(239, 83);
            this.FnewHelpLink.Name = "FnewHelpLink";
            this.FnewHelpLink.Size = new Size(56, 13);
            this.FnewHelpLink.TabIndex = 14;
            this.FnewHelpLink.TabStop = true;
            this.FnewHelpLink.Text = "Xem thêm";
            this.FnewHelpLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.FnewHelpLink_LinkClicked);
            // 
            // NoticeFunctionNew
            // 
            this.NoticeFunctionNew.Cursor = Cursors.Hand;
            this.NoticeFunctionNew.Dock = DockStyle.Top;
            this.NoticeFunctionNew.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.NoticeFunctionNew.Location = new Point(97, 0);
            this.NoticeFunctionNew.Name = "NoticeFunctionNew";
            this.NoticeFunctionNew.Size = new Size(202, 32);
            this.NoticeFunctionNew.TabIndex = 13;
            this.NoticeFunctionNew.Text = "Thông báo";
            this.NoticeFunctionNew.Click += new EventHandler(this.NoticeFunctionNew_Click);
            // 
            // ImageFunctionNew
            // 
            this.ImageFunctionNew.Cursor = Cursors.Hand;
            this.ImageFunctionNew.Dock = DockStyle.Left;
            this.ImageFunctionNew.Image = ((Image)(resources.GetObject("ImageFunctionNew.Image")));
            this.ImageFunctionNew.Location = new Point(0, 0);
            this.ImageFunctionNew.Name = "ImageFunctionNew";
            this.ImageFunctionNew.Size = new Size(97, 97);
            this.ImageFunctionNew.SizeMode = PictureBoxSizeMode.StretchImage;
            this.ImageFunctionNew.TabIndex = 2;
            this.ImageFunctionNew.TabStop = false;
            this.ImageFunctionNew.Click += new EventHandler(this.ImageFunctionNew_Click);
            // 
            // panelStandard
            // 
            this.panelStandard.Anchor = AnchorStyles.Bottom;
            this.panelStandard.BorderStyle = BorderStyle.FixedSingle;
            this.panelStandard.Controls.Add(this.lblContentStandard);
            this.panelStandard.Controls.Add(this.lblHelpLinkStd);
            this.panelStandard.Controls.Add(this.lblNoticeStandard);
            this.panelStandard.Controls.Add(this.imgStandard);
            this.panelStandard.Location = new Point(667, 406);
            this.panelStandard.Name = "panelStandard";
            this.panelStandard.Size = new Size(301, 99);
            this.panelStandard.TabIndex = 3;
            this.panelStandard.Visible = false;
            // 
            // lblContentStandard
            // 
            this.lblContentStandard.Cursor = Cursors.Hand;
            this.lblContentStandard.Dock = DockStyle.Top;
            this.lblContentStandard.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(163)));
            this.lblContentStandard.Location = new Point(97, 32);
            this.lblContentStandard.Name = "lblContentStandard";
            this.lblContentStandard.Size = new Size(202, 50);
            this.lblContentStandard.TabIndex = 15;
            this.lblContentStandard.Click += new EventHandler(this.lblContentStandard_Click);
            // 
            // lblHelpLinkStd
            // 
            this.lblHelpLinkStd.AutoSize = true;
            this.lblHelpLinkStd.Cursor = Cursors.Hand;
            this.lblHelpLinkStd.Location = new Point(239, 83);
            this.lblHelpLinkStd.Name = "lblHelpLinkStd";
            this.lblHelpLinkStd.Size = new Size(56, 13);
            this.lblHelpLinkStd.TabIndex = 14;
            this.lblHelpLinkStd.TabStop = true;
            this.lblHelpLinkStd.Text = "Xem thêm";
            this.lblHelpLinkStd.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblHelpLinkStd_LinkClicked);
            // 
            // lblNoticeStandard
            // 
            this.lblNoticeStandard.Cursor = Cursors.Hand;
            this.lblNoticeStandard.Dock = DockStyle.Top;
            this.lblNoticeStandard.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.lblNoticeStandard.Location = new Point(97, 0);
            this.lblNoticeStandard.Name = "lblNoticeStandard";
            this.lblNoticeStandard.Size = new Size(202, 32);
            this.lblNoticeStandard.TabIndex = 13;
            this.lblNoticeStandard.Text = "Thông báo";
            this.lblNoticeStandard.Click += new EventHandler(this.lblNoticeStandard_Click);
            // 
            // imgStandard
            // 
            this.imgStandard.Cursor = Cursors.Hand;
            this.imgStandard.Dock = DockStyle.Left;
            this.imgStandard.Image = ((Image)(resources.GetObject("imgStandard.Image")));
            this.imgStandard.Location = new Point(0, 0);
            this.imgStandard.Name = "imgStandard";
            this.imgStandard.Size = new Size(97, 97);
            this.imgStandard.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgStandard.TabIndex = 2;
            this.imgStandard.TabStop = false;
            this.imgStandard.Click += new EventHandler(this.ImageStandard_Click);
            // 
            // picLink2
            // 
            this.picLink2.Anchor = AnchorStyles.Top;
            this.picLink2.BorderStyle = BorderStyle.FixedSingle;
            this.picLink2.Cursor = Cursors.Hand;
            this.picLink2.Image = ((Image)(resources.GetObject("picLink2.Image")));
            this.picLink2.Location = new Point(285, 143);
            this.picLink2.Name = "picLink2";
            this.picLink2.Size = new Size(184, 184);
            this.picLink2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picLink2.TabIndex = 4;
            this.picLink2.TabStop = false;
            this.picLink2.Click += new EventHandler(this.picLink2_Click);
            this.picLink2.MouseLeave += new EventHandler(this.picLink_MouseLeave);
            this.picLink2.MouseMove += new MouseEventHandler(this.picLink_MouseMove);
            // 
            // picLink3
            // 
            this.picLink3.Anchor = AnchorStyles.Top;
            this.picLink3.BorderStyle = BorderStyle.FixedSingle;
            this.picLink3.Cursor = Cursors.Hand;
            this.picLink3.Image = ((Image)(resources.GetObject("picLink3.Image")));
            this.picLink3.Location = new Point(520, 143);
            this.picLink3.Name = "picLink3";
            this.picLink3.Size = new Size(182, 182);
            this.picLink3.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picLink3.TabIndex = 5;
            this.picLink3.TabStop = false;
            this.picLink3.Click += new EventHandler(this.picLink3_Click);
            this.picLink3.MouseLeave += new EventHandler(this.picLink_MouseLeave);
            this.picLink3.MouseMove += new MouseEventHandler(this.picLink_MouseMove);
            // 
            // lblLink1
            // 
            this.lblLink1.Anchor = AnchorStyles.Top;
            this.lblLink1.AutoSize = true;
            this.lblLink1.Cursor = Cursors.Hand;
            this.lblLink1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.lblLink1.Location = new Point(58, 333);
            this.lblLink1.Name = "lblLink1";
            this.lblLink1.Size = new Size(177, 20);
            this.lblLink1.TabIndex = 6;
            this.lblLink1.Text = "Hướng dẫn sử dụng";
            this.lblLink1.Click += new EventHandler(this.lblLink1_Click);
            // 
            // lblLink3
            // 
            this.lblLink3.Anchor = AnchorStyles.Top;
            this.lblLink3.AutoSize = true;
            this.lblLink3.Cursor = Cursors.Hand;
            this.lblLink3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.lblLink3.Location = new Point(513, 333);
            this.lblLink3.Name = "lblLink3";
            this.lblLink3.Size = new Size(197, 20);
            this.lblLink3.TabIndex = 8;
            this.lblLink3.Text = "Câu hỏi thường gặp";
            this.lblLink3.Click += new EventHandler(this.lblLink3_Click);
            // 
            // lblLink4
            // 
            this.lblLink4.Anchor = AnchorStyles.Top;
            this.lblLink4.AutoSize = true;
            this.lblLink4.Cursor = Cursors.Hand;
            this.lblLink4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.lblLink4.Location = new Point(751, 333);
            this.lblLink4.Name = "lblLink4";
            this.lblLink4.Size = new Size(194, 20);
            this.lblLink4.TabIndex = 8;
            this.lblLink4.Text = "Hỗ trợ trực tuyến";
            this.lblLink4.Click += new EventHandler(this.lblLink4_Click);
            // 
            // lblLink2
            // 
            this.lblLink2.Anchor = AnchorStyles.Top;
            this.lblLink2.AutoSize = true;
            this.lblLink2.Cursor = Cursors.Hand;
            this.lblLink2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.lblLink2.Location = new Point(279, 333);
            this.lblLink2.Name = "lblLink2";
            this.lblLink2.Size = new Size(195, 20);
            this.lblLink2.TabIndex = 10;
            this.lblLink2.Text = "Tài liệu nghiệp vụ";
            this.lblLink2.Click += new EventHandler(this.lblLink2_Click);
            // 
            // picLink4
            // 
            this.picLink4.Anchor = AnchorStyles.Top;
            this.picLink4.BorderStyle = BorderStyle.FixedSingle;
            this.picLink4.Cursor = Cursors.Hand;
            this.picLink4.Image = ((Image)(resources.GetObject("picLink4.Image")));
            this.picLink4.Location = new Point(757, 143);
            this.picLink4.Name = "picLink4";
            this.picLink4.Size = new Size(184, 184);
            this.picLink4.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picLink4.TabIndex = 9;
            this.picLink4.TabStop = false;
            this.picLink4.Click += new EventHandler(this.picLink4_Click);
            this.picLink4.MouseLeave += new EventHandler(this.picLink_MouseLeave);
            this.picLink4.MouseMove += new MouseEventHandler(this.picLink_MouseMove);
            // 
            // UCWellComeScreen
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.lblLink2);
            this.Controls.Add(this.picLink4);
            this.Controls.Add(this.lblLink4);
            this.Controls.Add(this.lblLink3);
            this.Controls.Add(this.lblLink1);
            this.Controls.Add(this.picLink3);
            this.Controls.Add(this.picLink2);
            this.Controls.Add(this.panelStandard);
            this.Controls.Add(this.panelNoticeFunctionNew);
            this.Controls.Add(this.panelNoticeUpdate);
            this.Controls.Add(this.picLink1);
            this.Controls.Add(this.panelHeader);
            this.Name = "UCWellComeScreen";
            this.Size = new Size(1007, 542);
            this.Load += new EventHandler(this.WelComeScreen_Load);
            this.panelHeader.ResumeLayout(false);
            ((ISupportInitialize)(this.picLink1)).EndInit();
            ((ISupportInitialize)(this.ImageUpdate)).EndInit();
            this.panelNoticeUpdate.ResumeLayout(false);
            this.panelNoticeUpdate.PerformLayout();
            this.panelNoticeFunctionNew.ResumeLayout(false);
            this.panelNoticeFunctionNew.PerformLayout();
            ((ISupportInitialize)(this.ImageFunctionNew)).EndInit();
            this.panelStandard.ResumeLayout(false);
            this.panelStandard.PerformLayout();
            ((ISupportInitialize)(this.imgStandard)).EndInit();
            ((ISupportInitialize)(this.picLink2)).EndInit();
            ((ISupportInitialize)(this.picLink3)).EndInit();
            ((ISupportInitialize)(this.picLink4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
