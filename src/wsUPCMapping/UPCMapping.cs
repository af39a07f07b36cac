#pragma warning disable 1591

namespace EDE2.wsUPCMapping {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UPCMappingSoap", Namespace="http://zallatro.in/")]
    public class UPCMapping : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public UPCMapping() {
            this.Url = global::EDE2.Properties.Settings.Default.EDE2_UPCMapping_UPCMapping;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/UPCMappingWithProductName", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable UPCMappingWithProductName(string UserID, string Password, string Productname) {
            object[] results = this.Invoke("UPCMappingWithProductName", new object[] {
                        UserID,
                        Password,
                        Productname});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/DownloadProductsWithUPC", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable DownloadProductsWithUPC(string UserID, string Password) {
            object[] results = this.Invoke("DownloadProductsWithUPC", new object[] {
                        UserID,
                        Password});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/DownloadPartnersWithID", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable DownloadPartnersWithID(string UserID, string Password) {
            object[] results = this.Invoke("DownloadPartnersWithID", new object[] {
                        UserID,
                        Password});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/GetMyPartners", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetMyPartners(string UserID, string Password) {
            object[] results = this.Invoke("GetMyPartners", new object[] {
                        UserID,
                        Password});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/ConfirmDownload", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ConfirmDownload(System.Guid BatchID) {
            this.Invoke("ConfirmDownload", new object[] {
                        BatchID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/ConfirmDownloadforPartnersMapping", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ConfirmDownloadforPartnersMapping(System.Guid BatchID) {
            this.Invoke("ConfirmDownloadforPartnersMapping", new object[] {
                        BatchID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/UploadsforUPCMapping", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UploadsforUPCMapping(string DeveloperID, string UserID, string Password, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] DocumentBinary) {
            this.Invoke("UploadsforUPCMapping", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        DocumentBinary});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/UploadsforPartnerMapping", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UploadsforPartnerMapping(string DeveloperID, string UserID, string Password, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] DocumentBinary) {
            this.Invoke("UploadsforPartnerMapping", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        DocumentBinary});
        }
    }
}
