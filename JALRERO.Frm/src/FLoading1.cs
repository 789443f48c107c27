using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace JALRERO.Frm
{
    /// <summary>
    /// Form chờ xử lý: hiện trong lúc một luồng khác làm việc, nhận thông báo và đóng từ luồng bất kỳ.
    /// </summary>
    public class FLoading1 : Form
    {
        public Label lblProcess;
        public int Begin;
        public int End;
        public bool RunVecter = true;

        private Label lblTitle;
        private Label lblMessage;
        private Panel pnlProcess;
        private ProgressBar progressBar;
        private System.Windows.Forms.Timer timerProcess;
        private volatile bool _closeRequested;
        private Thread _formThread;
        private readonly System.Collections.Generic.List<Action> _pending = new System.Collections.Generic.List<Action>();

        public FLoading1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tạo và hiện form chờ (không chặn), trả về form để luồng xử lý cập nhật và đóng.
        /// </summary>
        public static FLoading1 ShowWaitingForm(string message)
        {
            FLoading1 waitingForm = new FLoading1();
            waitingForm.Update(message);
            waitingForm.TopMost = true;
            waitingForm.Show();
            Application.DoEvents();
            return waitingForm;
        }

        /// <summary>
        /// Cập nhật dòng thông báo
        /// </summary>
        public void Update(string message)
        {
            RunOnForm(() =>
            {
                lblMessage.Text = message ?? "";
                lblMessage.Refresh();
            });
        }

        public void Update(int index)
        {
            Update(index.ToString());
        }

        public void ChangeTitle(string title)
        {
            RunOnForm(() => lblTitle.Text = title ?? "");
        }

        public void ShowThongBao(string message)
        {
            Update(message);
        }

        public void SetOrderMessage(string message)
        {
            Update(message);
        }

        public void UpdateWaitingFile(string message)
        {
            Update(message);
        }

        public void SetMessageAndShow(string message)
        {
            Update(message);
            RunOnForm(() =>
            {
                if (!Visible)
                    Show();
            });
        }

        public void SetProgress(int percent)
        {
            RunOnForm(() =>
            {
                progressBar.Visible = true;
                progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, percent));
            });
        }

        /// <summary>
        /// Chạy công việc ở luồng riêng, hiện form chờ trên cùng đến khi công việc gọi Close.
        /// </summary>
        public DialogResult ShowOnTop(Action work, Func<bool> topMost = null, Func<bool> showInTaskbar = null)
        {
            TopMost = topMost == null || topMost();
            ShowInTaskbar = showInTaskbar != null && showInTaskbar();
            Thread thread = new Thread(() => work());
            thread.IsBackground = true;
            thread.Start();
            return base.ShowDialog();
        }

        /// <summary>
        /// Hiện form chờ và chặn luồng gọi đến khi form đóng. Mono's modal loop disables and redraws the open forms of every
        /// thread (not only its own), so the waiting form shown from its own thread (ZThreadLoadingFrm) redrew the screens of
        /// the UI thread from there while that thread drew them: it runs its own thread's messages until it is closed.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            Show();
            while (!IsDisposed && Visible)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return DialogResult;
        }

        /// <summary>
        /// Đóng form; gọi được từ luồng xử lý, kể cả trước khi form kịp hiện: yêu cầu được ghi lại và form tự đóng
        /// khi hiện (OnShown) hoặc ở nhịp timer kế tiếp, nếu lệnh đóng đến giữa lúc form đang được tạo.
        /// </summary>
        public new void Close()
        {
            _closeRequested = true;
            if (IsHandleCreated && _formThread != null)
                RunOnForm(() => base.Close());
        }

        public void StopRunning()
        {
            Close();
        }

        public void CloseWaiting()
        {
            Close();
        }

        public void CloseWaitDialog()
        {
            Close();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Action[] pending;
            lock (_pending)
            {
                _formThread = Thread.CurrentThread;
                pending = _pending.ToArray();
                _pending.Clear();
            }
            foreach (Action action in pending)
                action();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (_closeRequested)
                base.Close();
        }

        /// <summary>
        /// Mono's ShowDialog on another thread disables and enables again every open form, this one too: it is redrawn on its own thread.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            RunOnForm(() => base.OnEnabledChanged(e));
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            timerProcess.Enabled = Visible;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _closeRequested = false;
            base.OnFormClosed(e);
        }

        private void RunOnForm(Action action)
        {
            if (IsDisposed)
                return;
            lock (_pending)
            {
                // Mono answers InvokeRequired = false for a form whose window is not made yet or still being made, whatever
                // the thread: the change waits for the window, made on the form's own thread.
                if (_formThread == null)
                {
                    _pending.Add(action);
                    return;
                }
            }
            if (Thread.CurrentThread != _formThread)
            {
                try
                {
                    BeginInvoke(action);
                }
                catch (InvalidOperationException)
                {
                }
            }
            else
            {
                action();
            }
        }

        private void timerProcess_Tick(object sender, EventArgs e)
        {
            if (_closeRequested)
            {
                base.Close();
                return;
            }
            if (lblProcess.Left >= End)
                RunVecter = false;
            if (lblProcess.Left <= Begin)
                RunVecter = true;
            lblProcess.Left += RunVecter ? 5 : -5;
        }

        /// <summary>
        /// Mono drops a close (WM_CLOSE) of a disabled form (a ShowDialog on another thread disables it) or while another
        /// modal form is the active one: shown modally, this form ends its loop by its result instead, taken without those checks.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0010 && Modal)
                DialogResult = DialogResult.Cancel;
            else
                base.WndProc(ref m);
        }

        private void InitializeComponent()
        {
            lblTitle = new Label();
            lblMessage = new Label();
            pnlProcess = new Panel();
            lblProcess = new Label();
            progressBar = new ProgressBar();
            timerProcess = new System.Windows.Forms.Timer();
            SuspendLayout();
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 28;
            lblTitle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            lblTitle.ForeColor = Color.Navy;
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.Text = "Đang xử lý";
            lblMessage.Location = new Point(10, 32);
            lblMessage.Size = new Size(380, 40);
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            lblMessage.Text = "Vui lòng chờ trong giây lát...";
            pnlProcess.Location = new Point(10, 78);
            pnlProcess.Size = new Size(380, 8);
            pnlProcess.BackColor = Color.Gainsboro;
            lblProcess.BackColor = Color.SteelBlue;
            lblProcess.Location = new Point(0, 0);
            lblProcess.Size = new Size(60, 8);
            pnlProcess.Controls.Add(lblProcess);
            progressBar.Location = new Point(10, 92);
            progressBar.Size = new Size(380, 12);
            progressBar.Visible = false;
            Begin = 0;
            End = pnlProcess.Width - lblProcess.Width;
            timerProcess.Interval = 50;
            timerProcess.Tick += timerProcess_Tick;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(400, 112);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "";
            Controls.Add(progressBar);
            Controls.Add(pnlProcess);
            Controls.Add(lblMessage);
            Controls.Add(lblTitle);
            Name = "FLoading1";
            ResumeLayout(false);
        }
    }
}
