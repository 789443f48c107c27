/*
 * Signs and submits a registration file through ClientSXXL, and hosts this screen's other button
 * handlers. KyGuiFileXMLHN reformats and loads the given XML, gets a certificate and signs the
 * document. It saves the signed copy under a path built from directoryHistory, a date string and
 * loaiToKhai, and shows that XML in the log. Finally it sends a compressed copy together with a
 * string from Bvc8abXSCO, and judges success by the first response element. The click handlers
 * catch and show every exception, so none escapes to the caller. Dispose releases components
 * before the base form.
 */
using System;
using JALRERO.Utils;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinEditors;

namespace JALRERO.Frm.Frm
{
	public partial class FDangKyNgung_HN : FControl
	{
		public void KyGuiFileXMLHN(FileInfo fileXML, string directoryHistory, string loaiToKhai)
		{
			// With no file, a stop message is shown and nothing is signed or sent.
			if (fileXML == null)
			{
				ZMessageNotify.OkStop("Th\u1ea3m g\u1eedi th\u1ea5t b\u1ea1i - chi\u1ec1u v\u00e0o", "Th\u00f4ng b\u00e1o");
				return;
			}
			// The file is reformatted in place before loading, so the signed document reflects the
			// reformatted text.
			XmlUtils.FormatXmlFile(fileXML.FullName);
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.PreserveWhitespace = false;
			// Setting XmlResolver to null stops the reader from resolving external resources such
			// as DTDs while loading.
			XmlTextReader xmlTextReader = new XmlTextReader(fileXML.FullName);
			xmlTextReader.XmlResolver = null;
			xmlDocument.Load(xmlTextReader);
			xmlTextReader.Close();
			XmlDeclaration xmlDeclaration = xmlDocument.CreateXmlDeclaration("1.0", null, null);
			xmlDeclaration.Encoding = "";
			xmlDeclaration.Standalone = "";
			CertUtil certUtil = new CertUtil();
			string text = "";
			// The certificate is requested with an empty serial. On failure, an empty message
			// shows a fixed notice, while a non-empty one is shown only when
			// ShowConfigSystemNotification is true; both paths return without sending.
			if (certUtil.GetCert(ref text, ""))
			{
				if (SignXmlUtils.SignXml(xmlDocument, certUtil.Certificate, "DK_DVXHTN_TH", "") == null)
				{
					ZMessageNotify.OkStop("Th\u00f4ng tin tr\u1ea3 v\u1ec1 chu k\u00fd kh\u00f4ng \u0111\u00fang ki\u1ec3u XML (Xml Document).", "Th\u00f4ng tin tr\u1ea3 v\u1ec1 chu k\u00fd kh\u00f4ng \u0111\u00fang ki\u1ec3u XML (Xml Document).");
					return;
				}
			}
			else
			{
				if (string.IsNullOrEmpty(text))
				{
					ZMessageNotify.OkStop("", "Th\u00f4ng b\u00e1o");
				}
				else if (FConfigSystemNotification.ShowConfigSystemNotification)
				{
					ZMessageNotify.OkStop(text, "Th\u00f4ng b\u00e1o");
				}
				return;
			}
			// The empty strings add nothing, so text2 is directoryHistory, the date string and
			// loaiToKhai joined directly.
			string text2 = string.Concat(new object[]
			{
				directoryHistory,
				CommonUtils.GetDateTimeString(),
				"",
				loaiToKhai,
				""
			});
			// The signed path is the source file's directory string followed straight by text2,
			// with no separator inserted. CheckDirectory is then given that path's directory.
			string text3 = string.Concat(Path.GetDirectoryName(fileXML.FullName), "", text2);
			DirectoryUtils.CheckDirectory(Path.GetDirectoryName(text3));
			// UTF8Encoding(false) writes the signed XML without a byte-order mark.
			XmlTextWriter xmlTextWriter = new XmlTextWriter(text3, new UTF8Encoding(false));
			xmlDocument.Save(xmlTextWriter);
			xmlTextWriter.Close();
			if (File.Exists(text3))
			{
				ShowLogWinForm.UpdateLogContentRichTextBox(File.ReadAllText(text3), "TEXTXML");
			}
			// Bvc8abXSCO is fed a stream of the original fileXML, while the bytes sent below come
			// from compressing the signed file text3.
			Bvc8abXSCO.NodeToDataContract(fileXML.OpenRead());
			string text4 = Bvc8abXSCO.DataContractToString(loaiToKhai);
			byte[] array = FileUtils.ToArrBytes(FileUtils.Compress(new FileInfo(text3)));
			object[] array2 = null;
			ClientSXXL.Instance.SendRequest("", ((ZACCOUNT)ZstsClient.Instance.Current).MA_DVI, ((ZACCOUNT)ZstsClient.Instance.Current).TEN_DVI, "DangKyPhatSinh", "DK_DVXHTN", text4, array, ref array2);
			// Success needs a non-null response array whose first element's text contains "OK". A
			// null array, or any other first element, shows the failure message.
			if (array2 != null && array2[0].ToString().IndexOf("OK") != -1)
			{
				ZMessageNotify.OkInformation("Th\u1ea3m g\u1eedi th\u00e0nh c\u00f4ng", "Th\u00f4ng b\u00e1o");
				return;
			}
			ZMessageNotify.OkStop("Th\u1ea3m g\u1eedi th\u1ea5t b\u1ea1i", "Th\u00f4ng b\u00e1o");
		}

