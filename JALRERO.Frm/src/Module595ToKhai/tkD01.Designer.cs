using System;
using System.ComponentModel;
using System.Linq;
using JALRERO.Data.Validate;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm.Module595ToKhai
{
    public class tkD01 : UcBase595
    {
        protected JALRERO.Interfaces595.Model.D01TS_Model_595_Service model;

        protected System.PropertyDefault<JALRERO.Core595.Domain.D01TS_ThongTin_595_Model> _mapping = new System.PropertyDefault<JALRERO.Core595.Domain.D01TS_ThongTin_595_Model>();
        protected System.Collections.Generic.List<System.Windows.Forms.BindingSource> _listBindingSource;

        private System.Collections.Generic.List<JALRERO.Core.Domain.dmBase> _listLoaiVanBan = new System.Collections.Generic.List<JALRERO.Core.Domain.dmBase>();

        #region khoi tao
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public tkD01(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, System.Collections.Generic.List<System.Windows.Forms.BindingSource> listBindingSource)
        {
            InitializeComponent();
            _model = new JALRERO.Interfaces595.Model.D01TS_Model_595_Service(dotKeKhai);
            model = (JALRERO.Interfaces595.Model.D01TS_Model_595_Service)_model;
            _listBindingSource = listBindingSource;
            model.dot_ke_khai = dotKeKhai;
            UgDanhSach = ultraGrid1;
            LoadEvenGrid();

            _listLoaiVanBan = System.JsonUtils.GetFileListObjectJson<JALRERO.Core.Domain.dmBase>(System.Windows.Forms.Application.StartupPath
                + RuntimeSupport.HiddenStrings.Get(214848));
        }

        private System.ComponentModel.IContainer components;

        private UltraPanel ultraPanel1;
        private UltraLabel ultraLabel4;
        private UltraTextEditor ultraTextEditor1;
        private UltraLabel ultraLabel3;
        private UltraTextEditor ultraTextEditor2;
        private UltraLabel ultraLabel7;
        private UltraGrid ultraGrid1;

        #endregion khoi tao

        #region phuong thuc
        /// <summary>
        /// ham xu ly khi luu thong tin control
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool SaveData()
        {
            CurrentContext.NotifyEvent(null, 1);
            var list = (System.Collections.Generic.List<JALRERO.Core595.Domain.D01TS_ThongTin_595_Model>)bindingSource.DataSource;
            JALRERO.Core595.Domain.D01_TS.D01TS_NoiDung_595 noi_dung = null;
            if (list.Count > 0)
            {
                noi_dung = new JALRERO.Core595.Domain.D01_TS.D01TS_NoiDung_595
                {
                    KemTheo = ultraTextEditor1.Text,
                    TenBangKe = ultraTextEditor2.Text
                };
            }

            string msg = "";

            return model.Update(
                _model.IdDelete,
                list,
                noi_dung,
                null,
                out msg,
                new Action<int>(index =>
                {
                    int percent = index * 100 / list.Count;
                    ZThreadLoadingFrm.UpdateLoading(string.Concat(RuntimeSupport.HiddenStrings.Get(291480),
                        percent,
                        RuntimeSupport.HiddenStrings.Get(165814)));
                }));
        }

        /// <summary>
        /// ham kiem tra du lieu tren control
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool ValidateData()
        {
            ultraGrid1.UpdateData();
            bool isError = false;

            try
            {
                System.Collections.Generic.IDictionary<System.Windows.Forms.Control, InputType> dic = new System.Collections.Generic.Dictionary<System.Windows.Forms.Control, InputType>
            {
                { ultraTextEditor1, InputType.text },
                { ultraTextEditor2, InputType.text }
            };

                foreach (UltraGridRow row in ultraGrid1.Rows)
                {
                    if (ValidateToRow<JALRERO.Core595.Domain.D01_TS.D01TS_ThongTin_595, JALRERO.Core595.Domain.D01TS_ThongTin_595_Model>(row))
                    {
                        isError = true;
                    }
                }

                if (ultraGrid1.Rows.Count > 0) // cap nhat lai cho style mau do
                {
                    isError = Highlight.TextBox(dic) || isError;
                }
                return isError;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return true;
            }
        }

        /// <summary>
        /// Khoi tao thong tin len giao dien
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void LoadInfo(object data)
        {
            try
            {
                var noi_dung = (JALRERO.Core595.Domain.D01_TS.D01TS_NoiDung_595)(data ?? model.LoadInfo());

                if (noi_dung != null)
                {
                    ultraTextEditor1.Text = noi_dung.KemTheo; // Thông tin kèm theo các chỉ tiêu chi tiết
                    ultraTextEditor2.Text = noi_dung.TenBangKe; // Bảng kê C12-TS
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool LoadData()
        {
            try
            {
                bindingSource.DataSource = (System.Collections.Generic.List<JALRERO.Core595.Domain.D01TS_ThongTin_595_Model>)model.LoadData("");
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>> GetTeamplate()
        {
            return new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>> {
                { 0, new System.Collections.Generic.List<string> { System.Windows.Forms.Application.StartupPath + string.Format(RuntimeSupport.HiddenStrings.Get(7920), RuntimeSupport.HiddenStrings.Get(214918)) } }
            };
        }
        #endregion phuong thuc

        #region cac event
        /// <summary>
        /// Xu ly event khi them moi 1 dong
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void UgDanhSach_BeforeRowInsert(object sender, BeforeRowInsertEventArgs e)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            try
            {
                var ug = (Infragistics.Win.UltraWinGrid.UltraGrid)sender;
                ultraGrid1.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell; // go den o ke tiep
                ug.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Copy
                    | Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Paste;
                ug.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;

                var band = e.Layout.Bands[0];
                e.Layout.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                e.Layout.Override.WrapHeaderText = DefaultableBoolean.True;
                e.Layout.Override.RowSizing = RowSizing.Free;

                foreach (var map in ug.KeyActionMappings.Cast<GridKeyActionMapping>().Where(mapping => mapping.KeyCode == System.Windows.Forms.Keys.Escape).ToList())
                {
                    ug.KeyActionMappings.Remove(map);
                }

                e.Layout.PerformAutoResizeColumns(true, Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
                JALRERO.Frm.Utils.UIGridColumn.CheckColumn_And_SetData(ug, _mapName.NameProperty(c => c.TenLoaiVanBan), JALRERO.Frm.Utils.UIValueList.CreateValueList(_listLoaiVanBan, RuntimeSupport.HiddenStrings.Get(2692), RuntimeSupport.HiddenStrings.Get(2692), false),
                    0);

                var textEditorHoTen = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
                var buttonChonNhanSu = new Infragistics.Win.UltraWinEditors.EditorButton();
                buttonChonNhanSu.Appearance.Image = JALRERO.Frm.Properties.Resources.TZq6Db2CL3();
                textEditorHoTen.ButtonsRight.Add(buttonChonNhanSu);

                textEditorHoTen.EditorButtonClick -= new EditorButtonEventHandler(btn_EditorButtonClick); // removes any old handler
                textEditorHoTen.EditorButtonClick += new EditorButtonEventHandler(btn_EditorButtonClick); // adds it. Notice handler includes sender

                band.Columns[_mapName.NameProperty(c => c.HoTen)].EditorComponent = textEditorHoTen;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void btn_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                var frmChonNhanSuToKhai = TaoForm("JALRERO.Frm.frmChonNhanSuToKhai", _listBindingSource);
                if (frmChonNhanSuToKhai.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var list = (System.Collections.Generic.List<JALRERO.Core595.Domain.D01TS_ThongTin_595_Model>)bindingSource.DataSource;

                    foreach (var item in frmChonNhanSuToKhai.GetNhanSuDaChon)
                    {
                        var thongTin = new JALRERO.Core595.Domain.D01TS_ThongTin_595_Model();
                        thongTin.HoTen = item.HoTen;
                        thongTin.MasoJALRERO = item.MasoJALRERO;
                        thongTin.CoQuanBanHanh = CurrentContext.ThongTinChung.TenDonVi;
                        list.Add(thongTin);
                    }

                    JALRERO.Frm.Utils.UIGrid.RefreshData(ultraGrid1);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            e.Row.Cells[_mapName.NameProperty(c => c.CoQuanBanHanh)].Value = CurrentContext.ThongTinChung.TenDonVi;
            e.Row.Cells[_mapping.NameProperty(c => c.Loai)].Value = (int)JALRERO.Enum.LoaiToKhai.ToKhai;
        }
        #endregion cac event

        #region "Designer code"

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();

            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();

            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();

            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.AutoScroll = true;
            this.ultraPanel1.AutoScrollMinSize = new System.Drawing.Size(624, 134);
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraTextEditor1);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraTextEditor2);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel7);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(857, 196);
            this.ultraPanel1.TabIndex = 28;
            // 
            // ultraTextEditor1
            // 
            this.ultraTextEditor1.AllowDrop = true;
            this.ultraTextEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditor1.Location = new System.Drawing.Point(16, 143);
            this.ultraTextEditor1.MaxLength = 255;
            this.ultraTextEditor1.Multiline = true;
            this.ultraTextEditor1.Name = RuntimeSupport.HiddenStrings.Get(214946);
            this.ultraTextEditor1.NullText = "Thông tin kèm theo các chỉ tiêu chi tiết";
            appearance1.FontData.ItalicAsString = RuntimeSupport.HiddenStrings.Get(198952);
            appearance1.ForeColor = System.Drawing.Color.Silver;
            this.ultraTextEditor1.NullTextAppearance = appearance1;
            this.ultraTextEditor1.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.ultraTextEditor1.Size = new System.Drawing.Size(820, 46);
            this.ultraTextEditor1.TabIndex = 73;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.TextHAlignAsString = RuntimeSupport.HiddenStrings.Get(104472);
            appearance2.TextVAlignAsString = RuntimeSupport.HiddenStrings.Get(108552);
            this.ultraLabel3.Appearance = appearance2;
            this.ultraLabel3.Font = new System.Drawing.Font(RuntimeSupport.HiddenStrings.Get(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(16, 111);
            this.ultraLabel3.Name = RuntimeSupport.HiddenStrings.Get(169530);
            this.ultraLabel3.Size = new System.Drawing.Size(820, 32);
            this.ultraLabel3.TabIndex = 74;
            this.ultraLabel3.Text = RuntimeSupport.HiddenStrings.Get(215372);
            // 
            // ultraTextEditor2
            // 
            this.ultraTextEditor2.AllowDrop = true;
            this.ultraTextEditor2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditor2.Location = new System.Drawing.Point(16, 65);
            this.ultraTextEditor2.MaxLength = 255;
            this.ultraTextEditor2.Multiline = true;
            this.ultraTextEditor2.Name = RuntimeSupport.HiddenStrings.Get(215446);
            this.ultraTextEditor2.NullText = "Bảng kê C12-TS";
            appearance3.FontData.ItalicAsString = RuntimeSupport.HiddenStrings.Get(198952);
            appearance3.ForeColor = System.Drawing.Color.Silver;
            this.ultraTextEditor2.NullTextAppearance = appearance3;
            this.ultraTextEditor2.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.ultraTextEditor2.Size = new System.Drawing.Size(820, 46);
            this.ultraTextEditor2.TabIndex = 71;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.TextHAlignAsString = RuntimeSupport.HiddenStrings.Get(104472);
            appearance4.TextVAlignAsString = RuntimeSupport.HiddenStrings.Get(108552);
            this.ultraLabel7.Appearance = appearance4;
            this.ultraLabel7.Font = new System.Drawing.Font(RuntimeSupport.HiddenStrings.Get(7632), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(16, 34);
            this.ultraLabel7.Name = RuntimeSupport.HiddenStrings.Get(169962);
            this.ultraLabel7.Size = new System.Drawing.Size(820, 31);
            this.ultraLabel7.TabIndex = 72;
            this.ultraLabel7.Text = RuntimeSupport.HiddenStrings.Get(215772);
            // 
            // ultraLabel4
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BackColor2 = System.Drawing.Color.Transparent;
            appearance5.TextHAlignAsString = RuntimeSupport.HiddenStrings.Get(108854);
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.None;
            appearance5.TextVAlignAsString = RuntimeSupport.HiddenStrings.Get(108552);
            this.ultraLabel4.Appearance = appearance5;
            this.ultraLabel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel4.Name = RuntimeSupport.HiddenStrings.Get(170032);
            this.ultraLabel4.Size = new System.Drawing.Size(857, 30);
            this.ultraLabel4.TabIndex = 70;
            this.ultraLabel4.Text = RuntimeSupport.HiddenStrings.Get(215862);
            // 
            // ultraGrid1
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.ultraGrid1.DisplayLayout.Appearance = appearance6;
            this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraGrid1.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ultraGrid1.DisplayLayout.CaptionAppearance = appearance7;
            this.ultraGrid1.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.Never;
            this.ultraGrid1.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.White;
            this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearance8.BackColor = System.Drawing.Color.Blue;
            appearance8.BackColor2 = System.Drawing.Color.Blue;
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance8;
            this.ultraGrid1.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ultraGrid1.Location = new System.Drawing.Point(0, 196);
            this.ultraGrid1.Margin = new System.Windows.Forms.Padding(2);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(857, 507);
            this.ultraGrid1.TabIndex = 37;
            this.ultraGrid1.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnRowChangeOrLostFocus;
            // 
            // tkD01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGrid1);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "FrmD01TS";
            this.Size = new System.Drawing.Size(857, 703);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion "Designer code"
    }
}
