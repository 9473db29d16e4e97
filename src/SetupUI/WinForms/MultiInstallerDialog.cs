/*
 * Shows a borderless progress dialog that starts an install request against a WCF app-installer
 * service once it is displayed, with separate bar-and-label pairs for download and install
 * progress. OnShown resets the labels and, after a 900 ms delay on a thread-pool task, calls
 * DownloadAndInstall, which wires callback events, picks the service call from whichever settings
 * object the constructor stored, and turns any exception into a Failed result. The final result is
 * posted to the captured SynchronizationContext, which shows an error if needed and hands the
 * result to OnComplete. OnComplete raises Complete, hides the form and then closes it or sets
 * DialogResult.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using RENLEREN.SetupUI.WS.AppInstaller;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Drawing;

namespace RENLEREN.SetupUI.WinForms
{
    public partial class MultiInstallerDialog : Form
    {
        /// <summary>
        /// Each public constructor fills exactly one of these; DownloadAndInstall uses
        /// MultiInstallerSettings whenever it is non-null and otherwise the desktop settings.
        /// </summary>
        private readonly AppMultiInstallerSettings MultiInstallerSettings;
        private readonly DesktopInstallSettings DesktopInstallerSettings;
        /// <summary>
        /// Captured in the constructor, so the form must be built on the UI thread for later Post
        /// calls from the thread pool to reach the controls safely.
        /// </summary>
        private SynchronizationContext synchronizationContext;

        /// <summary>
        /// Touches the label directly, so callers must set it from the UI thread.
        /// </summary>
        public string OperationText
        {
            get { return lblOperation.Text; }
            set { lblOperation.Text = value; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Adding this class style gives the borderless window a shadow; CreateParams is
                // read only when the window handle is created.
                const int CS_DROPSHADOW = 0x20000;
                var myCp = base.CreateParams;
                myCp.ClassStyle = myCp.ClassStyle | CS_DROPSHADOW;
                return myCp;
            }
        }

        /// <summary>
        /// Raised by OnComplete only when the result is non-null; it fires before the queued Hide
        /// and Close run.
        /// </summary>
        public event EventHandler<MultiInstallerCompleteEventArgs> Complete;

  
        protected MultiInstallerDialog()
        {
            this.InitializeComponent();
            this.synchronizationContext = SynchronizationContext.Current;
            // With a maximum of 100, service percentages map one-to-one onto bar values.
            progressInstalling.Maximum = 100;
            progressDownload.Maximum = 100;
        }

        public MultiInstallerDialog(AppMultiInstallerSettings installerSettings) : this()
        {
            if (installerSettings == null)
                throw new ArgumentNullException("installerSettings");

            MultiInstallerSettings = installerSettings;
        }

        public MultiInstallerDialog(DesktopInstallSettings installerSettings) : this()
        {
            if (installerSettings == null)
                throw new ArgumentNullException("installerSettings");

            DesktopInstallerSettings = installerSettings;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // FormBorderStyle is None, so a 2-pixel outline is drawn to mark the window edge.
            using (var brush = new SolidBrush(SystemColors.ActiveBorder))
            using (Pen pen = new Pen(brush, 2))
                e.Graphics.DrawRectangle(pen, this.ClientRectangle);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            lblDownload.Text = "";
            lblDownload.MinimumSize = new Size(0, 40);
            // Bar widths are read here because docking has sized them by the time the form is
            // shown; capping label width at the bar width makes long text wrap within the 40-pixel
            // height.
            lblDownload.MaximumSize = new Size(progressDownload.Width, 40);
            lblDownloadStatus.Text = "";
            lblDownloadStatus.MinimumSize = new Size(0, 40);
            lblDownloadStatus.MaximumSize = new Size(progressDownload.Width, 40);


            lblInstalling.Text = "";
            lblInstalling.MinimumSize = new Size(0, 40);
            lblInstalling.MaximumSize = new Size(progressInstalling.Width, 40);
            lblInstallingStatus.Text = "";
            lblInstallingStatus.MinimumSize = new Size(0, 40);
            lblInstallingStatus.MaximumSize = new Size(progressInstalling.Width, 40);


            SetDownloadProgressStatus(0, "Adquirindo:");
            SetInstallProgressStatus(0, "Aplicando:");
            // The delay lets the form finish painting before the service call; DesignMode stops
            // the designer from contacting the service.
            if (!this.DesignMode)
                Task.Run(async () =>
                {
                    await Task.Delay(900);
                    DownloadAndInstall();
                });

        }

        /// <summary>
        /// Runs from a thread-pool task, so the handler wiring and client creation happen off the
        /// UI thread, and only the final result is explicitly posted back.
        /// </summary>
        private async void DownloadAndInstall()
        {
            var callback = new InstallerCallback(this.synchronizationContext);

            var instanceContext = new InstanceContext(callback);

            callback.DownloadProcess.Start += (sender, e) =>
            {
                lblDownload.Text = e.Message;
            };

            callback.DownloadProcess.Progress += (sender, e) =>
            {
                SetDownloadProgressStatus(e.Percent, e.Status);
            };

            // A failed download only shows the error; a cancelled one passes null so the bar stays
            // where it stopped, while success forces it to 100.
            callback.DownloadProcess.Complete += (sender, e) =>
            {
                if (e.Failed)
                {
                    ShowMessage(e.Message, MessageBoxIcon.Error);
                }
                else
                {
                    if (e.Cancelled)
                        SetDownloadProgressStatus(null, "Cancelado", true);
                    else
                        SetDownloadProgressStatus(100, "Concluído", true);
                }
            };

            callback.InstallProcess.Start += (sender, e) =>
            {
                lblInstalling.Text = e.Message;
            };

            callback.InstallProcess.Progress += (sender, e) =>
            {
                SetInstallProgressStatus(e.Percent, e.Status);
            };

            // On failure it waits one second, then zeroes both bars and relabels the download line
            // before showing the error; every outcome ends by raising the window.
            callback.InstallProcess.Complete += async (object sender, CompleteEventArgs e) =>
            {
                if (e.Failed)
                {
                    await Task.Delay(1000);
                    SetInstallProgressStatus(0, null, true);
                    SetDownloadProgressStatus(0, "Erro na instalação", true);

                    ShowMessage(e.Message, MessageBoxIcon.Error);
                }
                else
                {
                    if (e.Cancelled)
                        SetInstallProgressStatus(null, "Cancelado", true);
                    else
                        SetInstallProgressStatus(100, "Concluído", true);
                }

                BringFormToFront();
            };


            AppInstallerClient client = WcfClientFactory.CreateAppInstallerClient(instanceContext);

            AppInstallerResult wsResult = null;

            try
            {

                if (this.MultiInstallerSettings != null) 
                {
                    // ConfigureAwait(false) lets the continuation run on the pool thread, which is
                    // why the code after this point posts its UI work.
                    wsResult = await client.InstallMultiAsync(this.MultiInstallerSettings).ConfigureAwait(continueOnCapturedContext: false);
                }
                else
                {
                    wsResult = await client.InstallDesktopAppAsync(DesktopInstallerSettings).ConfigureAwait(continueOnCapturedContext: false);
                }

            }
            catch (Exception ex)
            {
                // Turning any exception into a Failed result means wsResult is never null when the
                // completion code below reads it.
                wsResult = new AppInstallerResult()
                {
                    Status = AppInstallerStatus.Failed,
                    Message = ex.Message
                };
            }
            finally
            {
                // Closing a faulted channel throws; catching it keeps the finally block from
                // replacing the result with a new exception.
                try
                {
                    client.Close();
                }
                catch (CommunicationObjectFaultedException) { }
            }

            if(wsResult.Status == AppInstallerStatus.Success)
            {
                // Holds the "Concluído" text on screen for 1.5 s before the dialog closes.
                await Task.Delay(1500);
            }

            this.synchronizationContext.Post((obj) =>
            {
                if (wsResult.Status != AppInstallerStatus.Success)
                {
                    ShowMessage(wsResult.Message, icon: MessageBoxIcon.Error);
                }
               
                OnComplete(wsResult);
            }, null);
        }

        /// <summary>
        /// A percentage above Maximum is clamped, so 120 becomes 100; a null percentage or status
        /// leaves that part unchanged, and doEvents pumps pending messages so the change repaints
        /// at once.
        /// </summary>
        protected void SetDownloadProgressStatus(int? progressPercentage, string status, bool doEvents = false)
        {
            if (!progressDownload.Visible)
                progressDownload.Visible = true;

            if (progressPercentage.HasValue)
                progressDownload.Value = Math.Min(progressDownload.Maximum, progressPercentage.Value);

            if (status != null)
                lblDownloadStatus.Text = status;

            if (doEvents) System.Windows.Forms.Application.DoEvents();
        }

        protected void SetInstallProgressStatus(int? progressPercentage, string status, bool doEvents = false)
        {
            if (!progressInstalling.Visible)
                progressInstalling.Visible = true;

            if (progressPercentage.HasValue)
                progressInstalling.Value = Math.Min(progressInstalling.Maximum, progressPercentage.Value);

            if (status != null)
                lblInstallingStatus.Text = status;

            if (doEvents) System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// The box is owned by this form, so it stays above the dialog and blocks it until
        /// dismissed.
        /// </summary>
        protected DialogResult ShowMessage(string message, MessageBoxIcon icon, MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            return MessageBox.Show(this, message, "Atenção", buttons, icon);
        }

        /// <summary>
        /// Hide is only queued, so Complete handlers run synchronously while the form is still
        /// visible; the final post then ends ShowDialog through DialogResult or closes a modeless
        /// form.
        /// </summary>
        protected virtual void OnComplete(AppInstallerResult installerResult)
        {
            if (this.Complete != null && installerResult != null)
            {
                this.synchronizationContext.Post((value) =>
                {
                    this.Hide();
                }, null);

                this.Complete(this, new MultiInstallerCompleteEventArgs(installerResult));
            }

            this.synchronizationContext.Post((value) =>
            {
                if (this.Modal)
                    DialogResult = DialogResult.OK;
                else
                    this.Close();

            }, null);
        }
        private void BringFormToFront()
        {
            // Switching TopMost on, pumping messages, then off brings the window to the front
            // without leaving it pinned above other windows.
            this.TopMost = true;
            System.Windows.Forms.Application.DoEvents();
            this.TopMost = false;
        }

    }


    /// <summary>
    /// Carries the service result to Complete subscribers; the setter is private, so the result is
    /// fixed once the event args are built.
    /// </summary>
    public class MultiInstallerCompleteEventArgs : EventArgs
    {
        public AppInstallerResult InstallerResult { get; private set; }

   
        public MultiInstallerCompleteEventArgs(AppInstallerResult installerResult)
        {
            this.InstallerResult = installerResult;
        }
    }

}
