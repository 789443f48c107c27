using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using JALRERO.ConnectGateway;
using JALRERO.Enum;
using JALRERO.Frm.ModuleDungChung;
using JALRERO.Frm.ModuleHeThong;
using JALRERO.Frm.ModuleMayTram.Mail;
using JALRERO.Frm.Utils;
using JALRERO.Frm.Utils.BackupRestore;
using FX.Core;
using LORSANIA.Data.WinForm;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using JALRERO.Utils;
using System.Xml.Serialization;
using JALRERO.EmailServices;
using JALRERO.Utils.Domain;
using JALRERO.Utils.ReadFiles;
using JALRERO.Data;
using JALRERO.IBHXH_SERVICE;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Services;
using JALRERO.Utils.AutoUpdate;
using JALRERO.Services.Common;
using JALRERO.Frm.Models;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Core595;
using JALRERO.Service595;
using JALRERO.Interfaces595;
using JALRERO.UserManagerWS;
using JALRERO.Utils.Sign;
using TokenUtil;
using JALRERO.Frm.ModuleTTDonVi;
using MaxDomainWS;
using JALRERO.Frm.ConnectGateway;
using MaxChungThuSoService;
using JALRERO.Frm.Utils.BackupRestore.BackupRestoreSoKetNoi;
using JALRERO.Services.SyncData.Common;
using System.Drawing.Imaging;
using JALRERO.TraCuuCoKhiDienTuMoi;
using JALRERO.Frm.ModuleQuanLyMayTram;
using JALRERO.Frm.MauIn;
using JALRERO.Frm.ModuleSignUserToken;
using JALRERO.Services.UploadtoJALRERO;
using JALRERO.VSSWS;

