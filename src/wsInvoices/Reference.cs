namespace EDE2.wsInvoices {
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void ConfirmDownloadCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
}
