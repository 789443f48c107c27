/*
 * Loads one page of transaction history for a declaration id on a background task while a modal
 * waiting form blocks the UI, and turns each gateway record into a TransactionInfoView row
 * appended to the shared listTransactionView. Before the gateway is read, the locally stored
 * declarations for the id are indexed by so_ho_so_ao, so that a transaction carrying the same key
 * can write its sender code and folder back to that declaration and its history record. The method
 * also sets the paging fields transactionPaging and totalPage, and in a finally block it sets
 * loadCompleted and closes the waiting form, whether the task returned early, finished or failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Utils.Core;
using FX.Core;
using JALRERO.Core;
using JALRERO.Utils;
using JALRERO.Utils.View;
using JALRERO.Core.Domain;
using JALRERO.Core.Signature;
using System.Text.RegularExpressions;
using System.Security.Cryptography.X509Certificates;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Security.Cryptography;
using Infragistics.Win;
using Infragistics.Documents.Excel;
using JALRERO.Services;
using System.Globalization;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Profiles.m595;
using JALRERO.Enum;
using System.Web;
using Ionic.Zip;

namespace JALRERO.Frm.ModuleKetXuat
{
    public partial class FLichSuGiaoDich : UserControl
    {
        /// <summary>
        /// Results are not returned. They land in the class fields listTransactionView,
        /// transactionPaging, totalPage and loadCompleted, which the caller reads after this method
        /// comes back.
        /// </summary>
        void BuildLichSuGiaoDichTrongNgay(string id)
        {
            // These locals are written inside the task lambda, so they are captured by the
            // closure.
            int total = 0;
            bool checkLoad = false;
            // The form is created on the calling thread so that the task can close it through
            // Invoke when the work ends.
            FLoading1 waitingForm = new FLoading1();
            // The work runs off the UI thread while ShowDialog below keeps the message pump alive,
            // so the Invoke in the finally block can be dispatched.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // Danh sách hồ sơ nhận được trong ngày
                    var itkService = IoC.Resolve<ItkDotKeKhaiService>();
                    var itkHSoService = IoC.Resolve<ILichSuGuiGiaoDichService>();
                    // The list is sorted newest first by ngay_gui, so when keys repeat, the
                    // dictionary below keeps the most recent declaration.
                    var listHoSo = itkService.LayDotKeKhai(id).OrderByDescending(p => p.ngay_gui).ToList();

                    // Maps so_ho_so_ao to the declaration that a matching gateway transaction will
                    // update. Entries are removed once used, so each declaration is updated at
                    // most once per load.
                    Dictionary<string, tkDotKeKhai> dicHoSo = new Dictionary<string, tkDotKeKhai>();

                    // The index-building loop only changes objects in memory. A failure inside it
                    // is rolled back and logged, and loading goes on with whatever the dictionary
                    // holds so far.
                    var resultt = itkService.BeginTran();
                    try
                    {
                        foreach (var item in listHoSo)
                        {
                            // Declarations with no so_ho_so_ao cannot be matched to a transaction,
                            // so they are skipped.
                            if (!StringUtil.IsNotNull(item.so_ho_so_ao))
                            {
                                continue;
                            }
                            else if (dicHoSo.ContainsKey(item.so_ho_so_ao))
                            {
                                // A later, older declaration with a key already stored has its
                                // in-memory key cleared and is left out of the dictionary. For
                                // example, two records keyed "A" sent at 10:00 and 09:00 keep only
                                // the 10:00 one.
                                item.so_ho_so_ao = "";
                            }
                            else
                            {
                                dicHoSo.Add(item.so_ho_so_ao, item);
                            }
                        }

                        itkService.CommitTran(resultt);
                    }
                    catch (Exception e)
                    {
                        itkService.RolbackTran(resultt);
                        LogFile.LogExceptionToFile(e, LogFileType.Error, "");
                    }
                    // Lịch sử giao dịch
                    var lichSu = JALRERO.Utils.ConnectGateway.GetListTransaction(id, XemLichSuHN, pageIndex, 10, txFullText.Text);
                    // An empty or missing gateway result returns before the paging fields are
                    // touched. The finally block still runs, so the waiting form closes and
                    // loadCompleted is set.
                    if (lichSu == null) { return; }
                    if (lichSu.listTransaction == null || lichSu.listTransaction.Count <= 0) { return; }

                    // The page size of 10 is used both in the gateway request and in the paging
                    // math that follows.
                    transactionPaging = lichSu;
                    total = transactionPaging.total;
                    // Integer division rounded up. A total of 25 gives 25 / 10 = 2, and since 2 *
                    // 10 < 25 the result becomes 3. A total of 20 stays at 2.
                    totalPage = transactionPaging.total / 10;
                    if ((totalPage * 10) < transactionPaging.total) { totalPage = totalPage + 1; }

                    var datas = lichSu.listTransaction;
                    // Enum-based template models used further down to match attachment file names
                    // to display names and file types.
                    var dataMb = EnumHelper.GetEnumListModels<MauBieuEmail>();
                    int index = 0;

                    if (datas.Any())
                    {
                        foreach (var item in datas)
                        {
                            index++;
                            var info = new TransactionInfoView();

                            // The running number continues across pages. With pageIndex 2, the
                            // first row gets 1 + 20 = 21.
                            info.STT = index + (pageIndex * 10);
                            info.id = item.id;
                            info.thoi_gian_gui_di = item.thoi_gian_gui_di;
                            info.thoi_gian_gui_di_Norvovan = item.thoi_gian_gui_di_Norvovan;
                            // Dates arrive as strings parsed with the invariant culture and are
                            // shown as dd/MM/yyyy HH:mm:ss. If parsing throws, the error is only
                            // logged and ngay_gui_Str keeps its default value.
                            if (!string.IsNullOrEmpty(item.ngay_gui))
                            {
                                try
                                {
                                    DateTime ngayGui = DateTime.Parse(item.ngay_gui, CultureInfo.InvariantCulture);
                                    info.ngay_gui_Str = ngayGui.ToString("dd/MM/yyyy HH:mm:ss");
                                }
                                catch (Exception ex)
                                {
                                    LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                                }
                            }
                            else
                            {
                                info.ngay_gui_Str = "";
                            }
                            if (!string.IsNullOrEmpty(item.ngay_xu_ly))
                            {
                                try
                                {
                                    DateTime ngayXuLy = DateTime.Parse(item.ngay_xu_ly, CultureInfo.InvariantCulture);
                                    info.ngay_xu_ly_Str = ngayXuLy.ToString("dd/MM/yyyy HH:mm:ss");
                                }
                                catch (Exception ex)
                                {
                                    LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                                }
                            }
                            else
                            {
                                info.ngay_xu_ly_Str = "";
                            }
                            info.transaction_id = item.transaction_id;
                            info.Ma_NoiGui = item.Ma_NoiGui;
                            info.Ma_NoiNhan = item.Ma_NoiNhan;
                            info.So_thongDiep = item.So_thongDiep;
                            info.ket_qua_xu_ly = item.ket_qua_xu_ly;
                            info.fileName = item.fileName;
                            // The receiving agency is looked up first through DanhMucUtil. When
                            // that returns null, the raw code is kept and the name is fetched from
                            // the database service by the same code.
                            JALRERO.Core.Domain.dmCQBHXH cqJALRERO = DanhMucUtil.GetCoQuanJALRERO(item.coQuanJALRERO);
                            if (cqJALRERO != null)
                            {
                                info.CoQuanJalrero = cqJALRERO.id;
                                info.Ten_NoiNhan = cqJALRERO.ten_don_vi;
                            }
                            else
                            {
                                info.CoQuanJalrero = item.coQuanJALRERO;
                                JALRERO.Core595.DanhMuc.dmCQBHXH cqDB = IoC.Resolve<IdmCQBHXHService>().GetByMa(item.coQuanJALRERO);
                                if (cqDB != null)
                                {
                                    info.Ten_NoiNhan = cqDB.ten_don_vi;
                                }
                            }
                            if (StringUtil.IsNotNull(info.Ten_NoiNhan))
                            {
                                // Every occurrence of "0000" is removed from the agency name, and
                                // the result is then trimmed.
                                info.Ten_NoiNhan = info.Ten_NoiNhan.Replace("0000", "");
                                info.Ten_NoiNhan = info.Ten_NoiNhan.Trim();
                            }
                            info.forder = "";
                            info.thu_muc = item.thu_muc;
                            info.So_hoSoAo = item.so_ho_so_ao;
                            // The local folder path is built only when the transaction has a
                            // thu_muc. It is made from the startup path, tax code, unit code,
                            // normalized sender code, transaction id, send time and thu_muc.
                            // Otherwise forder stays empty.
                            if (StringUtil.IsNotNull(item.thu_muc))
                            {
                                string folder = string.Concat(new string[]
                                {
                                    Application.StartupPath, "#290954", CurrentUser.GetInfo().MaSoThue, "#92258", CurrentUser.GetMaDonVi(), "#183598",
                                    ConvertUI.ChuanHoaChuoiDangSoUS(info.Ma_NoiGui, "", true), "#183598",
                                    info.transaction_id.Replace("#107020", "#183598"), "#183598",
                                    info.thoi_gian_gui_di, "#183598", item.thu_muc
                                });
                                info.forder = folder;
                            }
                            // result
                            if (!CheckAuthentication())
                            {
                                // When CheckAuthentication returns false, the state comes from the
                                // first matching test on trang_thai, so_ho_so, ma_tra_cuu,
                                // So_thongDiep and thu_muc. Both the case with no record number
                                // and no lookup code and the case where nothing matches set
                                // checkLoad.
                                info.so_ho_so = item.so_ho_so;
                                info.so_ho_so_Str = item.so_ho_so + (StringUtil.IsNotNull(item.ma_tra_cuu) ? "#188896" + item.ma_tra_cuu : "");
                                info.state = "#290998";
                                if (item.trang_thai == "#291018" && StringUtil.IsNull(item.so_ho_so) && StringUtil.IsNull(item.ma_tra_cuu))
                                {
                                    info.state = "#291024";
                                    checkLoad = true;
                                }
                                else if (item.trang_thai == "#291018" && ((StringUtil.IsNotNull(item.so_ho_so) && StringUtil.IsNotNull(item.ma_tra_cuu)) || item.So_thongDiep == "#231162"))
                                {
                                    // The receiving agency name is appended to this state text.
                                    info.state = "#291088" + info.Ten_NoiNhan;
                                }
                                else if (StringUtil.IsNotNull(item.So_thongDiep) && (item.So_thongDiep.Contains("#269630") || item.So_thongDiep.Contains("#231162")))
                                {
                                    info.state = "#291134";
                                }
                                else if (StringUtil.IsNotNull(item.thu_muc))
                                {
                                    info.state = "#291162";
                                }
                                else
                                {
                                    checkLoad = true;
                                }
                                // A non-empty thong_bao replaces the processing result copied from
                                // the gateway record.
                                if (StringUtil.IsNotNull(item.thong_bao))
                                {
                                    info.ket_qua_xu_ly = item.thong_bao;
                                }
                            }
                            else
                            {
                                // When CheckAuthentication returns true, the state is picked by
                                // trang_thai together with attachments, noi_dung and
                                // ket_qua_xu_ly. Tests run in order and the first match wins.
                                info.state = "#290998";
                                if (item.trang_thai == "#291018" && StringUtil.IsNull(item.so_ho_so) && StringUtil.IsNull(item.ma_tra_cuu))
                                {
                                    info.state = "#291200";
                                }
                                else if (item.trang_thai == "#291018" && item.list_attach != null && item.list_attach.Count > 0)
                                {
                                    info.state = "#291234";
                                }
                                else if (item.trang_thai == "#291018" && StringUtil.IsNotNull(item.noi_dung))
                                {
                                    info.state = "#291266";
                                }
                                else if (item.trang_thai == "#291294" && StringUtil.IsNull(item.ket_qua_xu_ly))
                                {
                                    info.state = "#291300";
                                }
                                else if (item.trang_thai == "#291294")
                                {
                                    info.state = "#291300";
                                }
                                // This test looks at info.So_thongDiep, which was copied from the
                                // gateway record above.
                                if (info.So_thongDiep.Contains("#107456"))
                                {
                                    checkLoad = true;
                                }
                                // noi_dung takes precedence over ket_qua_xu_ly. It is first copied
                                // raw, then replaced by an HTML-decoded and cleaned copy when
                                // decoding leaves text.
                                if (!string.IsNullOrEmpty(item.noi_dung))
                                {
                                    info.ket_qua_xu_ly = item.noi_dung;
                                    string noiDung = HttpUtility.HtmlDecode(item.noi_dung);
                                    if (!string.IsNullOrEmpty(noiDung))
                                    {
                                        // A case-insensitive regex and two literal replacements
                                        // strip markup fragments from the decoded text before it
                                        // is shown.
                                        string ketQua = new Regex("#181844", RegexOptions.IgnoreCase).Replace(noiDung, "");
                                        ketQua = ketQua.Replace("#291316", "").Replace("#101744", "");
                                        // Only one break is inserted: the first space at or after
                                        // index 80 is replaced. For example, text of 100
                                        // characters whose first space from index 80 is at 85 gets
                                        // the separator at 85, and the rest is left unchanged.
                                        // Text with no space past index 80 is left as is.
                                        if (ketQua.Length > 80)
                                        {
                                            for (int i = 80; i < ketQua.Length; i++)
                                            {
                                                if (ketQua[i] == ' ')
                                                {
                                                    ketQua = string.Concat(ketQua.Substring(0, i), "#101744", ketQua.Substring(i + 1, ketQua.Length - i - 1));
                                                    break;
                                                }
                                            }
                                        }
                                        info.ket_qua_xu_ly = ketQua;
                                    }
                                }
                            }

                            // A transaction whose so_ho_so_ao matches a stored declaration writes
                            // its sender code and folder back to that declaration and to the
                            // history record found by the same key.
                            if (dicHoSo.ContainsKey(item.so_ho_so_ao))
                            {
                                var hs = dicHoSo[item.so_ho_so_ao];
                                LichSuGuiGiaoDich lsHso = itkHSoService.GetByMaTraCuu(item.so_ho_so_ao);

                                // Data is serialized before ma_noi_gui and forder are changed, so
                                // it holds the declaration as it was read.
                                info.Data = Newtonsoft.Json.JsonConvert.SerializeObject(hs);
                                var resultTran = itkService.BeginTran();
                                try
                                {
                                    hs.ma_noi_gui = item.Ma_NoiGui;
                                    hs.forder = info.forder;
                                    if (lsHso != null)
                                    {
                                        lsHso.ma_noi_gui = item.Ma_NoiGui;
                                        lsHso.forder = info.forder;
                                    }
                                    // The history record and the declaration are saved in one
                                    // transaction. A failure rolls both back and is logged, and
                                    // the row is still added to the list.
                                    itkHSoService.Update(lsHso);
                                    itkService.Update(hs);

                                    itkService.CommitTran(resultTran);
                                }
                                catch (Exception e)
                                {
                                    itkService.RolbackTran(resultTran);
                                    LogFile.LogExceptionToFile(e, LogFileType.Error, "");
                                }
                                // The key is removed so that a later transaction with the same
                                // so_ho_so_ao does not update the same declaration again.
                                dicHoSo.Remove(item.so_ho_so_ao);
                            }
                            ((TransactionInfo)info).list_attach = item.list_attach;

                            if (((TransactionInfo)info).list_attach != null)
                            {
                                foreach (var file in ((TransactionInfo)info).list_attach)
                                {
                                    if (!StringUtil.IsNotNull(file.fileName))
                                    {
                                        continue;
                                    }
                                    // Attachments without a file name are skipped. For the rest,
                                    // the cleaned name is matched against the template models, and
                                    // the template name is shown when one matches, otherwise the
                                    // cleaned name.
                                    string tenFile = file.fileName.Replace("#291322", "").Trim();
                                    var mb = dataMb.FirstOrDefault(p => p.Matcher == tenFile);
                                    file.tenFileShow = mb != null ? mb.Name : tenFile;
                                    // fileType is set only when exactly one template model matches
                                    // MaTenFileGoc. Zero or several matches leave it unchanged.
                                    if (dataMb.Count(p => p.Matcher == file.MaTenFileGoc) == 1)
                                    {
                                        file.fileType = dataMb.FirstOrDefault(p => p.Matcher == file.MaTenFileGoc).Name;
                                    }
                                    // ma_tep is set to a local file path built from the startup
                                    // path, tax code, unit code, transaction id, send time and
                                    // original file code.
                                    file.ma_tep = string.Concat(new string[]
                                    {
                                        Application.StartupPath, "#291334", CurrentUser.GetInfo().MaSoThue, "#92258", CurrentUser.GetMaDonVi(), "#183598",
                                        info.transaction_id.Replace("#92258", "#183598").Replace("#107020", ""), "#183598",
                                        info.thoi_gian_gui_di.Replace("#107020", ""), "#183598",
                                        file.MaTenFileGoc.Replace("#107020", ""), "#204232"
                                    });
                                }
                            }
                            // Rows are appended to the shared list from the background thread, in
                            // gateway order.
                            listTransactionView.Add(info);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any other failure is reported in a message box. Rows added before the
                    // failure stay in the list.
                    ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                }
                finally
                {
                    // loadCompleted is set before the form is closed, so code that runs after
                    // ShowDialog returns sees it as true.
                    loadCompleted = true;
                    Invoke(new Action(() =>
                    {
                        waitingForm.Close();
                    }));
                }
            });
            // Blocks the caller until the task closes the form, which makes this method
            // effectively synchronous for its caller.
            waitingForm.ShowDialog();
        }
    }
}
