/*
 * The installation service calls the IAppInstallerCallback methods on its own threads.
 * InstallerCallback sends download callbacks to one InstallerProcess and install callbacks to
 * another, and each of these posts its event to the synchronization context given at construction,
 * such as a UI thread's. An event whose posted delegate runs while no handler is attached is lost.
 */
using System;
using System.ServiceModel;
using System.Threading;
using RENLEREN.SetupUI.WS;
using RENLEREN.SetupUI.WS.AppInstaller;

namespace RENLEREN.SetupUI
{
    /// <summary>
    /// Receives the installer's callbacks and raises them as events of DownloadProcess and
    /// InstallProcess on the given synchronization context.
    /// </summary>
    [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    internal class InstallerCallback : IAppInstallerCallback
    {
        /// <summary>
        /// Both processes share the one context; a null context would make every callback throw
        /// when it tries to post.
        /// </summary>
        public InstallerCallback(SynchronizationContext synchronizationContext)
        {
            DownloadProcess = new InstallerProcess(synchronizationContext);
            InstallProcess = new InstallerProcess(synchronizationContext);
        }

        public InstallerProcess DownloadProcess { get; private set; }

        public InstallerProcess InstallProcess { get; private set; }

        public void OnDownloadStart(string message) => DownloadProcess.OnStart(message);

        public void OnDownloadProgress(int percentage, string message) => DownloadProcess.OnProgress(percentage, message);

        public void OnDownloadComplete(OperationStatus status, string message) => DownloadProcess.OnComplete(status, message);

        public void OnInstallStart(string message) => InstallProcess.OnStart(message);

        public void OnInstallProgress(int percentage, string message) => InstallProcess.OnProgress(percentage, message);

        public void OnInstallComplete(OperationStatus status, string message) => InstallProcess.OnComplete(status, message);
    }

    /// <summary>
    /// One step of the installation (download or install) and its events.
    /// </summary>
    internal class InstallerProcess
    {
        private readonly SynchronizationContext synchronizationContext;

        public InstallerProcess(SynchronizationContext synchronizationContext)
        {
            this.synchronizationContext = synchronizationContext;
        }

        public event EventHandler<StartEventArgs> Start;
        public event EventHandler<ProgressEventArgs> Progress;
        public event EventHandler<CompleteEventArgs> Complete;

        internal void OnStart(string message)
        {
            // Post queues the delegate and returns at once, so the service thread never waits on a
            // handler. The handler list is read when the delegate runs on the context, not when
            // the callback arrives.
            synchronizationContext.Post(state => Start?.Invoke(this, new StartEventArgs(message)), null);
        }

        internal void OnProgress(int percent, string status)
        {
            synchronizationContext.Post(state => Progress?.Invoke(this, new ProgressEventArgs(percent, status)), null);
        }

        internal void OnComplete(OperationStatus status, string message)
        {
            // OperationStatus is reduced to two flags: Fail sets Failed, Cancelled sets Cancelled,
            // and any other status leaves both false.
            synchronizationContext.Post(state => Complete?.Invoke(this, new CompleteEventArgs(status == OperationStatus.Fail, status == OperationStatus.Cancelled, message)), null);
        }
    }

    internal class StartEventArgs : EventArgs
    {
        public StartEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    /// <summary>
    /// Percent is passed on exactly as the service sent it, with no clamping to a range.
    /// </summary>
    internal class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(int percent, string status)
        {
            Percent = percent;
            Status = status;
        }

        public int Percent { get; private set; }

        public string Status { get; private set; }
    }

    /// <summary>
    /// When OnComplete builds this, at most one of Failed and Cancelled is true, since one status
    /// cannot equal both values.
    /// </summary>
    internal class CompleteEventArgs : EventArgs
    {
        public CompleteEventArgs(bool failed, bool cancelled, string message)
        {
            Failed = failed;
            Cancelled = cancelled;
            Message = message;
        }

        public bool Failed { get; private set; }

        public bool Cancelled { get; private set; }

        public string Message { get; private set; }
    }
}
