#pragma warning disable 1591

namespace EDE2.wsUploads {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UploadsSoap", Namespace="http://zallatro.in/")]
    public class Uploads : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public Uploads() {
            this.Url = global::EDE2.Properties.Settings.Default.EDE2_Uploads_Uploads;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/Prices", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Prices(string DeveloperID, string UserID, string Password, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] Input) {
            this.Invoke("Prices", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        Input});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/SchemeOffers", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SchemeOffers(string DeveloperID, string UserID, string Password, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] Input) {
            this.Invoke("SchemeOffers", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        Input});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/Stocks", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Stocks(string DeveloperID, string UserID, string Password, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] Input) {
            this.Invoke("Stocks", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        Input});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/UserCategoryMapping", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UserCategoryMapping(string DeveloperID, string UserID, string Password, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] Input) {
            this.Invoke("UserCategoryMapping", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        Input});
        }
    }
}
