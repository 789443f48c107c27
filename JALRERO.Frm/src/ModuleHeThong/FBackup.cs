/*
 * Backs up data to a folder the user picks. On open, the read-only path box is filled from a
 * folder saved in the registry, or else from a folder under the application's startup path.
 * Choosing a folder goes through a file dialog, and only the directory part is kept. A non-empty
 * path enables the backup button. Its click runs GuiResInfoMng.DoBackup behind a loading form,
 * saves the folder to the registry on success, and shows the returned message on failure.
 */
namespace JALRERO.Frm.ModuleHeThong
{
    using JALRERO.Frm.Utils;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinTabControl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class FBackup : Form
    {
        /// <summary>
        /// Backs IsCloseAfterBackup and is false until the caller sets that property.
        /// </summary>
        private bool _IsCloseAfterBackup;
        private IContainer components;
        private Label lblLableNgayIn;
        private Label label5;
        private UltraTabPageControl ultraTab1PageControl;
        private UltraButton btnFolder;
        private UltraLabel ultraLabel1;
        private UltraButton btnSaoLuu;
        private UltraTextEditor ultraTexteditor_duongdan;
        private UltraTabSharedControlsPage ultraTabPageControl5;
        private UltraTabControl ultraTabControl1;
        private PictureBox ultraPictureBox1;
        private UltraLabel ultraLabel2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FBackup()
        {
            this.InitializeComponent();
            // This runs during construction, so the field is still false and the button gets
            // Cancel. Only a later set of IsCloseAfterBackup switches it to OK.
            if (this.IsCloseAfterBackup)
            {
                this.btnSaoLuu.DialogResult = DialogResult.OK;
            }
            else
            {
                this.btnSaoLuu.DialogResult = DialogResult.Cancel;
            }
            string defaultFolder = System.IO.Path.Combine(Application.StartupPath, GuiResInfoMng.Instance.DEFAULT_FOLDER);
            string savedFolder = "";
            GuiResInfoMng.Instance.ReadFromRegistry(GuiResInfoMng.Instance.REGISTRY_BACKUP_FOLDER_KEY, out savedFolder);
            // Setting Text raises TextChanged, which enables the backup button that
            // InitializeComponent left disabled. Both choices here are non-empty, so the button
            // starts enabled.
            this.ultraTexteditor_duongdan.Text = string.IsNullOrEmpty(savedFolder) ? defaultFolder : savedFolder;
            UIControls.MoveObj(this.lblLableNgayIn, this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCLose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception exception)
            {
                LogFile.LogExceptionToFile(exception, LogFileType.ERROR, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnHuyBo_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception exception)
            {
                LogFile.LogExceptionToFile(exception, LogFileType.ERROR, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSao_luu_Click(object sender, EventArgs e)
        {
            // The editor is read-only, so this path comes either from the constructor or from the
            // folder dialog.
            string str = (string) this.ultraTexteditor_duongdan.Value;
            if (string.IsNullOrEmpty(str))
            {
                return;
            }
            string path = Application.StartupPath;
            ZThreadLoadingFrm.ShowForm(GetString(8032), null);
            ZThreadLoadingFrm.UpdateLoading(GetString(264154));
            // An empty returned string means success. Any other text is the error message shown
            // below.
            string str3 = GuiResInfoMng.Instance.DoBackup(path, str, CurrentContext.ThongTinChung.MaDonVi);
            ZThreadLoadingFrm.CloseForm();
            if (str3.Length <= 0)
            {
                // The folder is saved only after a successful backup, so the next time the dialog
                // opens it starts on that folder.
                GuiResInfoMng.Instance.WriteToRegistry(GuiResInfoMng.Instance.REGISTRY_BACKUP_FOLDER_KEY, str);
                new frmShowQuickMessage(GetString(264204)).ShowDialog(this);
            }
            else
            {
                ZMessageNotify.OkError(str3, GetString(7760));
                // After a failure, the button hands Cancel to the form on later clicks.
                this.btnSaoLuu.DialogResult = DialogResult.Cancel;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSelectFolder_TextChanged(object sender, EventArgs e)
        {
            // The backup button stays usable only while a path is present. An empty or null value
            // disables it.
            this.btnSaoLuu.Enabled = !string.IsNullOrEmpty((string) this.ultraTexteditor_duongdan.Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            // A file dialog is used to pick a folder. With name validation and the file-exists
            // check turned off, the user can accept the preset file name inside any existing
            // folder, and only its directory is kept. For example, C:\Backup\x gives C:\Backup.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.ValidateNames = false;
            dialog.CheckFileExists = false;
            dialog.CheckPathExists = true;
            dialog.FileName = GetString(264262);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.ultraTexteditor_duongdan.Value = Path.GetDirectoryName(dialog.FileName);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FBackup));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            UltraTab tab = new UltraTab();
            this.ultraTab1PageControl = new UltraTabPageControl();
            this.label5 = new Label();
            this.ultraLabel2 = new UltraLabel();
            this.btnFolder = new UltraButton();
            this.ultraLabel1 = new UltraLabel();
            this.btnSaoLuu = new UltraButton();
            this.ultraTexteditor_duongdan = new UltraTextEditor();
            this.lblLableNgayIn = new Label();
            this.ultraTabPageControl5 = new UltraTabSharedControlsPage();
            this.ultraTabControl1 = new UltraTabControl();
            this.ultraPictureBox1 = new PictureBox();
            this.ultraTab1PageControl.SuspendLayout();
            ((ISupportInitialize) this.ultraTexteditor_duongdan).BeginInit();
            ((ISupportInitialize) this.ultraTabControl1).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            ((ISupportInitialize) this.ultraPictureBox1).BeginInit();
            this.SuspendLayout();
            this.ultraTab1PageControl.Controls.Add(this.label5);
            this.ultraTab1PageControl.Controls.Add(this.ultraLabel2);
            this.ultraTab1PageControl.Controls.Add(this.btnFolder);
            this.ultraTab1PageControl.Controls.Add(this.ultraLabel1);
            this.ultraTab1PageControl.Controls.Add(this.btnSaoLuu);
            this.ultraTab1PageControl.Controls.Add(this.ultraTexteditor_duongdan);
            this.ultraTab1PageControl.Location = new Point(1, 31);
            this.ultraTab1PageControl.Name = GetString(181042);
            this.ultraTab1PageControl.Size = new Size(488, 196);
            this.label5.AutoSize = true;
            this.label5.Font = new Font(GetString(7632), 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.label5.ForeColor = Color.Red;
            this.label5.Location = new Point(54, 10);
            this.label5.Margin = new Padding(2, 0, 2, 0);
            this.label5.Name = GetString(8448);
            this.label5.Size = new Size(386, 21);
            this.label5.TabIndex = 29;
            this.label5.Text = GetString(264278);
            appearance1.BackColor = Color.Transparent;
            appearance1.ForeColor = Color.FromArgb(0, 0, 192);
            appearance1.TextHAlignAsString = GetString(108854);
            appearance1.TextVAlignAsString = GetString(108552);
            this.ultraLabel2.Appearance = appearance1;
            this.ultraLabel2.Font = new Font(GetString(7632), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 163);
            this.ultraLabel2.Location = new Point(18, 146);
            this.ultraLabel2.Name = GetString(169678);
            this.ultraLabel2.Size = new Size(457, 40);
            this.ultraLabel2.TabIndex = 4;
            this.ultraLabel2.Text = GetString(264362);
            appearance2.TextHAlignAsString = GetString(108854);
            appearance2.TextVAlignAsString = GetString(108552);
            this.btnFolder.Appearance = appearance2;
            this.btnFolder.Location = new Point(430, 65);
            this.btnFolder.Name = GetString(264584);
            this.btnFolder.Size = new Size(45, 31);
            this.btnFolder.TabIndex = 2;
            this.btnFolder.Text = GetString(188906);
            this.btnFolder.Click += new EventHandler(this.btnSelectFolder_Click);
            appearance3.BackColor = Color.Transparent;
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.Font = new Font(GetString(7632), 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 163);
            this.ultraLabel1.Location = new Point(18, 38);
            this.ultraLabel1.Name = GetString(169104);
            this.ultraLabel1.Size = new Size(230, 22);
            this.ultraLabel1.TabIndex = 3;
            this.ultraLabel1.Text = GetString(264602);
            appearance4.Image = resources.GetObject(GetString(225004));
            this.btnSaoLuu.Appearance = appearance4;
            this.btnSaoLuu.DialogResult = DialogResult.OK;
            this.btnSaoLuu.Enabled = false;
            this.btnSaoLuu.Location = new Point(159, 108);
            this.btnSaoLuu.Name = GetString(264648);
            this.btnSaoLuu.Size = new Size(158, 31);
            this.btnSaoLuu.TabIndex = 0;
            this.btnSaoLuu.Text = GetString(191196);
            this.btnSaoLuu.Click += new EventHandler(this.btnSao_luu_Click);
            this.ultraTexteditor_duongdan.Location = new Point(18, 66);
            this.ultraTexteditor_duongdan.Name = GetString(264670);
            this.ultraTexteditor_duongdan.ReadOnly = true;
            this.ultraTexteditor_duongdan.Size = new Size(405, 31);
            this.ultraTexteditor_duongdan.TabIndex = 1;
            this.ultraTexteditor_duongdan.TextChanged += new EventHandler(this.btnSelectFolder_TextChanged);
            this.lblLableNgayIn.BackColor = Color.FromArgb(0, 79, 158);
            this.lblLableNgayIn.Dock = DockStyle.Top;
            this.lblLableNgayIn.Font = new Font(GetString(8772), 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 163);
            this.lblLableNgayIn.ForeColor = Color.White;
            this.lblLableNgayIn.Location = new Point(3, 3);
            this.lblLableNgayIn.Name = GetString(93546);
            this.lblLableNgayIn.Padding = new Padding(8, 0, 0, 0);
            this.lblLableNgayIn.Size = new Size(492, 25);
            this.lblLableNgayIn.TabIndex = 27;
            this.lblLableNgayIn.Text = GetString(264702);
            this.lblLableNgayIn.TextAlign = ContentAlignment.MiddleLeft;
            this.ultraTabPageControl5.Location = new Point(-10000, -10000);
            this.ultraTabPageControl5.Margin = new Padding(3, 4, 3, 4);
            this.ultraTabPageControl5.Name = GetString(181364);
            this.ultraTabPageControl5.Size = new Size(488, 196);
            appearance5.BackColor = Color.White;
            this.ultraTabControl1.Appearance = appearance5;
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControl1.Controls.Add(this.ultraTab1PageControl);
            this.ultraTabControl1.Dock = DockStyle.Bottom;
            this.ultraTabControl1.Font = new Font(GetString(7632), 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            this.ultraTabControl1.Location = new Point(3, 27);
            this.ultraTabControl1.Margin = new Padding(3, 4, 3, 4);
            this.ultraTabControl1.Name = GetString(200030);
            this.ultraTabControl1.SharedControlsPage = this.ultraTabPageControl5;
            this.ultraTabControl1.Size = new Size(492, 230);
            this.ultraTabControl1.TabIndex = 30;
            tab.TabPage = this.ultraTab1PageControl;
            tab.Text = GetString(191196);
            this.ultraTabControl1.Tabs.AddRange(new UltraTab[] { tab });
            this.ultraPictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ultraPictureBox1.BackColor = Color.FromArgb(255, 192, 128);
            this.ultraPictureBox1.BackgroundImage = (Image) resources.GetObject(GetString(105108));
            this.ultraPictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.ultraPictureBox1.Cursor = Cursors.Hand;
            this.ultraPictureBox1.InitialImage = null;
            this.ultraPictureBox1.Location = new Point(472, 3);
            this.ultraPictureBox1.Name = GetString(105160);
            this.ultraPictureBox1.Size = new Size(21, 21);
            this.ultraPictureBox1.TabIndex = 31;
            this.ultraPictureBox1.TabStop = false;
            this.ultraPictureBox1.Click += new EventHandler(this.btnHuyBo_Click);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(0, 79, 158);
            this.ClientSize = new Size(498, 260);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.lblLableNgayIn);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon) resources.GetObject(GetString(93962));
            this.Margin = new Padding(2);
            this.Name = GetString(264736);
            this.Padding = new Padding(3);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ultraTab1PageControl.ResumeLayout(false);
            this.ultraTab1PageControl.PerformLayout();
            ((ISupportInitialize) this.ultraTexteditor_duongdan).EndInit();
            ((ISupportInitialize) this.ultraTabControl1).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            ((ISupportInitialize) this.ultraPictureBox1).EndInit();
            this.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetString(int id)
        {
            return (string) RuntimeSupport.HiddenStrings.Get(id);
        }

        public bool IsCloseAfterBackup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._IsCloseAfterBackup;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._IsCloseAfterBackup = value;
                // Kept in step with the field, so the backup button returns OK to the caller only
                // when the dialog should close after backing up.
                this.btnSaoLuu.DialogResult = value ? DialogResult.OK : DialogResult.Cancel;
            }
        }

        protected override CreateParams CreateParams
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                CreateParams createParams = base.CreateParams;
                // Adds WS_EX_COMPOSITED, which makes Windows paint the form and its child controls
                // together with double buffering.
                createParams.ExStyle = createParams.ExStyle | 0x2000000;
                return createParams;
            }
        }
    }
}
