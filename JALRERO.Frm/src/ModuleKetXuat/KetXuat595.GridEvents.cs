using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Linq;
using Newtonsoft.Json;

using System.Windows.Forms;
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.XML;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using JALRERO.Service595;

using JALRERO.Utils;
using JALRERO.Utils.Sign;

using Ionic.Zip;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using FX.Core;
using LORSANIA.Data;

using JALRERO.Service595.Model;
using JALRERO.Data;
using Castle.Core.Internal;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using System.Diagnostics;
using System.Web;
using NPOI.HSSF.Util;
using JALRERO.Services;

namespace JALRERO.Frm.ModuleKetXuat
{
    public partial class KetXuat595 : UserControl
    {

       
        #region [Các sự kiện của grid]
        private void ugHoSo_MouseDoubleClick(object sender, CellEventArgs e)
        {
            try
            {
                string hoso = "";
                if (e.Cell == null)
                    return;
                UltraGridRow row = e.Cell.Row;
                string columnKey = e.Cell.Column.Key;
                if (columnKey == _hoSoProperty.NameProperty(x => x.thu_muc))
                {
                    string folderKey = _hoSoProperty.NameProperty(x => x.folder_ket_xuat);
                    if (row.Cells[folderKey].Value == null || string.IsNullOrEmpty(row.Cells[folderKey].Value.ToString()))
                    {
                        ZMessageNotify.OkWarning("Chưa có thư mục kết xuất", "Thông Báo");
                    }
                    else
                    {
                        hoso = row.Cells[folderKey].Value.ToString();
                        if (Directory.Exists(hoso))
                        {
                            System.Diagnostics.Process.Start(hoso);
                        }
                        else
                        {
                            ZMessageNotify.OkWarning("File " + hoso + " chưa có", "Thông Báo");
                        }
                    }
                }
                else if (columnKey == _toKhaiProperty.NameProperty(x => x.xem) && row.Band.Index == 1)
                {
                    string filexem = "";
                    string signedKey = _toKhaiProperty.NameProperty(x => x.fileExportSigned);
                    if (row.Cells[signedKey].Value != null && File.Exists(row.Cells[signedKey].Value.ToString()))
                    {
                        filexem = row.Cells[signedKey].Value.ToString();
                    }
                    else
                    {
                        HoSoModel hoSoModelGrid = (HoSoModel)row.ParentRow.ListObject;
                        FileToKhaiModel toKhaiKetXuat = (FileToKhaiModel)row.ListObject;
                        FLoading1 waitingForm = new FLoading1();
                        Thread thread = new Thread(() => filexem = XuatFileXem(hoSoModelGrid, toKhaiKetXuat, waitingForm));
                        thread.Start();
                        waitingForm.ShowDialog(this);
                        thread.Join();
                        ugHoSo.Refresh();
                    }
                    if (File.Exists(filexem))
                    {
                        System.Diagnostics.Process.Start(filexem);
                    }
                }

            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }

        }

 

        private void ugHoSo_InitializeGroupByRow(object sender, InitializeGroupByRowEventArgs e)
        {
            try
            {
                e.Row.Band.Layout.Appearance.BackColor = Color.Lavender;
                e.Row.Band.Layout.Override.GroupByRowAppearance.BackColorAlpha = Alpha.UseAlphaLevel;
                e.Row.Band.Layout.Override.GroupByRowAppearance.BackColor = Color.LightSteelBlue;
                e.Row.Band.Layout.Override.GroupByRowAppearance.ForeColor = Color.Black;
                e.Row.Description = e.Row.Value.ToString();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        private void KetXuat595_Activated(object sender, EventArgs e)
        {
            try
            {
                loadDanhSachHoSo();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

#if KETXUAT_CAPNHATLAODONG // updates employees from members D02TS_LaoDong_595/nsLaoDong do not have (loai_SheetName, old_ho_ten, iccard2)
        private void updateICCard2(List<HoSoModel> hoSoModels)
        {
            foreach (HoSoModel hoSoModel in hoSoModels)
            {
                foreach (FileToKhaiModel tkModel in hoSoModel.ListToKhaiModels)
                {
                    if ((((FileToKhai)tkModel).MaToKhai == "02_TS") || ((((FileToKhai)tkModel).MaToKhai == "02_TS")))
                    {
                        UpdateICCard2(tkModel, (hoSoModel.dot_ke_khai_id));
                        UpdateLaoDongsFromICCard2(tkModel, (hoSoModel.dot_ke_khai_id));
                    }
                }
            }
        }

        private void UpdateICCard2(FileToKhaiModel model, Guid Ma_ho_so)
        {
            ItkD02TS_LaoDong_595Service service1 = IoC.Resolve<ItkD02TS_LaoDong_595Service>();
            InsLaoDongService service2 = IoC.Resolve<InsLaoDongService>();
            List<D02TS_LaoDong_595> datas = service1.GetDataByDotID(Ma_ho_so, 0, 15, "");
            object _transaction = service2.BeginTransaction();
            try
            {
                foreach (D02TS_LaoDong_595 item in datas)
                {
                    int? LOAI = item.Loai;

                    if (LOAI == 3)
                    {
                        if ((item.loai_SheetName == "ICCARD") || (item.loai_SheetName == "ICCARD2") || (item.loai_SheetName == "ICCARD3"))
                        {
                            nsLaoDong nsld2 = service2.Getbykey(item.old_ho_ten);
                            if (nsld2 != null)
                            {
                                nsld2.iccard2 = "1";
                                service2.Update(nsld2);
                            }
                        };
                    }

                }
                service2.CommitChange(_transaction);
            }
            catch (Exception ex)
            {
                service2.RolbackTransaction(_transaction);
                LogFile.LogToFileWriteLine(LogFileType.QD595_XML, "ERROR" + @"-" + ex.ToString(), string.Empty);
            }
        }

#endif
            #endregion
    }

}
