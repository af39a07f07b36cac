namespace EDE2.wsDPCO {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class DPCOCeilingPriceMappingCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal DPCOCeilingPriceMappingCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
    public delegate void DPCOCeilingPriceMappingCompletedEventHandler(object sender, DPCOCeilingPriceMappingCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void DPCOResetCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
}
