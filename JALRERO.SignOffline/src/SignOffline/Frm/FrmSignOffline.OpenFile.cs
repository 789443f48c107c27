/*
 * Loads a chosen .zip of exported dossiers into the grid: it unpacks the archive into a new
 * timestamped folder, reads the unit's account details from the first top-level XML, then loads
 * each dossier XML named after the unit code, rebases its file paths onto the unpacked folder and
 * binds the list to grdHoSo. Afterward it draws row icons, enables the sign button and builds
 * _ketxuat_Model from the account details, which the sign handlers depend on. SetStatus decides
 * which of the two action buttons can be used, and InvokeIfRequired runs an action on the UI
 * thread.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Ionic.Zip;
using JALRERO.Service595.Model;
using JALRERO.Service595.Model.KetXuatWinform;
using JALRERO.Utils.Sign;
using JALRERO.SignOffline.Utils;
using JALRERO.Enum;
using JALRERO.SignOffline.Properties;
using JALRERO.ConstUpdate;
namespace JALRERO.SignOffline.Frm
{
    public partial class FrmSignOffline : UserControl
    {
        /// <summary>
        /// Button states: 0 disables both; 1 enables Ký and leaves Ký &amp; gửi as it was; 2 allows
        /// only Ký &amp; gửi; 3 allows only Ký; any other value changes nothing.
        /// </summary>
        private void SetStatus(int status)
        {
            switch (status)
            {
                case 0:
                    btnKy.Enabled = btnKyGui.Enabled = false;
                    break;
                case 1:
                    btnKy.Enabled = true;
                    break;
                case 2:
                    btnKy.Enabled = false;
                    btnKyGui.Enabled = true;
                    break;
                case 3:
                    btnKy.Enabled = true;
                    btnKyGui.Enabled = false;
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Calls Invoke when running on a thread other than the control's, so the action runs on
        /// the UI thread; otherwise the action runs directly.
        /// </summary>
        private void InvokeIfRequired(Action action)
        {
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        private void HeThongCtrl_Load(object sender, EventArgs e)
        {
            ofdFile.Title = ConstVariablesUpdate.M_Vi04_ChonFileCan_Ky;
            ofdFile.ShowDialog();
            // The dialog's result isn't checked; the text box takes whatever FileName holds after
            // the dialog closes, or empty when that is blank.
            txtFile.Text = !string.IsNullOrWhiteSpace(ofdFile.FileName) ? ofdFile.FileName : string.Empty;
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            string fileOut = Application.StartupPath + ConstVariablesUpdate.UploadFolder;
            // Each read unpacks into a new folder named GiaiNen_ plus a yyyyMMddHHmmssfff stamp;
            // the trailing backslash is kept by GetFullPath and is relied on below when paths are
            // compared and trimmed.
            fileOut = Path.GetFullPath(fileOut + @"\GiaiNen_" + TextUtils.ToDate(DateTime.Now, "yyyyMMddHHmmssfff") + @"\");
            if (string.IsNullOrWhiteSpace(txtFile.Text))
            {
                SetTextLocal.MsgWar(ConstVariablesUpdate.M_Vi20_ChuaChonFile);
                return;
            }
            if (!File.Exists(txtFile.Text))
            {
                SetTextLocal.MsgWar(ConstVariablesUpdate.M_Vi20_ChuaChonFile);
                return;
            }
            try
            {
                _danhSachCKS_Full = new List<string>();
                IEnumerable rows;
                try
                {
                    if (!Directory.Exists(fileOut))
                        Directory.CreateDirectory(fileOut);
                    using (var files = ZipFile.Read(txtFile.Text, new ReadOptions { Encoding = Encoding.UTF8 }))
                    {
                        files.Encryption = EncryptionAlgorithm.WinZipAes256;
                        var basePath = Path.GetFullPath(fileOut);
                        foreach (var f in files)
                        {
                            var targetPath = Path.GetFullPath(Path.Combine(basePath, f.FileName));
                            // Entries whose combined path resolves outside the extraction folder,
                            // for example a name that climbs with ..\, are skipped rather than
                            // written.
                            if (!targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                            {
                                continue;
                            }
                            f.Extract(fileOut, ExtractExistingFileAction.OverwriteSilently);
                        }
                    }
                    // Only the top folder is searched; the first XML found supplies, from its
                    // first table's first row, the ThongTin stored in Program.ThongTinAdmin.
                    var files_Xml = Directory.GetFiles(fileOut, "*.xml");
                    if (files_Xml.Count() == 0)
                    {
                        SetTextLocal.MsgWar(ConstVariablesUpdate.M_Vi27_ThuMucKhongCoFileXml);
                        return;
                    }
                    var ds = new DataSet();
                    ds.ReadXml(files_Xml[0]);
                    var row = ds.Tables[0].Rows[0];
                    var ttinAdmin = DataTableProcess.CreateEntity<JALRERO.Frm.ThongTin>(row);
                    Program.ThongTinAdmin = ttinAdmin;
                    // Dossier files are found in every subfolder by the MaDonVi prefix, so the
                    // account record must be read first.
                    var files_Export = Directory.GetFiles(fileOut, Program.ThongTinAdmin.MaDonVi + "*.xml", SearchOption.AllDirectories);
                    var hoSoList = new List<HoSoModel>();
                    foreach (var i in files_Export)
                    {
                        var hoSo = (HoSoModel)GenerateXML.GetObjectToFile<HoSoModel>(i);
                        var path_file = Path.GetDirectoryName(i);
                        //xu ly trong thu muc ket xuat
                        if (path_file != null)
                        {
                            // Separators are normalised so the old FilePath matches the backslash
                            // paths it is replaced in below.
                            hoSo.FilePath = hoSo.FilePath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
                            // path_KetXuat is the dossier's folder relative to fileOut; e.g.
                            // fileOut C:\U\GiaiNen_1\ and a file in C:\U\GiaiNen_1\HS01 give HS01.
                            var path_KetXuat = path_file.Replace(fileOut, "");
                            var pathHoSo = hoSo.FilePath;
                            hoSo.FilePath = fileOut + path_KetXuat;
                            // Rebases the copy path: with old FilePath D:\KX and copy D:\KX\a.xml,
                            // the folder D:\KX becomes C:\U\GiaiNen_1\, then HS01\ and a.xml are
                            // appended, giving C:\U\GiaiNen_1\HS01\a.xml.
                            hoSo.FilePath_BanSao = Path.GetDirectoryName(hoSo.FilePath_BanSao).Replace(pathHoSo, fileOut) + path_KetXuat + @"\" + Path.GetFileName(hoSo.FilePath_BanSao).Replace(pathHoSo, fileOut);
                            // Each form is reset to the default signing state and marked DaKyXong,
                            // and its copy and archive paths are rebased the same way as the
                            // dossier's.
                            foreach (var item in hoSo.ListToKhaiModels)
                            {
                                item.TrangThaiKy = default(EKy);
                                item.TrangThai = EKetXuat.DaKyXong;
                                item.FilePath_BanSao = Path.GetDirectoryName(item.FilePath_BanSao).Replace(pathHoSo, fileOut) + path_KetXuat + @"\" + Path.GetFileName(item.FilePath_BanSao).Replace(pathHoSo, fileOut);
                                item.FilePath = hoSo.FilePath;
                                item.FilePath_LuuTru = Path.GetDirectoryName(item.FilePath_LuuTru).Replace(pathHoSo, fileOut) + path_KetXuat + @"\" + Path.GetFileName(item.FilePath_LuuTru).Replace(pathHoSo, fileOut);
                                // "Ký" signs the form's copy taken from the zip
                                item.fileExport = item.FilePath_BanSao;
                            }
                            hoSo.LoaiKetXuat = EKetXuat.DaKyXong;
                            hoSo.IsCheck = true;
                            // The loaded dossier XML is removed from the unpacked folder.
                            File.Delete(i);
                        }
                        hoSoList.Add(hoSo);
                    }
                    // An empty list disables both buttons.
                    if (hoSoList.Count > 0)
                    {
                        SetStatus(1);
                    }
                    else
                    {
                        SetStatus(0);
                    }
                    _bs_FileToKhai.DataSource = hoSoList;
                    grdHoSo.DataSource = _bs_FileToKhai;
                    // Rows are expanded while they are formatted and collapsed again at the end.
                    grdHoSo.Rows.ExpandAll(true);
                }
                catch (Exception ex)
                {
                    // Any failure in unpacking or reading shows one warning and stops before the
                    // grid is formatted or _ketxuat_Model is built.
                    SetTextLocal.MsgWar(ConstVariablesUpdate.M_Vi23_GiaiNenThatBai);
                    LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                    return;
                }
                FormatGrid();
                rows = grdHoSo.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
                if (rows == null)
                {
                    return;
                }
                foreach (UltraGridRow row in rows)
                {
                    // Only rows whose LOI_DA_GUI cell text equals YES get their sent or error icon
                    // redrawn and the row refreshed.
                    if (TextUtils.ToString(row.Cells[DataGridHelper.ColumnKey.LOI_DA_GUI].Value) != DataGridHelper.ColumnCaption.YES)
                    {
                        continue;
                    }
                    MarkRow(row);
                    UpdateRow(row);
                }
                grdHoSo.Rows.ExpandAll(false);
                FormatGrid();
            }
            catch (Exception ex)
            {
                SetTextLocal.MsgWar(ConstVariablesUpdate.M_Vi23_GiaiNenThatBai);
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                return;
            }
            try
            {
                // Built only after a successful load, from the credentials just read; if this
                // throws, the previous _ketxuat_Model stays in place and a warning is shown.
                _ketxuat_Model = new KetXuatWinform(Program.ThongTinAdmin.TaiKhoan, Program.ThongTinAdmin.MatKhauMaHoa);
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                SetTextLocal.MsgWar("Cấu hình chữ ký số không đúng, vui lòng kiểm tra lại ");
            }
        }

        private void SetIconLoiDaGui(UltraGridRow row)
        {
            // With no send status the icon is cleared and the cell text is left as it is.
            if (row.Cells[_obj_HoSo.NameProperty(x => x.loi_da_gui)].Value == null)
            {
                row.Cells[_obj_HoSo.NameProperty(x => x.loi_da_gui_str)].Appearance.Image = null;
                return;
            }
            var loiDaGui = (EGui)row.Cells[_obj_HoSo.NameProperty(x => x.loi_da_gui)].Value;
            switch (loiDaGui)
            {
                case EGui.DaGui:
                    row.Cells[_obj_HoSo.NameProperty(x => x.loi_da_gui_str)].Appearance.Image = Resources.success;
                    break;
                case EGui.Loi:
                    row.Cells[_obj_HoSo.NameProperty(x => x.loi_da_gui_str)].Appearance.Image = Resources.error;
                    break;
            }
            // Values other than DaGui and Loi keep the existing image; the text is blanked so only
            // the icon shows.
            row.Cells[_obj_HoSo.NameProperty(x => x.loi_da_gui_str)].Value = "";
        }
    }
}
