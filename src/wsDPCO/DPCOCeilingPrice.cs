#pragma warning disable 1591

namespace EDE2.wsDPCO {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DPCOCeilingPriceSoap", Namespace="http://zallatro.in/")]
    public class DPCOCeilingPrice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public DPCOCeilingPrice() {
            this.Url = global::EDE2.Properties.Settings.Default.EDE2_DPCO_DPCOCeilingPrice;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/DPCOReset", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DPCOReset(string DeveloperID, string UserID, string Password) {
            this.Invoke("DPCOReset", new object[] {
                        DeveloperID,
                        UserID,
                        Password});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/DPCOCeilingPriceMapping", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable DPCOCeilingPriceMapping(string DeveloperID, string UserID, string Password) {
            object[] results = this.Invoke("DPCOCeilingPriceMapping", new object[] {
                        DeveloperID,
                        UserID,
                        Password});
            return ((System.Data.DataTable)(results[0]));
        }
    }
}
