#pragma warning disable 1591

namespace EDE2.wsMTDFileUploads {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MTDFileUploadsSoap", Namespace="http://zallatro.in/")]
    public class MTDFileUploads : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public MTDFileUploads() {
            this.Url = global::EDE2.Properties.Settings.Default.EDE2_MTDFileUploads_MTDFileUploads;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/FileUpload2010Patch", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void FileUpload2010Patch(string DeveloperID, string UserID, string Password, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] DocumentBinary) {
            this.Invoke("FileUpload2010Patch", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        DocumentBinary});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/FileUploadDDP", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void FileUploadDDP(string DeveloperID, string UserID, string Password, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] DocumentBinary) {
            this.Invoke("FileUploadDDP", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        DocumentBinary});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/UserInformation", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UserInformation(string DeveloperID, string UserID, string Password) {
            object[] results = this.Invoke("UserInformation", new object[] {
                        DeveloperID,
                        UserID,
                        Password});
            return ((string)(results[0]));
        }
    }
}