namespace JALRERO.Frm.Frm
{
    public partial class FMainNew : FormContainerBase
    {
        /// <summary> 
        /// Overrides the base class ProcessCmdKey method in order to provide shortcut functionalities
        /// </summary>
        /// <param name="msg">Message</param>
        /// <param name="keyData">Key</param>
        /// <returns>Boolean variable indicating if specified shortcut was processed or not</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (keyData == (Keys.K | Keys.Control))
                {
                    ChonChucNang((string)ROf2eD4Ys7vFJ4CBneJi(187762), false, "", null, null, true);
                    return true;
                }
                else if (keyData == (Keys.L | Keys.Control))
                {
                    ChonChucNang((string)ROf2eD4Ys7vFJ4CBneJi(103858), false, "", null, null, true);
                    return true;
                }
                else if (keyData == (Keys.O | Keys.Control | Keys.Alt))
                {
                    MejdMZ4xR5D4DHxmuA0I(UWiBV24Yr8IVbALQCi41());
                    return true;
                }
                else if (keyData == (Keys.I | Keys.Control | Keys.Alt))
                {
                    string dataFolder = (string)bjFCMV4Y6uhTxK1girGM(UWiBV24Yr8IVbALQCi41(), ROf2eD4Ys7vFJ4CBneJi(1674));
                    if (!A9CdEk4UXFj3TA9NGaMw(dataFolder))
                        MRk62U4U4D9JUyZZJtgn(dataFolder);
                    MejdMZ4xR5D4DHxmuA0I(dataFolder);
                    return true;
                }
                else if (keyData == (Keys.P | Keys.Control | Keys.Alt))
                {
                    string s = DateTime.Now.ToString("yyyyMMdd");
                    string dayFolder = (string)Mkqnij4xz6W4BWeHQNj5(UWiBV24Yr8IVbALQCi41(), ROf2eD4Ys7vFJ4CBneJi(92258), s);
                    if (!A9CdEk4UXFj3TA9NGaMw(dayFolder))
                        MRk62U4U4D9JUyZZJtgn(dayFolder);
                    MejdMZ4xR5D4DHxmuA0I(dayFolder);
                    return true;
                }
                else
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return false;
            }
        }

        #region private methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShowWelcomeScreen(object a, System.EventArgs b)
        {
            try
            {
                UCWellComeScreen uC = new UCWellComeScreen();
                UIControls.AddControlToPanel(po2JuL1PX3, uC, "", "");
                FRQMl64vn2EbcfJDZPMT();
            }
            catch (Exception ex)
            {
                hVIygD4xu28x7F2IrEsQ(ex, LogFileType.ERROR, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BackupDatabase(bool a, bool b = false)
        {
            string c = "";
            string d;
            bool e;
            d = mlX0At4UZpgLTbixUNB4().ReadFromRegistry(mlX0At4UZpgLTbixUNB4().REGISTRY_BACKUP_FOLDER_KEY,
                out c);
            if (d.Length > 0)
            {
                return d;
            }
            e = false;
            if (E3ABPG4U0VKylvgWlKbD(c) || b)
            {
                FBackup f = new FBackup();
                PbS8li4Uqc3u4IBjU6A7(f, a);
                if (TsCAWH4xBeE7yLbkEK4p(f, this) == System.Windows.Forms.DialogResult.OK)
                {
                    FFPU724UNuYDwIA44bWW(f);
                    e = true;
                }
            }
            else
            {
                ZThreadLoadingFrm.ShowForm((string)ROf2eD4Ys7vFJ4CBneJi(188480), null);
                string g = (string)UWiBV24Yr8IVbALQCi41();
                d = (string)C43UBh4UgKwy74ecREpM(mlX0At4UZpgLTbixUNB4(), g, c, lA5ucj4U3JDaEQf6NhSy(StSCqZ4YVmLHeIGiEK2F()));
                oETsr34xTcArOHryl5Tf();
                if (d.Length > 0)
                {
                    return d;
                }
                e = true;
            }

            if (e)
            {
                TsCAWH4xBeE7yLbkEK4p(new
                        frmShowQuickMessage("Giải nén thành công!"),
                    this);
                vkpT7q4UCyO9Sf2qoGlo();
                br4PJLsY9M();
                DwLA7H4UUGCKhOYR95Zs(N2Ax2p4UxeOCWZBRaQ5M(), false);
                if (ynsPdqxIDY != null)
                {
                    ynsPdqxIDY(this, new EventArgs());
                }
            }
            return d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FMainNew_FormClosing(object a, FormClosingEventArgs b)
        {
            try
            {
                string stPathBackup;
                FileInfo fileAmin = new FileInfo((string)bjFCMV4Y6uhTxK1girGM(UWiBV24Yr8IVbALQCi41(), ROf2eD4Ys7vFJ4CBneJi(1694)));
                if (QHVfny4UvDRthCg5Bbh4(fileAmin) / 1024 / 1024 >= 10)
                {
                    if (ZMessageNotify.YesNoQuestion(
                        "Cơ sở dữ liệu đã vượt quá hạn mức 10MB. Bạn có muốn sao lưu ngay không?",
                        "Thông báo") == System.Windows.Forms.DialogResult.Yes)
                    {
                        string stPath = BackupDatabase(true);
                        if (jQAkf94xhs8IkBgNvdNI(stPath) > 0)
                        {
                            ZMessageNotify.OkError(stPath, "Thông báo");
                        }
                        else
                        {
                            DwLA7H4UUGCKhOYR95Zs(N2Ax2p4UxeOCWZBRaQ5M(), false);
                            YFQTp04UanbuftifRUPo();
                        }
                    }
                    else
                    {
                        string _strPath = N2Ax2p4UxeOCWZBRaQ5M();
                        DwLA7H4UUGCKhOYR95Zs(_strPath, false);
                        YFQTp04UanbuftifRUPo();
                    }
                }
                else
                {
                    stPathBackup = BackupDatabase(true);
                    if (jQAkf94xhs8IkBgNvdNI(stPathBackup) > 0)
                    {
                        ZMessageNotify.OkError(stPathBackup, "Thông báo");
                    }
                    else
                    {
                        DwLA7H4UUGCKhOYR95Zs(N2Ax2p4UxeOCWZBRaQ5M(), false);
                        YFQTp04UanbuftifRUPo();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExitClick(object sender, EventArgs e)
        {
            try
            {
                FileInfo fileAmin = new FileInfo((string)bjFCMV4Y6uhTxK1girGM(UWiBV24Yr8IVbALQCi41(), ROf2eD4Ys7vFJ4CBneJi(1694)));
                if (QHVfny4UvDRthCg5Bbh4(fileAmin) / 1024 / 1024 >= 10)
                {
                    if (System.Windows.Forms.ZMessageNotify.YesNoQuestion(
                        "Cơ sở dữ liệu đã vượt quá hạn mức 10MB. Bạn có muốn sao lưu ngay không?",
                        "Thông báo")
                        == System.Windows.Forms.DialogResult.Yes)
                    {
                        string path = BackupDatabase(true);
                        if (path.Length > 0)
                        {
                            System.Windows.Forms.ZMessageNotify.OkError(path, "Thông báo");
                        }
                        else
                        {
                            vkpT7q4UCyO9Sf2qoGlo();
                            br4PJLsY9M();
                            DwLA7H4UUGCKhOYR95Zs(N2Ax2p4UxeOCWZBRaQ5M(), false);
                            if (ynsPdqxIDY != null)
                            {
                                ynsPdqxIDY(this, new EventArgs());
                            }
                        }
                    }
                    else
                    {
                        vkpT7q4UCyO9Sf2qoGlo();
                        br4PJLsY9M();
                        string strPath = N2Ax2p4UxeOCWZBRaQ5M();
                        DwLA7H4UUGCKhOYR95Zs(strPath, false);
                        if (ynsPdqxIDY != null)
                        {
                            ynsPdqxIDY(this, new EventArgs());
                        }
                    }
                }
                else
                {
                    if (System.Windows.Forms.ZMessageNotify.YesNoQuestion(
                        "Lưu trữ dữ liệu trước khi thoát?", "Thông báo")
                        == System.Windows.Forms.DialogResult.Yes)
                    {
                        /*Backup DB truoc khi tat*/
                        string path = BackupDatabase(true);
                        if (path.Length > 0)
                        {
                            System.Windows.Forms.ZMessageNotify.OkError(path, "Thông báo");
                        }
                        else
                        {
                            vkpT7q4UCyO9Sf2qoGlo();
                            br4PJLsY9M();
                            DwLA7H4UUGCKhOYR95Zs(N2Ax2p4UxeOCWZBRaQ5M(), false);
                            if (ynsPdqxIDY != null)
                            {
                                ynsPdqxIDY(this, new EventArgs());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<QuickMessage> GetAllQuickMessage()
        {
            object[] resultArray = null;
            var xmlMess = new List<QuickMessage>();
            var servicesClient = ServicesClient.GetServicesClient();
            string function_code = fIqLGD229lSjJ5WdNe.vOwRpbgfrkMmQd3Bpr.dXPwtrP7IZq(188356);
            string soft_code = fIqLGD229lSjJ5WdNe.vOwRpbgfrkMmQd3Bpr.dXPwtrP7IZq(188372);
            byte[] dataInput = new byte[0];
            servicesClient.SendRequest(fIqLGD229lSjJ5WdNe.vOwRpbgfrkMmQd3Bpr.dXPwtrP7IZq(167858), function_code, soft_code, fIqLGD229lSjJ5WdNe.vOwRpbgfrkMmQd3Bpr.dXPwtrP7IZq(167872), fIqLGD229lSjJ5WdNe.vOwRpbgfrkMmQd3Bpr.dXPwtrP7IZq(188388), "", dataInput, ref resultArray);
            if (resultArray != null)
            {
                if (resultArray[0].ToString().IndexOf("0000") != -1)
                {
                    var tmpstring = resultArray[0].ToString();
                    if (tmpstring.Contains(JALRERO.Utils.Core.IVanConst.RETVAL_CODE_SPLIT_CHAR))
                    {
                        var tmpSplit = tmpstring.Split(char.Parse(JALRERO.Utils.Core.IVanConst.RETVAL_CODE_SPLIT_CHAR));
                        if (tmpSplit[1].Contains(JALRERO.Utils.Core.IVanConst.SPLIT_CONTENT_MESSAGE_CHAR))
                        {
                            tmpstring = tmpSplit[1] as string;
                            if (tmpstring.Contains(JALRERO.Utils.Core.IVanConst.NEWLINE_SPLIT_CHAR))
                            {
                                tmpSplit = tmpstring.Split(char.Parse(JALRERO.Utils.Core.IVanConst.NEWLINE_SPLIT_CHAR));
                                foreach (var i in tmpSplit)
                                {
                                    if (i.Contains(JALRERO.Utils.Core.IVanConst.SPLIT_CONTENT_MESSAGE_CHAR))
                                    {
                                        var splitContent = i.Split(char.Parse(JALRERO.Utils.Core.IVanConst.SPLIT_CONTENT_MESSAGE_CHAR));
                                        var quickMessage = new QuickMessage();
                                        quickMessage.id = splitContent[0];
                                        quickMessage.amnd_date = splitContent[1];
                                        quickMessage.message = splitContent[2];
                                        xmlMess.Add(quickMessage);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return xmlMess;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCheckChangeLog(object a, System.EventArgs b)
        {
            try
            {
                QqwjH84YiEMy7SnUbFgB(StSCqZ4YVmLHeIGiEK2F());
                if (!g5jivn4xo7yiTldbqZUm(ROf2eD4Ys7vFJ4CBneJi(188338)))
                {
                    fwsIo84xPcjhJ7KS2hdO(new FChangeLog());
                }
            }
            catch (Exception ex1)
            {
                ShowLogWinForm.ShowException_MessageBox(ex1, false, "");
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExplorerBar_ItemClick(object a, ItemEventArgs b)
        {
            try
            {
                if (!ndZPFQ1Maj)
                {
                    ndZPFQ1Maj = true;
                    ChonChucNang((string)KsTt294UeiiggGOA30OB(kl20to4UKMBHZF1gHa8c(b)), true, (string)phQWne4vcGInpsZDgr76(qVqhX04UmG61EiWPSZUO(kl20to4UKMBHZF1gHa8c(b))), null, null, true);
                    ndZPFQ1Maj = false;
                }
            }
            catch (Exception ex1)
            {
                ShowLogWinForm.ShowException_MessageBox(ex1, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExplorerBar_GroupExpanded(object a, GroupEventArgs b)
        {
            try
            {
                foreach (UltraExplorerBarGroup i in uSWjZE4va1UphGjntGUv(xNYJ0Dhy5l))
                {
                    if (dVIS8c4Ul7nIYqVuwtbA(i) != dVIS8c4Ul7nIYqVuwtbA(NjXKLF4UQYqYUMFuXuaW(b)))
                        clGdJE4UYYAVWTtkGmiG(i, false);
                }
            }
            catch (Exception ex1)
            {
                ShowLogWinForm.ShowException_MessageBox(ex1, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenHelp()
        {
            try
            {
                MejdMZ4xR5D4DHxmuA0I("https://help.example/index.html#page/Ph%E1%BA%A7nm%E1%BB%81m%20m%C3%A1y%20tr%E1%BA%A1m/Giao_dien_phan_mem.html#");
            }
            catch (Exception e1)
            {
                hVIygD4xu28x7F2IrEsQ(e1, LogFileType.ERROR, "");
            }
        }

        /* CMD khai bao ham cac su kien */

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRunCommand(object a, System.EventArgs b)
        {
            viV5HN4x8CutYexd7hWp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHelpClick(object a, System.EventArgs b)
        {
            OpenHelp();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShowOptions(object a, System.EventArgs b)
        {
            FOption frmOption = new FOption();
            GeEFkC4xSDwjSvNXihqK(frmOption, false);
            TsCAWH4xBeE7yLbkEK4p(frmOption, this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShowFeedback(object a, System.EventArgs b)
        {
            FFeedBack_New frmOption = new FFeedBack_New();
            GeEFkC4xSDwjSvNXihqK(frmOption, false);
            TsCAWH4xBeE7yLbkEK4p(frmOption, this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRestoreCompressedData(object a, System.EventArgs b)
        {
            xV78rG4UcaacdVD7RLLM(lYyjeW4vFjw4fTYDWVbb(Xk37by4UJ7OQ7tlNVNcI(StSCqZ4YVmLHeIGiEK2F())));
            ZMessageNotify.OkInformation("Dữ liệu bị nén đã được hoàn lại!", "Thông báo");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShowUnitInfo(object a, System.EventArgs b)
        {
            ThongTinDonVi frmOption = new ThongTinDonVi();
            UIControls.AddControlToPanel(po2JuL1PX3, frmOption, "", "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShowAccountInfo(object a, System.EventArgs b)
        {
            ThongTinTaiKhoan frmOption = new ThongTinTaiKhoan();
            UIControls.AddControlToPanel(po2JuL1PX3, frmOption, "", "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOpenExternal(object a, System.EventArgs b)
        {
            gd4e0P4UtVcjFkuhXJvS(bjFCMV4Y6uhTxK1girGM(UWiBV24Yr8IVbALQCi41(), ROf2eD4Ys7vFJ4CBneJi(188706)), ROf2eD4Ys7vFJ4CBneJi(173320));
        }
    }
}