		private void BtnOK_Click(object sender, EventArgs e)
		{
			try
			{
				CEF8RA2FuU();
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
			}
		}

		private void BtnUnKySerial_Click(object sender, EventArgs e)
		{
			// The FThongBaoChuyenDoiHeThongHN dialog replaces the form load when notifications are
			// off or the current ThongTin has XemGiaoDienCuHN set.
			if (!FConfigSystemNotification.ShowConfigSystemNotification || ((ThongTin)ZstsClient.Instance.Current).XemGiaoDienCuHN)
			{
				new FThongBaoChuyenDoiHeThongHN().ShowDialog();
				return;
			}
			try
			{
				FormLoader.LoadFormReference(this);
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
			}
		}

		private void BtnCallAPISign_Click(object sender, EventArgs e)
		{
			try
			{
				FCAPISign.CallAPISign(this);
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
			}
		}

		private void BtnTaoFileXML_Click(object sender, EventArgs e)
		{
			try
			{
				// Builds a dangky_dichvu from the editor values. The (DateTime) casts throw when
				// an editor's Value is null or not a DateTime, and the catch below shows that
				// error.
				dangky_dichvu dangky_dichvu = new dangky_dichvu();
				dangky_dichvu.HO_TEN = yLP8N0yrx0.Text;
				dangky_dichvu.MA_DTUONG = bxt8f6Bs0k.Text;
				dangky_dichvu.THU_NHAP = V8N8AbswpM.Value.ToString();
				dangky_dichvu.SO_CMT = q1i8M9FBWx.Text;
				dangky_dichvu.DIA_CHI = ySY8lkT13w.Text;
				dangky_dichvu.MOBILE = wx08JkjikU.Text;
				dangky_dichvu.NGAY_BDAU_THE = (DateTime)nUO841u4Rm.Value;
				dangky_dichvu.NGAY_KTHUC_THE = (DateTime)uLI8Hdb15u.Value;
				dangky_dichvu.TONG_SO_NGAY = xUN8gMY6fC.Text;
				dangky_dichvu.THANG_NAM = Convert.ToDateTime(Urb8FR887v.Value.ToString());
				dangky_dichvu.MA_DONVI = ZstsClient.MaDonVi;
				dangky_dichvu.GIOI_TINH = true;
				dangky_dichvu.NGAY_SINH = (DateTime)uLI8Hdb15u.Value;
				dangky_dichvu.GIOI_TINH = false;
				// LY_DO is the XPi8IpiwXv text alone when DoO8zWBe5u is empty; otherwise the two
				// are joined by a newline, so "A" and "B" give "A\nB".
				if (DoO8zWBe5u.Text == "")
				{
					dangky_dichvu.LY_DO = XPi8IpiwXv.Text;
				}
				else
				{
					dangky_dichvu.LY_DO = string.Concat(XPi8IpiwXv.Text, "\n", DoO8zWBe5u.Text);
				}
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
			}
		}

		private void UltraLabel1_Click(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose, not from a finalizer, and the
			// base form is always disposed afterwards.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
