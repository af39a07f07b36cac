#pragma warning disable 1591

namespace EDE2.wsInvoices {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="InvoicesSoap", Namespace="http://zallatro.in/")]
    public class Invoices : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public Invoices() {
            this.Url = global::EDE2.Properties.Settings.Default.EDE2_Invoices_Invoices;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/InvoicesFromUser", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InvoicesFromUser(string DeveloperID, string UserID, string Password, string BillNumber, System.DateTime BillDate, string ChallanNumber, System.DateTime ChallanDate, string BuyerID, string Reason, string BuyerProductCode, string UPC, string SupplierProductCode, string SupplierProductName, string SupplierProductPack, double MRP, string Batch, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> Expiry, double Quantity, double FreeQuantity, double Rate, double Amount, float Discount, double DiscountAmount, float AddlScheme, double AddlSchemeAmount, float AddlDiscount, double AddlDiscountAmount, double DeductableBeforeDiscount, bool MRPInclusiveTax, string VATApplication, float VAT, float AddlTax, float CST, float SGST, float CGST, float IGST, double BaseSchemeQuantity, double BaseSchemeFreeQuantity, System.DateTime PaymentDueDate, string Remarks) {
            this.Invoke("InvoicesFromUser", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        BillNumber,
                        BillDate,
                        ChallanNumber,
                        ChallanDate,
                        BuyerID,
                        Reason,
                        BuyerProductCode,
                        UPC,
                        SupplierProductCode,
                        SupplierProductName,
                        SupplierProductPack,
                        MRP,
                        Batch,
                        Expiry,
                        Quantity,
                        FreeQuantity,
                        Rate,
                        Amount,
                        Discount,
                        DiscountAmount,
                        AddlScheme,
                        AddlSchemeAmount,
                        AddlDiscount,
                        AddlDiscountAmount,
                        DeductableBeforeDiscount,
                        MRPInclusiveTax,
                        VATApplication,
                        VAT,
                        AddlTax,
                        CST,
                        SGST,
                        CGST,
                        IGST,
                        BaseSchemeQuantity,
                        BaseSchemeFreeQuantity,
                        PaymentDueDate,
                        Remarks});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/InvoicesFromUserBulk", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InvoicesFromUserBulk(string DeveloperID, string UserID, string Password, System.Data.DataTable dtInvoices) {
            this.Invoke("InvoicesFromUserBulk", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        dtInvoices});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/InvoicesToUser", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable InvoicesToUser(string DeveloperID, string UserID, string Password) {
            object[] results = this.Invoke("InvoicesToUser", new object[] {
                        DeveloperID,
                        UserID,
                        Password});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/InvoicesToUserBySupplierID", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable InvoicesToUserBySupplierID(string DeveloperID, string UserID, string Password, string SupplierID, string BillNumber) {
            object[] results = this.Invoke("InvoicesToUserBySupplierID", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        SupplierID,
                        BillNumber});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/InvoicesToUserByBatchID", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable InvoicesToUserByBatchID(string DeveloperID, string UserID, string Password, System.Guid BatchID) {
            object[] results = this.Invoke("InvoicesToUserByBatchID", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        BatchID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/ConfirmDownload", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ConfirmDownload(System.Guid BatchID) {
            this.Invoke("ConfirmDownload", new object[] {
                        BatchID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/InvoiceEnquiryToBuyer", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable InvoiceEnquiryToBuyer(string DeveloperID, string UserID, string Password) {
            object[] results = this.Invoke("InvoiceEnquiryToBuyer", new object[] {
                        DeveloperID,
                        UserID,
                        Password});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/PaymentInitiationStatusforPayee", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PaymentInitiationStatusforPayee(string DeveloperID, string UserID, string Password, string BatchID) {
            object[] results = this.Invoke("PaymentInitiationStatusforPayee", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        BatchID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/PaymentInitiationStatusforPayer", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PaymentInitiationStatusforPayer(string DeveloperID, string UserID, string Password, string BatchID) {
            object[] results = this.Invoke("PaymentInitiationStatusforPayer", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        BatchID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/PaymentDebitStatusforPayee", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PaymentDebitStatusforPayee(string DeveloperID, string UserID, string Password, string BatchID) {
            object[] results = this.Invoke("PaymentDebitStatusforPayee", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        BatchID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/PaymentDebitStatusforPayer", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PaymentDebitStatusforPayer(string DeveloperID, string UserID, string Password, string BatchID) {
            object[] results = this.Invoke("PaymentDebitStatusforPayer", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        BatchID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/PaymentCreditStatusforPayee", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PaymentCreditStatusforPayee(string DeveloperID, string UserID, string Password, string BatchID) {
            object[] results = this.Invoke("PaymentCreditStatusforPayee", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        BatchID});
            return ((System.Data.DataTable)(results[0]));
        }
    }
}
