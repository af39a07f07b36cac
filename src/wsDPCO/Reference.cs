namespace EDE2.wsDPCO {
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void DPCOCeilingPriceMappingCompletedEventHandler(object sender, DPCOCeilingPriceMappingCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.33440")]
    public delegate void DPCOResetCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
}
