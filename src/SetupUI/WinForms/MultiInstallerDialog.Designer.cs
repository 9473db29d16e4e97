namespace RENLEREN.SetupUI.WinForms
{
    partial class MultiInstallerDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progressInstalling = new System.Windows.Forms.ProgressBar();
            this.lblInstalling = new System.Windows.Forms.Label();
            this.lblOperation = new System.Windows.Forms.Label();
            this.progressDownload = new System.Windows.Forms.ProgressBar();
            this.lblDownload = new System.Windows.Forms.Label();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblInstallingStatus = new System.Windows.Forms.Label();
            this.lblDownloadStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressInstalling
            // 
            this.progressInstalling.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressInstalling.Location = new System.Drawing.Point(10, 225);
            this.progressInstalling.Name = "progressInstalling";
            this.progressInstalling.Size = new System.Drawing.Size(469, 18);
            this.progressInstalling.TabIndex = 0;
            // 
            // lblInstalling
            // 
            this.lblInstalling.AutoSize = true;
            this.lblInstalling.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblInstalling.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstalling.Location = new System.Drawing.Point(10, 145);
            this.lblInstalling.MaximumSize = new System.Drawing.Size(300, 40);
            this.lblInstalling.MinimumSize = new System.Drawing.Size(0, 40);
            this.lblInstalling.Name = "lblInstalling";
            this.lblInstalling.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblInstalling.Size = new System.Drawing.Size(63, 40);
            this.lblInstalling.TabIndex = 1;
            this.lblInstalling.Text = "Aplicando:";
            // 
            // lblOperation
            // 
            this.lblOperation.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOperation.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperation.Location = new System.Drawing.Point(10, 10);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Size = new System.Drawing.Size(469, 32);
            this.lblOperation.TabIndex = 2;
            this.lblOperation.Text = "Instalando";
            this.lblOperation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressDownload
            // 
            this.progressDownload.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressDownload.Location = new System.Drawing.Point(10, 127);
            this.progressDownload.Name = "progressDownload";
            this.progressDownload.Size = new System.Drawing.Size(469, 18);
            this.progressDownload.TabIndex = 3;
            // 
            // lblDownload
            // 
            this.lblDownload.AutoSize = true;
            this.lblDownload.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblDownload.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDownload.Location = new System.Drawing.Point(10, 47);
            this.lblDownload.MinimumSize = new System.Drawing.Size(0, 40);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblDownload.Size = new System.Drawing.Size(73, 40);
            this.lblDownload.TabIndex = 4;
            this.lblDownload.Text = "Adiquirindo:";
            // 
            // lblClose
            // 
            this.lblClose.AutoSize = true;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClose.Location = new System.Drawing.Point(461, 10);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(18, 19);
            this.lblClose.TabIndex = 5;
            this.lblClose.Text = "X";
            this.lblClose.Visible = false;
            // 
            // lblInstallingStatus
            // 
            this.lblInstallingStatus.AutoSize = true;
            this.lblInstallingStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblInstallingStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstallingStatus.Location = new System.Drawing.Point(10, 185);
            this.lblInstallingStatus.MaximumSize = new System.Drawing.Size(300, 40);
            this.lblInstallingStatus.MinimumSize = new System.Drawing.Size(0, 40);
            this.lblInstallingStatus.Name = "lblInstallingStatus";
            this.lblInstallingStatus.Size = new System.Drawing.Size(102, 40);
            this.lblInstallingStatus.TabIndex = 6;
            this.lblInstallingStatus.Text = "Aplicando: STATUS";
            // 
            // lblDownloadStatus
            // 
            this.lblDownloadStatus.AutoSize = true;
            this.lblDownloadStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblDownloadStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDownloadStatus.Location = new System.Drawing.Point(10, 87);
            this.lblDownloadStatus.MinimumSize = new System.Drawing.Size(0, 40);
            this.lblDownloadStatus.Name = "lblDownloadStatus";
            this.lblDownloadStatus.Size = new System.Drawing.Size(112, 40);
            this.lblDownloadStatus.TabIndex = 7;
            this.lblDownloadStatus.Text = "Adiquirindo: STATUS";
            // 
            // MultiInstallerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(489, 253);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblOperation);
            this.Controls.Add(this.lblDownload);
            this.Controls.Add(this.lblDownloadStatus);
            this.Controls.Add(this.progressDownload);
            this.Controls.Add(this.lblInstalling);
            this.Controls.Add(this.lblInstallingStatus);
            this.Controls.Add(this.progressInstalling);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MultiInstallerDialog";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DownloadUI";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ProgressBar progressInstalling;
        private System.Windows.Forms.Label lblInstalling;
        private System.Windows.Forms.Label lblOperation;
        private System.Windows.Forms.ProgressBar progressDownload;
        private System.Windows.Forms.Label lblDownload;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblInstallingStatus;
        private System.Windows.Forms.Label lblDownloadStatus;
    }
}
