namespace EDE2.wsEDEInvoices {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class DownloadInvoicesCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal DownloadInvoicesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return (DataTable)this.results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void ConfirmDownloadCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void DownloadInvoicesCompletedEventHandler(object sender, DownloadInvoicesCompletedEventArgs e);
}
