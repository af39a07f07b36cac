namespace EDE2.wsCrDrNote {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class CreditNotesToUserCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal CreditNotesToUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class CreditNotesToUserByBatchIDCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal CreditNotesToUserByBatchIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class CreditNotesToUserByCompanionIDCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal CreditNotesToUserByCompanionIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class DebitNotesToUserCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal DebitNotesToUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class DebitNotesToUserByBatchIDCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal DebitNotesToUserByBatchIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class DebitNotesToUserByCompanionIDCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal DebitNotesToUserByCompanionIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    public delegate void CreditNotesFromUserBulkCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void CreditNotesFromUserCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void CreditNotesToUserByBatchIDCompletedEventHandler(object sender, CreditNotesToUserByBatchIDCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void CreditNotesToUserByCompanionIDCompletedEventHandler(object sender, CreditNotesToUserByCompanionIDCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void CreditNotesToUserCompletedEventHandler(object sender, CreditNotesToUserCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void DebitNotesFromUserBulkCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void DebitNotesFromUserCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void DebitNotesToUserByBatchIDCompletedEventHandler(object sender, DebitNotesToUserByBatchIDCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void DebitNotesToUserByCompanionIDCompletedEventHandler(object sender, DebitNotesToUserByCompanionIDCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void DebitNotesToUserCompletedEventHandler(object sender, DebitNotesToUserCompletedEventArgs e);
}
