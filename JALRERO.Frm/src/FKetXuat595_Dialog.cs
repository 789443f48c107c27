using JALRERO.Core595.Domain;
using JALRERO.Enum;
using JALRERO.Frm.Utils;
using JALRERO.ListOfItems;
using JALRERO.Mapping595;
using JALRERO.Service595.Model;
using JALRERO.Service595.Model.KetXuatWinform;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using norvovan.tokenutil;

#nullable disable
namespace JALRERO.Frm;

public partial class FKetXuat595_Dialog : Form
{
  public bool IsOpenTransactionHistoryAfterClose = false;
  public bool IsDisableGridAfterSendToJALRERO;
  private tkDotKeKhai tkDotKeKhai_Ket_Xuat;
  private ValidateHighlight validateHighlightHS;
  private PropertyDefault<FileToKhaiModel> PropertyDefault_Khai_Trung_Dieu_Chinh_21a = new PropertyDefault<FileToKhaiModel>();
  private KetXuatWinform KetXuatWinform;
  private readonly BindingSource bsKetXuat = new BindingSource();
  private readonly BindingSource bslst_tkToKhai_ChuaPhuongAn = new BindingSource();
  private HoSoModel hoso;
  private System.ComponentModel.IContainer components;
  private Label lblPhanHe;
  private Panel panel2;
  private PictureBox pictureBoxType;
  private Label lblTypeGet;
  private Button btnSend;
  private Button btnClose;
  private Panel panel1;
  private System.Windows.Forms.RichTextBox richTextBoxError;
  private Label labelMessage;
  private ImageList imageListStatus;
  private UltraGrid ultragrid;
  private Button btnClear;
  private Button btnUpdateE2E;
  private Button btnRefresh;

  public FKetXuat595_Dialog(tkDotKeKhai tkDotKeKhai)
  {
    this.InitializeComponent();
    this.tkDotKeKhai_Ket_Xuat = tkDotKeKhai;
  }

#if FRM_E2E // frmE2EKetXuat exists nowhere; the load that stands is FKetXuat595_Dialog.Send's
  private void FKetXuat595_Dialog_Load(object sender, EventArgs e) => frmE2EKetXuat.setFont(this);
#endif

  private void button14_Click(object sender, EventArgs e)
  {
    if (CurrentContext.ThongTinChung.XemGiaoDienCuHN)
    {
      int num = (int) new FThongBaoChuyenDoiHeThongHN().ShowDialog();
    }
    else
    {
      this.btnSend_Click();
    }
  }

