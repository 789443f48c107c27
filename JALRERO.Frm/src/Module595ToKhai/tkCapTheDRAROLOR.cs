/*
 * A user control for editing one health-insurance card request declaration: header values are held
 * in the editors above, and the detail rows are held in the grid, which is bound through
 * bindingSource. The constructor creates the DKBHYT service and gives it to the base, along with
 * the grid. LoadInfo copies the saved header into the editors, and LoadData binds the row list.
 * ValidateData checks each grid row. SaveData rebuilds the header from the editors and sends it,
 * together with the bound list and the base's IdDelete, to the service's Update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Frm.Utils;
using JALRERO.Core595.Domain.DKBHYT;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595;
using JALRERO.Enum;
using System.Linq.Expressions;

namespace JALRERO.Frm.Module595ToKhai
{
    public partial class tkCapTheDRAROLOR : UcBase595
    {
        public tkCapTheDRAROLOR(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai) : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
            InitializeComponent();
            // The same service object is kept under its concrete type for the calls in this class
            // and as _model. SaveData reads _model.IdDelete from it.
            _dkbhytModel = new DKBHYT_Model_595_Service(dotKeKhai);
            _model = _dkbhytModel;
            // ugDanhSach is null until InitializeComponent has run, so this assignment and the
            // grid wiring must come after it.
            UgDanhSach = ugDanhSach;
            LoadEvenGrid();
        }

        protected DKBHYT_Model_595_Service _dkbhytModel;
        #region Có tạo Controls

        private ErrorProvider errorProvider1;
        private System.ComponentModel.IContainer components;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private System.Windows.Forms.Label lblToKhai;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2ToKhai;
        protected Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenChuSoDungLD;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteTuThang;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteDenThang;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numTongSoLDCongTy;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numTongSoLDPhatSinh;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private System.Windows.Forms.Label lblTenDonVi;
        private System.Windows.Forms.Label lblMaDonVi;
        #endregion
        public override bool SaveData()
        {
            tk595_DKBHYT_Info dkbhytInfoItem = null;
            List<tk595_DKBHYT> dkbhytItems = null;

            dkbhytInfoItem = new tk595_DKBHYT_Info
            {
                tong_so_lao_dong_cong_ty = numTongSoLDCongTy.Value == null ? null : numTongSoLDCongTy.Value.ToString(),
                tong_so_lao_dong_de_nghi_cap_the = numTongSoLDPhatSinh.Value == null ? null : numTongSoLDPhatSinh.Value.ToString(),
                gia_tri_su_dung_tu_ngay = dteTuThang.Value == null ? null : ((DateTime)dteTuThang.Value).ToShortDateString(),
                gia_tri_su_dung_den_ngay = dteDenThang.Value == null ? null : ((DateTime)dteDenThang.Value).ToShortDateString(),
                nguoi_lap_bieu = txtTenChuSoDungLD.Text,
                ten_don_vi = CurrentContext.ThongTinChung.TenDonVi,
                ma_don_vi = CurrentContext.ThongTinChung.MaDonVi,
            };
            // This assumes LoadData bound a List<tk595_DKBHYT>. Any other list type makes the cast
            // throw, and a null source passes through as null.
            dkbhytItems = (List<tk595_DKBHYT>)bindingSource.DataSource;
            string sMessage = "";
            // Update's message is discarded, and its boolean becomes the save result.
            return _dkbhytModel.Update(_model.IdDelete, dkbhytItems, dkbhytInfoItem, null, out sMessage);
        }
        /// <summary>
        /// A true result means at least one error was found, not that the data is valid.
        /// </summary>
        public override bool ValidateData()
        {
            bool err = false;
            // This commits the cell still being edited to the bound objects so the checks see the
            // latest input.
            this.ugDanhSach.UpdateData();
            try
            {
                foreach (var row in ugDanhSach.Rows)
                {
                    // Only rows whose band key equals the entity type name are checked.
                    // ValidateToRow returning true marks the row as failed. The loop does not stop
                    // at the first failure, so every row is checked.
                    if (row.Band.Key == typeof(tk595_DKBHYT).Name && ValidateToRow<tk595_DKBHYT,tk595_DKBHYT>(row))
                    {
                        err = true;
                        continue;
                    }
                }
                return err;
            }
            catch (Exception e)
            {
                LogFile.LogExceptionToFile(e);
                // An exception is reported as a validation failure.
                return true;
            }
        }

        protected override void LoadInfo(object data)
        {
            try
            {
                // The editors are filled from a copy of the object the model returned.
                var dkbhytInfo = System.ObjectUtil.CloneObject((tk595_DKBHYT_Info)_dkbhytModel.LoadInfo());
                if (dkbhytInfo != null)
                {
                    numTongSoLDCongTy.Value = dkbhytInfo?.tong_so_lao_dong_cong_ty;
                    numTongSoLDPhatSinh.Value = dkbhytInfo?.tong_so_lao_dong_de_nghi_cap_the;
                    dteTuThang.Value = dkbhytInfo?.gia_tri_su_dung_tu_ngay;
                    dteDenThang.Value = dkbhytInfo?.gia_tri_su_dung_den_ngay;
                    txtTenChuSoDungLD.Text = dkbhytInfo?.nguoi_lap_bieu;
                }
            }
            catch (Exception ex)
            {
                // A load failure here is shown to the user, whereas LoadData only logs its failure
                // and returns false.
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        protected override bool LoadData()
        {
            try
            {
                bindingSource.DataSource = _dkbhytModel.LoadData("");
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return false;
            }
        }
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            // The resource text is appended without a path separator, so it must begin with one.
            var filePath = Application.StartupPath + JALRERO.Frm.Properties.Resources.MuaSam_XML;
            var dict = new Dictionary<int, List<string>>();
            var fileNames = new List<string>() { filePath };
            // Key 0 maps to a list holding this single template path.
            dict.Add(0, fileNames);
            return dict;
        }

        protected override void InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var band = e.Layout.Bands[0];
            PropertyDefault<tk595_DKBHYT> property = new PropertyDefault<tk595_DKBHYT>();
            // The picker button on the name column is attached only when the first band has a
            // ho_ten column.
            if (band.Index == 0 && band.Columns.Exists(property.NameProperty(w => w.ho_ten)))
            {
                EditorButton btn = new EditorButton(); btn.Appearance.Image = JALRERO.Frm.Properties.Resources.grid_choice_button2;
                UltraTextEditor txt = new UltraTextEditor();
                txt.EditorButtonClick -= new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(btn_EditorButtonClick);
                txt.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(btn_EditorButtonClick);
                band.Columns[property.NameProperty(w => w.ho_ten)].EditorComponent = txt;
                txt.ButtonsRight.Add(btn);
            }
            List<EnumListModel> DKBHYTEnum = EnumHelper.GetEnumListModels<DKBHYT_Enum>();
            // The loai column shows entries from DKBHYT_Enum through a value list, with each
            // integer value mapped to its display string.
            band.Columns[property.NameProperty(w => w.loai)].ValueList = UIValueList.CreateValueList<EnumListModel>(DKBHYTEnum, EnumHelper.UnitShortModel_ValueInt, EnumHelper.UnitShortModel_ValueString, false);
        }
        #region Auto generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // InitializeComponent never assigns components, so it can still be null here.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tkCapTheDRAROLOR));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lblMaDonVi = new System.Windows.Forms.Label();
            this.lblToKhai = new System.Windows.Forms.Label();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.numTongSoLDPhatSinh = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numTongSoLDCongTy = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblTenDonVi = new System.Windows.Forms.Label();
            this.ultraLabel2ToKhai = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenChuSoDungLD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.dteDenThang = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dteTuThang = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTongSoLDPhatSinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTongSoLDCongTy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenChuSoDungLD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDenThang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTuThang)).BeginInit();
            this.SuspendLayout();
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Location = new System.Drawing.Point(0, 239);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(809, 183);
            this.ugDanhSach.TabIndex = 43;
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lblMaDonVi);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblToKhai);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel8);
            this.ultraPanel1.ClientArea.Controls.Add(this.numTongSoLDPhatSinh);
            this.ultraPanel1.ClientArea.Controls.Add(this.numTongSoLDCongTy);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblTenDonVi);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2ToKhai);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtTenChuSoDungLD);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel1.ClientArea.Controls.Add(this.dteDenThang);
            this.ultraPanel1.ClientArea.Controls.Add(this.dteTuThang);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel7);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel10);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel9);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(809, 239);
            this.ultraPanel1.TabIndex = 42;
            // 
            // lblMaDonVi
            // 
            this.lblMaDonVi.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMaDonVi.AutoSize = true;
            this.lblMaDonVi.Location = new System.Drawing.Point(700, 10);
            this.lblMaDonVi.Name = "lblMaDonVi";
            this.lblMaDonVi.Size = new System.Drawing.Size(109, 13);
            this.lblMaDonVi.TabIndex = 58;
            this.lblMaDonVi.Text = "Người lập";
            // 
            // lblToKhai
            // 
            this.lblToKhai.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(206)))));
            this.lblToKhai.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblToKhai.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblToKhai.ForeColor = System.Drawing.Color.White;
            this.lblToKhai.Location = new System.Drawing.Point(0, 0);
            this.lblToKhai.Name = "lblToKhai";
            this.lblToKhai.Size = new System.Drawing.Size(809, 35);
            this.lblToKhai.TabIndex = 44;
            this.lblToKhai.Text = "BẢNG TỔNG HỢP ĐỀ NGHỊ CẤP THẺ BẢO HIỂM Y TẾ";
            this.lblToKhai.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.ultraLabel8.Location = new System.Drawing.Point(496, 108);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(29, 18);
            this.ultraLabel8.TabIndex = 43;
            this.ultraLabel8.Text = "đến";
            // 
            // numTongSoLDPhatSinh
            // 
            this.numTongSoLDPhatSinh.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.numTongSoLDPhatSinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.numTongSoLDPhatSinh.Location = new System.Drawing.Point(388, 75);
            this.numTongSoLDPhatSinh.Name = "numTongSoLDPhatSinh";
            this.numTongSoLDPhatSinh.Nullable = true;
            this.numTongSoLDPhatSinh.PromptChar = ' ';
            this.numTongSoLDPhatSinh.Size = new System.Drawing.Size(244, 25);
            this.numTongSoLDPhatSinh.TabIndex = 42;
            this.numTongSoLDPhatSinh.Value = null;
            // 
            // numTongSoLDCongTy
            // 
            this.numTongSoLDCongTy.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.numTongSoLDCongTy.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.numTongSoLDCongTy.Location = new System.Drawing.Point(388, 47);
            this.numTongSoLDCongTy.Name = "numTongSoLDCongTy";
            this.numTongSoLDCongTy.Nullable = true;
            this.numTongSoLDCongTy.PromptChar = ' ';
            this.numTongSoLDCongTy.Size = new System.Drawing.Size(244, 25);
            this.numTongSoLDCongTy.TabIndex = 41;
            this.numTongSoLDCongTy.Value = null;
            // 
            // lblTenDonVi
            // 
            this.lblTenDonVi.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTenDonVi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTenDonVi.ForeColor = System.Drawing.Color.Red;
            this.lblTenDonVi.Location = new System.Drawing.Point(0, 161);
            this.lblTenDonVi.Name = "lblTenDonVi";
            this.lblTenDonVi.Size = new System.Drawing.Size(809, 78);
            this.lblTenDonVi.TabIndex = 40;
            this.lblTenDonVi.Text = resources.GetString("lblTenDonVi.Text");
            this.lblTenDonVi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ultraLabel2ToKhai
            // 
            this.ultraLabel2ToKhai.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance1.TextHAlignAsString = "Right";
            this.ultraLabel2ToKhai.Appearance = appearance1;
            this.ultraLabel2ToKhai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.ultraLabel2ToKhai.Location = new System.Drawing.Point(727, -55);
            this.ultraLabel2ToKhai.Name = "ultraLabel2ToKhai";
            this.ultraLabel2ToKhai.Size = new System.Drawing.Size(73, 20);
            this.ultraLabel2ToKhai.TabIndex = 39;
            this.ultraLabel2ToKhai.Text = "Danh sách người tham gia DRAROLOR tăng";
            // 
            // txtTenChuSoDungLD
            // 
            this.txtTenChuSoDungLD.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtTenChuSoDungLD.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.txtTenChuSoDungLD.Location = new System.Drawing.Point(388, 133);
            this.txtTenChuSoDungLD.MaxLength = 50;
            this.txtTenChuSoDungLD.Name = "txtTenChuSoDungLD";
            this.txtTenChuSoDungLD.Size = new System.Drawing.Size(244, 25);
            this.txtTenChuSoDungLD.TabIndex = 38;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance2.TextHAlignAsString = "Right";
            this.ultraLabel4.Appearance = appearance2;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel4.Location = new System.Drawing.Point(281, 137);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(104, 19);
            this.ultraLabel4.TabIndex = 37;
            this.ultraLabel4.Text = "Họ và tên chủ sử dụng lao động";
            // 
            // dteDenThang
            // 
            this.dteDenThang.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dteDenThang.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.dteDenThang.Location = new System.Drawing.Point(531, 104);
            this.dteDenThang.Name = "dteDenThang";
            this.dteDenThang.Size = new System.Drawing.Size(101, 25);
            this.dteDenThang.TabIndex = 36;
            // 
            // dteTuThang
            // 
            this.dteTuThang.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dteTuThang.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.dteTuThang.Location = new System.Drawing.Point(388, 104);
            this.dteTuThang.Name = "dteTuThang";
            this.dteTuThang.Size = new System.Drawing.Size(105, 25);
            this.dteTuThang.TabIndex = 36;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance3.TextHAlignAsString = "Right";
            this.ultraLabel7.Appearance = appearance3;
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel7.Location = new System.Drawing.Point(77, 107);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(308, 19);
            this.ultraLabel7.TabIndex = 34;
            this.ultraLabel7.Text = "Giá trị sử dụng của Thẻ từ ngày";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance4.TextHAlignAsString = "Right";
            this.ultraLabel10.Appearance = appearance4;
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel10.Location = new System.Drawing.Point(33, 78);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(352, 19);
            this.ultraLabel10.TabIndex = 34;
            this.ultraLabel10.Text = "Số lao động đề nghị cấp thẻ DRAROLOR";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance5.TextHAlignAsString = "Right";
            this.ultraLabel9.Appearance = appearance5;
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel9.Location = new System.Drawing.Point(123, 47);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(262, 19);
            this.ultraLabel9.TabIndex = 34;
            this.ultraLabel9.Text = "Số lao động phải tham gia DRAROLOR";
            // 
            // tkCapTheDRAROLOR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDanhSach);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "tkCapTheDRAROLOR";
            this.Size = new System.Drawing.Size(809, 422);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numTongSoLDPhatSinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTongSoLDCongTy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenChuSoDungLD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDenThang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTuThang)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
