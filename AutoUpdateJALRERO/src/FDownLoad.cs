/*
 * Shows a borderless, top-most form that downloads one file to a local path and reports the
 * outcome through DialogResult. The constructor stores the link, save path and cache level and
 * presets Cancel. Once the form is shown, the download starts on the next idle tick. WebClient
 * progress events update the bar and labels, and the completion event sets OK or No and closes the
 * form. A Stopwatch shared between these handlers supplies the elapsed time for the rate.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Net.Cache;
using System.Windows.Forms;

namespace AutoUpdateJALRERO;

public class FDownLoad : Form
{
    /// <summary>
    /// Highest byte count seen so far, so the size label only changes when the count grows.
    /// </summary>
    private double LastBytesReceived;

    private readonly string _linkDownload;

    private readonly string _pathSave;

    private readonly Stopwatch sw;

    private WebClient wc;

    private RequestCacheLevel _request;

    private IContainer components;

    private Label lblSize;

    private Label lblPercent;

    private Label lblRate;

    private Label lblTotalSize;

    private ProgressBar ProgressBar1;

    private FlowLayoutPanel flowLayoutPanel1;

    private Label TitleLabel1;

    private Label TitleLabel2;

    private Label TitleLabel3;

    private Label TitleLabel4;

    public FDownLoad(string linkdownload, string pathSave, RequestCacheLevel request)
    {
        _request = request;
        InitializeComponent();
        FormClosed += FDownLoad_FormClosed;
        _linkDownload = linkdownload;
        _pathSave = pathSave;
        sw = new Stopwatch();
        // Preset so that closing before completion, or failing during setup, reads as Cancel. The
        // completion handler overwrites it with OK or No.
        DialogResult = DialogResult.Cancel;
    }

    private void FDownLoad_FormClosed(object? sender, FormClosedEventArgs e)
    {
    }

    protected override void OnShown(EventArgs e)
    {
        try
        {
            base.OnShown(e);
            // Deferring to Application.Idle lets the form paint before the download begins. The
            // handler unsubscribes itself first, so it runs only once.
            Application.Idle += OnShownDelay;
        }
        catch (Exception ex)
        {
            LogFile.ShowException(ex);
        }
    }

    private void OnShownDelay(object? sender, EventArgs e)
    {
        try
        {
            Application.Idle -= OnShownDelay;
            DownLoadFile(_linkDownload, _pathSave);
        }
        catch (Exception ex)
        {
            LogFile.LogExceptionToFile(ex, LogFileType.UPDATE);
        }
    }

    private void DownLoadFile(string? linkDownload, string? pathSave)
    {
        try
        {
            using WebClient wc = this.wc = new WebClient();
            // Applies the cache level passed to the constructor to every request this client
            // makes.
            wc.CachePolicy = new RequestCachePolicy(_request);
            wc.DownloadFileCompleted += WC_DownloadFileCompleted;
            wc.DownloadProgressChanged += WC_DownloadProgressChanged;
            Uri downloadUrl = (!linkDownload!.StartsWith("files/", StringComparison.OrdinalIgnoreCase) ? new Uri(linkDownload) : new Uri("files/" + linkDownload));
            LogFile.LogToFile(LogFileType.UPDATE, downloadUrl.Host);
            // Started just before the asynchronous call, so the rate in the progress handler
            // covers only transfer time.
            sw.Start();
            try
            {
                // Returns at once. The outcome arrives through WC_DownloadFileCompleted, not as an
                // exception here.
                wc.DownloadFileAsync(downloadUrl, pathSave!);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                LogFile.LogExceptionToFile(ex, LogFileType.UPDATE);
            }
        }
        catch (Exception ex3)
        {
            LogFile.LogExceptionToFile(ex3, LogFileType.UPDATE);
            // A setup failure closes the form as Cancel, distinct from the No set for a failed or
            // cancelled transfer.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }

    private void WC_DownloadProgressChanged(object? sender, DownloadProgressChangedEventArgs e)
    {
        try
        {
            // Average rate since the start, not the current rate. For example, 512000 bytes after
            // 2 seconds gives 512000 / 1024 / 2 = 250.0 KB/s.
            double NumSpeed = (double)e.BytesReceived / 1024.0 / sw.Elapsed.TotalSeconds;
            if (e.BytesReceived > (long)LastBytesReceived)
            {
                LastBytesReceived = e.BytesReceived;
                lblSize.Text = LastBytesReceived.ToString("#0.0");
            }
            lblRate.Text = string.Format("{0} KB/s", NumSpeed.ToString("#0.0"));
            ProgressBar1.Value = e.ProgressPercentage;
            lblTotalSize.Text = e.ProgressPercentage + "%";
            lblPercent.Text = string.Format("{0} / {1}", Utils.FormatBytes(e.BytesReceived, 1, true), Utils.FormatBytes(e.TotalBytesToReceive, 1, true));
        }
        catch (Exception ex)
        {
            LogFile.LogExceptionToFile(ex, LogFileType.UPDATE);
        }
    }

    private void WC_DownloadFileCompleted(object? sender, AsyncCompletedEventArgs e)
    {
        try
        {
            // Cancellation and transfer errors both yield No. Only a real error is logged, under
            // the EXCEPTION log type.
            if (e.Cancelled || e.Error != null)
            {
                DialogResult = DialogResult.No;
                if (e.Error != null)
                {
                    LogFile.LogExceptionToFile(e.Error, LogFileType.EXCEPTION);
                }
            }
            else
            {
                sw.Stop();
                DialogResult = DialogResult.OK;
            }
            // Cleared on every outcome so the stopwatch holds no elapsed time afterwards.
            sw.Reset();
        }
        catch (Exception ex)
        {
            LogFile.LogExceptionToFile(ex, LogFileType.UPDATE);
            MessageBox.Show(ex.Message);
        }
        finally
        {
            // In finally, so the form closes even if logging or the message box throws. The caller
            // then sees the DialogResult set above.
            Close();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDownLoad));
        lblSize = new System.Windows.Forms.Label();
        lblPercent = new System.Windows.Forms.Label();
        lblRate = new System.Windows.Forms.Label();
        lblTotalSize = new System.Windows.Forms.Label();
        ProgressBar1 = new System.Windows.Forms.ProgressBar();
        flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
        TitleLabel1 = new System.Windows.Forms.Label();
        TitleLabel2 = new System.Windows.Forms.Label();
        TitleLabel3 = new System.Windows.Forms.Label();
        TitleLabel4 = new System.Windows.Forms.Label();
        flowLayoutPanel1.SuspendLayout();
        SuspendLayout();
        lblSize.Location = new System.Drawing.Point(381, 15);
        lblSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        lblSize.Name = "lblSize";
        lblSize.Size = new System.Drawing.Size(130, 20);
        lblSize.TabIndex = 10;
        lblSize.Text = "";
        lblSize.UseWaitCursor = true;
        lblPercent.Location = new System.Drawing.Point(125, 15);
        lblPercent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        lblPercent.Name = "lblPercent";
        lblPercent.Size = new System.Drawing.Size(127, 20);
        lblPercent.TabIndex = 5;
        lblPercent.Text = "lblPercent";
        lblPercent.UseWaitCursor = true;
        lblRate.Location = new System.Drawing.Point(381, 0);
        lblRate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        lblRate.Name = "lblRate";
        lblRate.Size = new System.Drawing.Size(130, 15);
        lblRate.TabIndex = 6;
        lblRate.Text = "lblRate";
        lblRate.UseWaitCursor = true;
        lblTotalSize.Location = new System.Drawing.Point(125, 0);
        lblTotalSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        lblTotalSize.Name = "lblTotalSize";
        lblTotalSize.Size = new System.Drawing.Size(127, 15);
        lblTotalSize.TabIndex = 7;
        lblTotalSize.Text = "";
        lblTotalSize.UseWaitCursor = true;
        ProgressBar1.Location = new System.Drawing.Point(14, 14);
        ProgressBar1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        ProgressBar1.Name = "ProgressBar1";
        ProgressBar1.Size = new System.Drawing.Size(537, 26);
        ProgressBar1.TabIndex = 4;
        ProgressBar1.UseWaitCursor = true;
        flowLayoutPanel1.Controls.Add(TitleLabel1);
        flowLayoutPanel1.Controls.Add(lblTotalSize);
        flowLayoutPanel1.Controls.Add(TitleLabel2);
        flowLayoutPanel1.Controls.Add(lblRate);
        flowLayoutPanel1.Controls.Add(TitleLabel3);
        flowLayoutPanel1.Controls.Add(lblPercent);
        flowLayoutPanel1.Controls.Add(TitleLabel4);
        flowLayoutPanel1.Controls.Add(lblSize);
        flowLayoutPanel1.Location = new System.Drawing.Point(14, 47);
        flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        flowLayoutPanel1.Name = "flowLayoutPanel1";
        flowLayoutPanel1.Size = new System.Drawing.Size(537, 39);
        flowLayoutPanel1.TabIndex = 11;
        flowLayoutPanel1.UseWaitCursor = true;
        TitleLabel1.Location = new System.Drawing.Point(4, 0);
        TitleLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        TitleLabel1.Name = "TitleLabel1";
        TitleLabel1.Size = new System.Drawing.Size(113, 15);
        TitleLabel1.TabIndex = 13;
        TitleLabel1.Text = "Đang tải về ...";
        TitleLabel1.UseWaitCursor = true;
        TitleLabel2.Location = new System.Drawing.Point(260, 0);
        TitleLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        TitleLabel2.Name = "TitleLabel2";
        TitleLabel2.Size = new System.Drawing.Size(113, 15);
        TitleLabel2.TabIndex = 12;
        TitleLabel2.Text = "Tốc độ tải về :";
        TitleLabel2.UseWaitCursor = true;
        TitleLabel3.Location = new System.Drawing.Point(4, 15);
        TitleLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        TitleLabel3.Name = "TitleLabel3";
        TitleLabel3.Size = new System.Drawing.Size(113, 20);
        TitleLabel3.TabIndex = 13;
        TitleLabel3.Text = "Mức độ hoàn thành :";
        TitleLabel3.UseWaitCursor = true;
        TitleLabel4.Location = new System.Drawing.Point(260, 15);
        TitleLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        TitleLabel4.Name = "TitleLabel4";
        TitleLabel4.Size = new System.Drawing.Size(113, 20);
        TitleLabel4.TabIndex = 14;
        TitleLabel4.Text = "Dung lượng đã tải :";
        TitleLabel4.UseWaitCursor = true;
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
        base.ClientSize = new System.Drawing.Size(564, 95);
        Controls.Add(flowLayoutPanel1);
        Controls.Add(ProgressBar1);
        Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        base.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        base.Name = "FDownLoad";
        base.ShowInTaskbar = false;
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "";
        base.TopMost = true;
        UseWaitCursor = true;
        flowLayoutPanel1.ResumeLayout(false);
        ResumeLayout(false);
    }
}
