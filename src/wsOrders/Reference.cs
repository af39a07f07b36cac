namespace EDE2.wsOrders {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class CompareSuppliersCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal CompareSuppliersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    public class CompareSuppliersRequestCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal CompareSuppliersRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return (string)this.results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class CompareSuppliersResponseCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal CompareSuppliersResponseCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    public class LastUpdatesCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal LastUpdatesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    public class OrderEnquiryToUserCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal OrderEnquiryToUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    public class OrdersToUserByBatchIDCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal OrdersToUserByBatchIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    public class OrdersToUserByBuyerIDCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal OrdersToUserByBuyerIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    public class OrdersToUserCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal OrdersToUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    public class PricesFromSupplierByIDCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal PricesFromSupplierByIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    public class PricesFromSupplierCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal PricesFromSupplierCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    public class SchemesFromSupplierByIDCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal SchemesFromSupplierByIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    public class SchemesFromSupplierCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal SchemesFromSupplierCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    public class StocksFromSupplierByIDCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal StocksFromSupplierByIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    public class StocksFromSupplierCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal StocksFromSupplierCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    public delegate void CompareSuppliersCompletedEventHandler(object sender, CompareSuppliersCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void CompareSuppliersRequestCompletedEventHandler(object sender, CompareSuppliersRequestCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void CompareSuppliersResponseCompletedEventHandler(object sender, CompareSuppliersResponseCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void ConfirmDownloadCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void LastUpdatesCompletedEventHandler(object sender, LastUpdatesCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void OrderEnquiryToUserCompletedEventHandler(object sender, OrderEnquiryToUserCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void OrdersFromUserCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void OrdersFromUserBulkCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void OrdersToUserCompletedEventHandler(object sender, OrdersToUserCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void OrdersToUserByBatchIDCompletedEventHandler(object sender, OrdersToUserByBatchIDCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void OrdersToUserByBuyerIDCompletedEventHandler(object sender, OrdersToUserByBuyerIDCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void PricesFromSupplierCompletedEventHandler(object sender, PricesFromSupplierCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void PricesFromSupplierByIDCompletedEventHandler(object sender, PricesFromSupplierByIDCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void PurchaseFromUserBulkCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void SchemesFromSupplierCompletedEventHandler(object sender, SchemesFromSupplierCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void SchemesFromSupplierByIDCompletedEventHandler(object sender, SchemesFromSupplierByIDCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void StocksFromSupplierCompletedEventHandler(object sender, StocksFromSupplierCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void StocksFromSupplierByIDCompletedEventHandler(object sender, StocksFromSupplierByIDCompletedEventArgs e);
}
