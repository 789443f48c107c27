using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Frm;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Service595;
using JALRERO.Service595.Model;
using JALRERO.Service595.Model.KetXuatWinform;
using JALRERO.Utils.Sign;
using FX.Core;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace JALRERO.Frm
{
  public partial class FKetXuat595_Dialog : Form
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFlatStyle(object a, FlatStyle b)
    {
      ((ButtonBase)a).FlatStyle = b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetResourceImage()
    {
      return Properties.Resources.mru6si63eD();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetButtonImage(object a, object b)
    {
      ((ButtonBase)a).Image = (Image)b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetImageAlign(object a, ContentAlignment b)
    {
      ((ButtonBase)a).ImageAlign = b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTextAlign(object a, ContentAlignment b)
    {
      ((ButtonBase)a).TextAlign = b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetUseVisualStyleBackColor(object a, bool b)
    {
      ((ButtonBase)a).UseVisualStyleBackColor = b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddClickHandler(object a, object b)
    {
      ((Control)a).Click += (EventHandler)b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetResourceObject(object a, object b)
    {
      return ((ResourceManager)a).GetObject((string)b);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBackgroundImage(object a, object b)
    {
      ((Control)a).BackgroundImage = (Image)b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBackgroundImageLayout(object a, ImageLayout b)
    {
      ((Control)a).BackgroundImageLayout = b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPictureBorderStyle(object a, BorderStyle b)
    {
      ((PictureBox)a).BorderStyle = b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetHandCursor()
    {
      return Cursors.Hand;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetCursor(object a, object b)
    {
      ((Control)a).Cursor = (Cursor)b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetInitialImage(object a, object b)
    {
      ((PictureBox)a).InitialImage = (Image)b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPictureTabIndex(object a, int b)
    {
      ((PictureBox)a).TabIndex = b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPictureTabStop(object a, bool b)
    {
      ((PictureBox)a).TabStop = b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetImageStream(object a, object b)
    {
      ((ImageList)a).ImageStream = (ImageListStreamer)b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Color GetTransparentColor()
    {
      return Color.Transparent;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTransparentColor(object a, Color b)
    {
      ((ImageList)a).TransparentColor = b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetImages(object a)
    {
      return ((ImageList)a).Images;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetImageKeyName(object a, int b, object c)
    {
      ((ImageList.ImageCollection)a).SetKeyName(b, (string)c);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAutoScaleDimensions(object a, SizeF b)
    {
      ((ContainerControl)a).AutoScaleDimensions = b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAutoScaleMode(object a, AutoScaleMode b)
    {
      ((ContainerControl)a).AutoScaleMode = b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetClientSize(object a, Size b)
    {
      ((Form)a).ClientSize = b;
    }
#if GET_CONTROLS // a repeat of .LayoutProxies' GetControls
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetControls(object a)
    {
      return ((Control)a).Controls;
    }
#endif
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFormBorderStyle(object a, FormBorderStyle b)
    {
      ((Form)a).FormBorderStyle = b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFormMargin(object a, Padding b)
    {
      ((Form)a).Margin = b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlName(object a, object b)
    {
      ((Control)a).Name = (string)b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPadding(object a, Padding b)
    {
      ((Control)a).Padding = b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetStartPosition(object a, FormStartPosition b)
    {
      ((Form)a).StartPosition = b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddLoadHandler(object a, object b)
    {
      ((Form)a).Load += (EventHandler)b;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ResumeControlLayout(object a, bool b)
    {
      ((Control)a).ResumeLayout(b);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void EndInit(object a)
    {
      ((ISupportInitialize)a).EndInit();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ResumeFormLayout(object a, bool b)
    {
      ((Control)a).ResumeLayout(b);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetMaThuTuc(object a)
    {
      return ((JALRERO.Core595.Model.ThuTuc)a).maThuTuc;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetMaQuyTrinh(object a)
    {
      return ((tkDotKeKhai)a).ma_quy_trinh;
    }

    private sealed partial class ExportSignContext
    {
      public FLoading1 waitingForm;
      public List<HoSoModel> lstHoSoModels;
      public CertUtil certUtil;
      public FKetXuat595_Dialog owner;
      public Action<string> updateAction;
      public Action<string> signUpdateAction;
      public Action closeAction;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public ExportSignContext()
      {
        InitializeRuntime();
#if PROTECTION_RUNTIME
        LLTRvvmBAOQqdaeCsyWY(this);
#endif
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal void Run()
      {
        SignServiceParam signServiceParam1;
        SignServiceParam signServiceParam2;
        try
        {
          WriteLog(LogFileType.INFO, Concat(FormatDateTime(GetNow()), GetString(288252)), "");
          UpdateWaitingForm(this.waitingForm, GetString(288298));
          JALRERO.Service595.Model.KetXuatWinform.KetXuatWinform kxwf = this.owner.KetXuatWinform;
          List<HoSoModel> hsModels = this.lstHoSoModels;
          string fdrOutput = NewGuid().ToString();
          object accountName = GetTaiKhoan(GetThongTinChung());
          Action<string> action = this.updateAction;
          if (action == null)
          {
            Action<string> action1;
            this.updateAction = action1 = new Action<string>(this.UpdateStatus);
            action = action1;
          }
          ((KetXuatBaoCao_Model) kxwf).KetXuatHoSo(hsModels, fdrOutput, (string) accountName, action);
          UpdateWaitingForm(this.waitingForm, GetString(288334));
          if (IsDiaBanHN(GetThongTinChung()))
          {
            ItkDotKeKhaiService itkDotKeKhaiService = IoC.Resolve<ItkDotKeKhaiService>();
            Dictionary<string, SignServiceParam> signServiceParamDictionary1 = new Dictionary<string, SignServiceParam>();
            foreach (HoSoModel hsModel in this.lstHoSoModels)
            {
              foreach (FileToKhaiModel fileToKhaiModel in hsModel.ListToKhaiModels)
              {
                if (!IsChon(fileToKhaiModel))
                  continue;
                signServiceParam1 = new SignServiceParam();
                signServiceParam1.src = (string) GetFileExport(fileToKhaiModel);
                signServiceParam1.des = IsNotNull(GetFileExport(fileToKhaiModel)) ? string.Concat(new string[5]
                {
                  Path.GetDirectoryName(fileToKhaiModel.fileExport),
                  (string) GetString(92258),
                  Path.GetFileNameWithoutExtension(fileToKhaiModel.fileExport),
                  (string) GetString(240740),
                  Path.GetExtension(fileToKhaiModel.fileExport)
                }) : "";
                signServiceParam1.exportSuccess = IsNotNull(GetFileExport(fileToKhaiModel));
                signServiceParam1.fileType = Path.GetExtension(fileToKhaiModel.fileExport);
                signServiceParam1.id = fileToKhaiModel.ID.ToString();
                if (this.certUtil.certificate != null)
                  signServiceParam1.serial = this.certUtil.SoSerialCTS;
                if (File.Exists(fileToKhaiModel.fileExport))
                  signServiceParamDictionary1.Add(fileToKhaiModel.ID.ToString(), signServiceParam1);
              }
            }
            if (signServiceParamDictionary1.Count <= 0)
              return;
            UpdateWaitingForm(this.waitingForm, GetString(288334));
            string msg2 = "";
            object certificate = this.certUtil.certificate;
            Action<string> signAction = this.signUpdateAction;
            if (signAction == null)
            {
              Action<string> action1;
              this.signUpdateAction = action1 = new Action<string>(this.UpdateSignStatus);
              signAction = action1;
            }
            if (!JALRERO.Frm.Utils.SignUtil.Sign(signServiceParamDictionary1, (X509Certificate2) certificate, out msg2, signAction))
            {
              ZMessageNotify.OkError(msg2, (string) GetString(100740));
              return;
            }
            foreach (HoSoModel hsModel in this.lstHoSoModels)
            {
              bool flag = true;
              long num = 0;
              foreach (FileToKhaiModel fileToKhaiModel in hsModel.ListToKhaiModels)
              {
                if (signServiceParamDictionary1.ContainsKey(fileToKhaiModel.ID.ToString()))
                {
                  signServiceParam2 = signServiceParamDictionary1[fileToKhaiModel.ID.ToString()];
                  fileToKhaiModel.fileExportSigned = signServiceParam2.des;
                  if (IsNotNull(fileToKhaiModel.fileExportSigned) && File.Exists(fileToKhaiModel.fileExportSigned) && signServiceParam2.success)
                  {
                    num += new FileInfo(fileToKhaiModel.fileExportSigned).Length;
                    fileToKhaiModel.loi_da_ky = EKy.Signed;
                  }
                  else
                    fileToKhaiModel.loi_da_ky = EKy.SignError;
                }
                if (fileToKhaiModel.loi_da_ky != EKy.Signed)
                  flag = false;
              }
              if (flag)
              {
                hsModel.loi_da_ky_all_tokhai = EKy.Signed;
                if (num > Convert.ToInt64(GetString(249834)))
                  hsModel.loi_ket_xuat = JALRERO.Enum.EKetXuat.VuotGioiHan;
                ItkDotKeKhaiService itkDotKeKhaiService1 = itkDotKeKhaiService;
                string soHoSo = hsModel.dot_ke_khai_id.ToString();
                tkDotKeKhai itkDotKeKhai = ((IBaseService<tkDotKeKhai, string>) itkDotKeKhaiService1).Getbykey(soHoSo);
                object t = itkDotKeKhaiService.BeginTran();
                try
                {
                  itkDotKeKhai.so_ho_so = hsModel.so_ho_so;
                  itkDotKeKhai.da_ky = true;
                  itkDotKeKhai.amnd_date = GetNow();
                  itkDotKeKhai.amnd_officer = (string) GetTaiKhoan(GetThongTinChung());
                  itkDotKeKhai.amnd_type = (string) GetString(112190);
                  ((IBaseService<tkDotKeKhai, string>) itkDotKeKhaiService).Update(itkDotKeKhai);
                  itkDotKeKhaiService.CommitTran(t);
                }
                catch (Exception ex)
                {
                  itkDotKeKhaiService.RolbackTran(t);
                  LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
                }
              }
              else
                hsModel.loi_da_ky_all_tokhai = EKy.SignError;
            }
          }
          else
            ((KetXuatBaoCao_Model) this.owner.KetXuatWinform).KySoToKhai(Enumerable.ToList<HoSoModel>(Enumerable.Where<HoSoModel>((IEnumerable<HoSoModel>) this.lstHoSoModels, h => h.ListToKhaiModels.Any(t => t.chon && IsNotNull(t.fileExport)))), this.certUtil, (string) GetTaiKhoan(GetThongTinChung()), true);
          WriteLog(LogFileType.INFO, GetString(288368), "");
        }
        catch (Exception ex)
        {
          LogFile.LogExceptionToFile(ex, LogFileType.ERROR, "");
        }
        finally
        {
          ThreadProcess.MyInvoke(this.owner, this.closeAction ?? (this.closeAction = new Action(this.CloseWaitingForm)));
        }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal void UpdateStatus(string index)
      {
        UpdateWaitingForm(this.waitingForm, index);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal void UpdateSignStatus(string index)
      {
        UpdateWaitingForm(this.waitingForm, index);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal void CloseWaitingForm()
      {
        this.waitingForm.Close();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void InitializeRuntime()
      {
#if PROTECTION_RUNTIME
        RmIkcajMnhGdLUcbCl.c3f0K5m9nlmekmncJf.JgQvfLhzFl16F();
#endif
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool AlwaysTrue()
      {
        return true;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool AlwaysFalse()
      {
        return false;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static DateTime GetNow()
      {
        return DateTime.Now;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object FormatDateTime(DateTime a)
      {
        return StringUtil.ChuanHoaNgayThangNamGioPhutGiay(a);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetString(int a)
      {
        return RuntimeSupport.HiddenStrings.Get(a);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object Concat(object a, object b)
      {
        return string.Concat((string)a, (string)b);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object WriteLog(LogFileType a, object b, object c)
      {
        return LogFile.LogToFile(a, (string)b, (string)c);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void UpdateWaitingForm(object a, object b)
      {
        ((FLoading1)a).Update((string)b);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetThongTinChung()
      {
        return CurrentContext.ThongTinChung;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetMaCoQuan(object a)
      {
        return ((ThongTin)a).MaCQBHXH;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetMaDonVi(object a)
      {
        return ((ThongTin)a).MaDonVi;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object Concat(object a, object b, object c, object d)
      {
        return string.Concat((string)a, (string)b, (string)c, (string)d);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static Guid NewGuid()
      {
        return Guid.NewGuid();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetTaiKhoan(object a)
      {
        return ((ThongTin)a).TaiKhoan;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool IsDiaBanHN(object a)
      {
        return ((ThongTin)a).DiaBanHN;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool IsChon(object a)
      {
        return ((FileToKhaiModel)a).chon;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetFileExport(object a)
      {
        return ((FileToKhaiModel)a).fileExport;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool IsNotNull(object a)
      {
        return StringUtil.IsNotNull((string)a);
      }
    }
  }
}