  private void btnSend_Click()
  {
    try
    {
      this.RefreshGrid();
      List<HoSoModel> hoSoModelList = new List<HoSoModel>()
      {
        this.hoso
      };
      if (hoSoModelList.Count <= 0)
      {
        ZMessageNotify.OkError("C\u00F3 hồ sơ đang được gửi vui lòng đợi", "Th\u00F4ng b\u00E1o");
      }
#if HOSO_DKDV // HoSoModel.DKDV_ID exists nowhere
      else if (hoSoModelList.All<HoSoModel>((Func<HoSoModel, bool>) (x => x.DKDV_ID == 2)))
      {
        ZMessageNotify.OkError("Hồ sơ đang kết xuất đăng k\u00FD tham gia DRAROLOR. Đ\u00E3 gửi XML, chọn thao t\u00E1c [Ket xuất XML]", "Th\u00F4ng b\u00E1o");
      }
#endif
      else if (this.KetXuatWinform.dangkydichvu == null)
      {
        ZMessageNotify.OkError("Kh\u00F4ng t\u1ED3n tại th\u00F4ng tin đăng k\u00FD dịch vụ với chữ k\u00FD số. Cần thiết lập th\u00F4ng tin lại", "Th\u00F4ng b\u00E1o");
      }
      else
      {
        List<string> arr = new List<string>()
        {
          "MS-UQ_973196_2102",
          "MS-UQ_973198_2102"
        }.Select<string, string>((Func<string, string>) (x => x.ToLower().Trim())).ToList<string>();
        System.CertUtil certUtil = new System.CertUtil();
        string message = "";
#if TOKEN_NHA_CUNG_CAP // ThongTinChung.PhanMem, check_token_*, CertUtil.Thumbprint/Issuer, nha_cung_cap_dich_vu_cks exist nowhere
        if (ThongTinChung.PhanMem.PhanMem_Id != 1)
        {
          MessageResult messageResult = this.check_token_connect();
          if (messageResult != default (MessageResult))
          {
            ZMessageNotify.OkError(EnumHelper.GetDescription<MessageResult>(messageResult), "Th\u00F4ng b\u00E1o");
            return;
          }
        }
#endif
        // the user's certificate: the one of the unit's registration, by serial
        if (!certUtil.GetCert(out message, this.KetXuatWinform.dangkydichvu.SoSerialCTS))
        {
          ZMessageNotify.OkStop(message.IsNullOrEmpty() ? "Chứng thư số chưa được nhập. Cần thiết lập với chứng thư số cung cấp từ NORVOVAN" : message, "Th\u00F4ng b\u00E1o");
        }
        else
        {
#if TOKEN_NHA_CUNG_CAP
          if (ThongTinChung.PhanMem.PhanMem_Id != 1)
          {
            MessageResult certUtil1 = this.check_token_certUtil(certUtil.Thumbprint);
            if (certUtil1 != default (MessageResult))
            {
              ZMessageNotify.OkError(EnumHelper.GetDescription<MessageResult>(certUtil1), "Th\u00F4ng b\u00E1o");
              return;
            }
          }
          if (certUtil.Issuer != null && certUtil.Issuer.Trim().ToLower() != this.KetXuatWinform.dangkydichvu.nha_cung_cap_dich_vu_cks.Trim().ToLower() && !arr.Contains(certUtil.Issuer.Trim().ToLower()))
          {
            ZMessageNotify.OkError("Chứng thư số hiện tại ko thuộc nhà cung cấp dịch vụ NORVOVAN-CA. Kh\u00F4ng dử dụng để k\u00FD xml", "Th\u00F4ng b\u00E1o");
          }
          else
#endif
          {
            FLoading1 waitingForm = new FLoading1();
            Thread thread = new Thread((ThreadStart) (() => this.SendXmlMultitToJALRERO(certUtil, waitingForm)));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            waitingForm.ShowDialog(this);
            thread.Join();
            if (hoSoModelList.Any<HoSoModel>((Func<HoSoModel, bool>) (x => x.ListToKhaiModels == null)))
            {
              ZMessageNotify.OkError("Cần tạo XML", "Th\u00F4ng b\u00E1o");
            }
            else if (hoSoModelList.Any<HoSoModel>((Func<HoSoModel, bool>) (x => x.ListToKhaiModels.Count == 0)))
            {
              ZMessageNotify.OkError("Cần thiết lập XML", "Th\u00F4ng b\u00E1o");
            }
            else if (hoSoModelList.All<HoSoModel>((Func<HoSoModel, bool>) (x => x.ListToKhaiModels.Any<FileToKhaiModel>((Func<FileToKhaiModel, bool>) (y => y.loi_validate_xml != null && y.loi_validate_xml.Count > 0)))))
            {
              string str = "";
              if (hoSoModelList != null)
              {
                foreach (HoSoModel hoSoModel in hoSoModelList)
                {
                  if (hoSoModel.ListToKhaiModels != null)
                  {
                    foreach (FileToKhaiModel listToKhaiModel in hoSoModel.ListToKhaiModels)
                    {
                      if (listToKhaiModel.loi_validate_xml != null && listToKhaiModel.loi_validate_xml.Count > 0)
                      {
                        foreach (string str1 in listToKhaiModel.loi_validate_xml)
                          str = str + listToKhaiModel.TenFile + " lỗi " + str1 + ",";
                      }
                    }
                  }
                }
              }
              if (str.Length > 0)
              {
                this.ShowMessageFormError(true);
                this.richTextBoxError.Text = str;
              }
              else
                this.ShowMessageFormError(false);
              ZMessageNotify.OkError("Hồ sơ bị lỗi dữ liệu nên không thể đẩy lên. Xem thông tin lỗi và tiến hành sửa lại hồ sơ", "Th\u00F4ng b\u00E1o");
            }
            else
            {
              this.ShowMessageFormError(false);
              int num = (int) new frmShowQuickMessage("Đang gửi hồ sơ, vui lòng đợi").ShowDialog();
              this.SetActiveToolBar_KetXuat(2);
            }
            foreach (UltraGridRow row in this.ultragrid.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
            {
              if (row.Band.Key == "ListToKhaiModels")
              {
                this.ShowSendStatus(row);
                this.ShowSignStatus(row);
              }
            }
            this.ultragrid.Rows.ExpandAll(false);
            this.RefreshGrid();
          }
        }
      }
    }
    catch (Exception ex)
    {
      LogFile.LogExceptionAddMessage(ex, "FKetXuat595_Dialog..btnSend_Click() - 5");
      ShowLogWinForm.ShowException_MessageBox(ex);
    }
  }

  private void ShowMessageFormError(bool isError)
  {
    this.richTextBoxError.Visible = isError;
    this.labelMessage.Visible = isError;
  }

  private void SetActiveToolBar_KetXuat(int activebuttonkeyapp)
  {
    this.btnRefresh.Enabled = activebuttonkeyapp != 0;
    switch (activebuttonkeyapp)
    {
      case 0:
        this.btnSend.Enabled = false;
        this.btnClose.Enabled = false;
        this.btnClear.Enabled = false;
        break;
      case 1:
        this.btnSend.Enabled = true;
        this.btnClear.Enabled = false;
        break;
      case 2:
        this.btnClose.Enabled = true;
        this.btnSend.Enabled = false;
        this.btnClear.Enabled = true;
        break;
      case 3:
        this.btnSend.Enabled = true;
        this.btnClose.Enabled = false;
        this.btnClear.Enabled = true;
        break;
      case 4:
        this.btnSend.Enabled = true;
        this.btnClose.Enabled = false;
        this.btnClear.Enabled = false;
        break;
    }
  }
}
