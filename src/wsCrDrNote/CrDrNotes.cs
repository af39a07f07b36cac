#pragma warning disable 1591

namespace EDE2.wsCrDrNote {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CrDrNotesSoap", Namespace="http://zallatro.in/")]
    public class CrDrNotes : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback DebitNotesFromUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreditNotesFromUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback DebitNotesFromUserBulkOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreditNotesFromUserBulkOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreditNotesToUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreditNotesToUserByBatchIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreditNotesToUserByCompanionIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback DebitNotesToUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback DebitNotesToUserByBatchIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback DebitNotesToUserByCompanionIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConfirmDownloadOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        protected override System.Net.WebRequest GetWebRequest(System.Uri uri) {
            System.Net.HttpWebRequest request = ((System.Net.HttpWebRequest)(base.GetWebRequest(uri)));
            return request;
        }
        
        /// <remarks/>
        public CrDrNotes() {
            this.Url = global::EDE2.Properties.Settings.Default.EDE2_CrDrNote_CrDrNotes;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event DebitNotesFromUserCompletedEventHandler DebitNotesFromUserCompleted;
        
        /// <remarks/>
        public event CreditNotesFromUserCompletedEventHandler CreditNotesFromUserCompleted;
        
        /// <remarks/>
        public event DebitNotesFromUserBulkCompletedEventHandler DebitNotesFromUserBulkCompleted;
        
        /// <remarks/>
        public event CreditNotesFromUserBulkCompletedEventHandler CreditNotesFromUserBulkCompleted;
        
        /// <remarks/>
        public event CreditNotesToUserCompletedEventHandler CreditNotesToUserCompleted;
        
        /// <remarks/>
        public event CreditNotesToUserByBatchIDCompletedEventHandler CreditNotesToUserByBatchIDCompleted;
        
        /// <remarks/>
        public event CreditNotesToUserByCompanionIDCompletedEventHandler CreditNotesToUserByCompanionIDCompleted;
        
        /// <remarks/>
        public event DebitNotesToUserCompletedEventHandler DebitNotesToUserCompleted;
        
        /// <remarks/>
        public event DebitNotesToUserByBatchIDCompletedEventHandler DebitNotesToUserByBatchIDCompleted;
        
        /// <remarks/>
        public event DebitNotesToUserByCompanionIDCompletedEventHandler DebitNotesToUserByCompanionIDCompleted;
        
        /// <remarks/>
        public event ConfirmDownloadCompletedEventHandler ConfirmDownloadCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/DebitNotesFromUser", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DebitNotesFromUser(string DeveloperID, string UserID, string Password, string DebitNoteNumber, System.DateTime Date, string SupplierID, string Reason, string SupplierProductCode, string UPC, string BuyerProductCode, string BuyerProductName, string BuyerProductPack, double MRP, string Batch, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> Expiry, int PackConversionRatio, double QuantityLoose, double FreeQuantityLoose, double Rate, double Amount, float Discount, double DiscountAmount, float AddlScheme, double AddlSchemeAmount, float AddlDiscount, double AddlDiscountAmount, string VATApplication, float VAT, float AddlTax, float CST, float SGST, float CGST, float IGST, string Remarks, double DeductableBeforeDiscount, double BaseSchemeQuantity, double BaseSchemeFreeQuantity) {
            this.Invoke("DebitNotesFromUser", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        DebitNoteNumber,
                        Date,
                        SupplierID,
                        Reason,
                        SupplierProductCode,
                        UPC,
                        BuyerProductCode,
                        BuyerProductName,
                        BuyerProductPack,
                        MRP,
                        Batch,
                        Expiry,
                        PackConversionRatio,
                        QuantityLoose,
                        FreeQuantityLoose,
                        Rate,
                        Amount,
                        Discount,
                        DiscountAmount,
                        AddlScheme,
                        AddlSchemeAmount,
                        AddlDiscount,
                        AddlDiscountAmount,
                        VATApplication,
                        VAT,
                        AddlTax,
                        CST,
                        SGST,
                        CGST,
                        IGST,
                        Remarks,
                        DeductableBeforeDiscount,
                        BaseSchemeQuantity,
                        BaseSchemeFreeQuantity});
        }
        
        /// <remarks/>
        public void DebitNotesFromUserAsync(string DeveloperID, string UserID, string Password, string DebitNoteNumber, System.DateTime Date, string SupplierID, string Reason, string SupplierProductCode, string UPC, string BuyerProductCode, string BuyerProductName, string BuyerProductPack, double MRP, string Batch, System.Nullable<System.DateTime> Expiry, int PackConversionRatio, double QuantityLoose, double FreeQuantityLoose, double Rate, double Amount, float Discount, double DiscountAmount, float AddlScheme, double AddlSchemeAmount, float AddlDiscount, double AddlDiscountAmount, string VATApplication, float VAT, float AddlTax, float CST, float SGST, float CGST, float IGST, string Remarks, double DeductableBeforeDiscount, double BaseSchemeQuantity, double BaseSchemeFreeQuantity) {
            this.DebitNotesFromUserAsync(DeveloperID, UserID, Password, DebitNoteNumber, Date, SupplierID, Reason, SupplierProductCode, UPC, BuyerProductCode, BuyerProductName, BuyerProductPack, MRP, Batch, Expiry, PackConversionRatio, QuantityLoose, FreeQuantityLoose, Rate, Amount, Discount, DiscountAmount, AddlScheme, AddlSchemeAmount, AddlDiscount, AddlDiscountAmount, VATApplication, VAT, AddlTax, CST, SGST, CGST, IGST, Remarks, DeductableBeforeDiscount, BaseSchemeQuantity, BaseSchemeFreeQuantity, null);
        }
        
        /// <remarks/>
        public void DebitNotesFromUserAsync(string DeveloperID, string UserID, string Password, string DebitNoteNumber, System.DateTime Date, string SupplierID, string Reason, string SupplierProductCode, string UPC, string BuyerProductCode, string BuyerProductName, string BuyerProductPack, double MRP, string Batch, System.Nullable<System.DateTime> Expiry, int PackConversionRatio, double QuantityLoose, double FreeQuantityLoose, double Rate, double Amount, float Discount, double DiscountAmount, float AddlScheme, double AddlSchemeAmount, float AddlDiscount, double AddlDiscountAmount, string VATApplication, float VAT, float AddlTax, float CST, float SGST, float CGST, float IGST, string Remarks, double DeductableBeforeDiscount, double BaseSchemeQuantity, double BaseSchemeFreeQuantity, object userState) {
            if ((this.DebitNotesFromUserOperationCompleted == null)) {
                this.DebitNotesFromUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDebitNotesFromUserOperationCompleted);
            }
            this.InvokeAsync("DebitNotesFromUser", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        DebitNoteNumber,
                        Date,
                        SupplierID,
                        Reason,
                        SupplierProductCode,
                        UPC,
                        BuyerProductCode,
                        BuyerProductName,
                        BuyerProductPack,
                        MRP,
                        Batch,
                        Expiry,
                        PackConversionRatio,
                        QuantityLoose,
                        FreeQuantityLoose,
                        Rate,
                        Amount,
                        Discount,
                        DiscountAmount,
                        AddlScheme,
                        AddlSchemeAmount,
                        AddlDiscount,
                        AddlDiscountAmount,
                        VATApplication,
                        VAT,
                        AddlTax,
                        CST,
                        SGST,
                        CGST,
                        IGST,
                        Remarks,
                        DeductableBeforeDiscount,
                        BaseSchemeQuantity,
                        BaseSchemeFreeQuantity}, this.DebitNotesFromUserOperationCompleted, userState);
        }
        
        private void OnDebitNotesFromUserOperationCompleted(object arg) {
            if ((this.DebitNotesFromUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DebitNotesFromUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/CreditNotesFromUser", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreditNotesFromUser(string DeveloperID, string UserID, string Password, string CreditNoteNumber, System.DateTime Date, string BuyerID, string Reason, string BuyerProductCode, string UPC, string SupplierProductCode, string SupplierProductName, string SupplierProductPack, double MRP, string Batch, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> Expiry, int PackConversionRatio, double QuantityLoose, double FreeQuantityLoose, double Rate, double Amount, float Discount, double DiscountAmount, float AddlScheme, double AddlSchemeAmount, float AddlDiscount, double AddlDiscountAmount, string VATApplication, float VAT, float AddlTax, float CST, float SGST, float CGST, float IGST, string Remarks, double DeductableBeforeDiscount, double BaseSchemeQuantity, double BaseSchemeFreeQuantity) {
            this.Invoke("CreditNotesFromUser", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        CreditNoteNumber,
                        Date,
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
                        PackConversionRatio,
                        QuantityLoose,
                        FreeQuantityLoose,
                        Rate,
                        Amount,
                        Discount,
                        DiscountAmount,
                        AddlScheme,
                        AddlSchemeAmount,
                        AddlDiscount,
                        AddlDiscountAmount,
                        VATApplication,
                        VAT,
                        AddlTax,
                        CST,
                        SGST,
                        CGST,
                        IGST,
                        Remarks,
                        DeductableBeforeDiscount,
                        BaseSchemeQuantity,
                        BaseSchemeFreeQuantity});
        }
        
        /// <remarks/>
        public void CreditNotesFromUserAsync(string DeveloperID, string UserID, string Password, string CreditNoteNumber, System.DateTime Date, string BuyerID, string Reason, string BuyerProductCode, string UPC, string SupplierProductCode, string SupplierProductName, string SupplierProductPack, double MRP, string Batch, System.Nullable<System.DateTime> Expiry, int PackConversionRatio, double QuantityLoose, double FreeQuantityLoose, double Rate, double Amount, float Discount, double DiscountAmount, float AddlScheme, double AddlSchemeAmount, float AddlDiscount, double AddlDiscountAmount, string VATApplication, float VAT, float AddlTax, float CST, float SGST, float CGST, float IGST, string Remarks, double DeductableBeforeDiscount, double BaseSchemeQuantity, double BaseSchemeFreeQuantity) {
            this.CreditNotesFromUserAsync(DeveloperID, UserID, Password, CreditNoteNumber, Date, BuyerID, Reason, BuyerProductCode, UPC, SupplierProductCode, SupplierProductName, SupplierProductPack, MRP, Batch, Expiry, PackConversionRatio, QuantityLoose, FreeQuantityLoose, Rate, Amount, Discount, DiscountAmount, AddlScheme, AddlSchemeAmount, AddlDiscount, AddlDiscountAmount, VATApplication, VAT, AddlTax, CST, SGST, CGST, IGST, Remarks, DeductableBeforeDiscount, BaseSchemeQuantity, BaseSchemeFreeQuantity, null);
        }
        
        /// <remarks/>
        public void CreditNotesFromUserAsync(string DeveloperID, string UserID, string Password, string CreditNoteNumber, System.DateTime Date, string BuyerID, string Reason, string BuyerProductCode, string UPC, string SupplierProductCode, string SupplierProductName, string SupplierProductPack, double MRP, string Batch, System.Nullable<System.DateTime> Expiry, int PackConversionRatio, double QuantityLoose, double FreeQuantityLoose, double Rate, double Amount, float Discount, double DiscountAmount, float AddlScheme, double AddlSchemeAmount, float AddlDiscount, double AddlDiscountAmount, string VATApplication, float VAT, float AddlTax, float CST, float SGST, float CGST, float IGST, string Remarks, double DeductableBeforeDiscount, double BaseSchemeQuantity, double BaseSchemeFreeQuantity, object userState) {
            if ((this.CreditNotesFromUserOperationCompleted == null)) {
                this.CreditNotesFromUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreditNotesFromUserOperationCompleted);
            }
            this.InvokeAsync("CreditNotesFromUser", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        CreditNoteNumber,
                        Date,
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
                        PackConversionRatio,
                        QuantityLoose,
                        FreeQuantityLoose,
                        Rate,
                        Amount,
                        Discount,
                        DiscountAmount,
                        AddlScheme,
                        AddlSchemeAmount,
                        AddlDiscount,
                        AddlDiscountAmount,
                        VATApplication,
                        VAT,
                        AddlTax,
                        CST,
                        SGST,
                        CGST,
                        IGST,
                        Remarks,
                        DeductableBeforeDiscount,
                        BaseSchemeQuantity,
                        BaseSchemeFreeQuantity}, this.CreditNotesFromUserOperationCompleted, userState);
        }
        
        private void OnCreditNotesFromUserOperationCompleted(object arg) {
            if ((this.CreditNotesFromUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreditNotesFromUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/DebitNotesFromUserBulk", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DebitNotesFromUserBulk(string DeveloperID, string UserID, string Password, System.Data.DataTable dtDtNotes) {
            this.Invoke("DebitNotesFromUserBulk", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        dtDtNotes});
        }
        
        /// <remarks/>
        public void DebitNotesFromUserBulkAsync(string DeveloperID, string UserID, string Password, System.Data.DataTable dtDtNotes) {
            this.DebitNotesFromUserBulkAsync(DeveloperID, UserID, Password, dtDtNotes, null);
        }
        
        /// <remarks/>
        public void DebitNotesFromUserBulkAsync(string DeveloperID, string UserID, string Password, System.Data.DataTable dtDtNotes, object userState) {
            if ((this.DebitNotesFromUserBulkOperationCompleted == null)) {
                this.DebitNotesFromUserBulkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDebitNotesFromUserBulkOperationCompleted);
            }
            this.InvokeAsync("DebitNotesFromUserBulk", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        dtDtNotes}, this.DebitNotesFromUserBulkOperationCompleted, userState);
        }
        
        private void OnDebitNotesFromUserBulkOperationCompleted(object arg) {
            if ((this.DebitNotesFromUserBulkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DebitNotesFromUserBulkCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/CreditNotesFromUserBulk", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreditNotesFromUserBulk(string DeveloperID, string UserID, string Password, System.Data.DataTable dtCrNotes) {
            this.Invoke("CreditNotesFromUserBulk", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        dtCrNotes});
        }
        
        /// <remarks/>
        public void CreditNotesFromUserBulkAsync(string DeveloperID, string UserID, string Password, System.Data.DataTable dtCrNotes) {
            this.CreditNotesFromUserBulkAsync(DeveloperID, UserID, Password, dtCrNotes, null);
        }
        
        /// <remarks/>
        public void CreditNotesFromUserBulkAsync(string DeveloperID, string UserID, string Password, System.Data.DataTable dtCrNotes, object userState) {
            if ((this.CreditNotesFromUserBulkOperationCompleted == null)) {
                this.CreditNotesFromUserBulkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreditNotesFromUserBulkOperationCompleted);
            }
            this.InvokeAsync("CreditNotesFromUserBulk", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        dtCrNotes}, this.CreditNotesFromUserBulkOperationCompleted, userState);
        }
        
        private void OnCreditNotesFromUserBulkOperationCompleted(object arg) {
            if ((this.CreditNotesFromUserBulkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreditNotesFromUserBulkCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/CreditNotesToUser", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable CreditNotesToUser(string DeveloperID, string UserID, string Password) {
            object[] results = this.Invoke("CreditNotesToUser", new object[] {
                        DeveloperID,
                        UserID,
                        Password});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void CreditNotesToUserAsync(string DeveloperID, string UserID, string Password) {
            this.CreditNotesToUserAsync(DeveloperID, UserID, Password, null);
        }
        
        /// <remarks/>
        public void CreditNotesToUserAsync(string DeveloperID, string UserID, string Password, object userState) {
            if ((this.CreditNotesToUserOperationCompleted == null)) {
                this.CreditNotesToUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreditNotesToUserOperationCompleted);
            }
            this.InvokeAsync("CreditNotesToUser", new object[] {
                        DeveloperID,
                        UserID,
                        Password}, this.CreditNotesToUserOperationCompleted, userState);
        }
        
        private void OnCreditNotesToUserOperationCompleted(object arg) {
            if ((this.CreditNotesToUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreditNotesToUserCompleted(this, new CreditNotesToUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/CreditNotesToUserByBatchID", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable CreditNotesToUserByBatchID(string DeveloperID, string UserID, string Password, System.Guid BatchID) {
            object[] results = this.Invoke("CreditNotesToUserByBatchID", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        BatchID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void CreditNotesToUserByBatchIDAsync(string DeveloperID, string UserID, string Password, System.Guid BatchID) {
            this.CreditNotesToUserByBatchIDAsync(DeveloperID, UserID, Password, BatchID, null);
        }
        
        /// <remarks/>
        public void CreditNotesToUserByBatchIDAsync(string DeveloperID, string UserID, string Password, System.Guid BatchID, object userState) {
            if ((this.CreditNotesToUserByBatchIDOperationCompleted == null)) {
                this.CreditNotesToUserByBatchIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreditNotesToUserByBatchIDOperationCompleted);
            }
            this.InvokeAsync("CreditNotesToUserByBatchID", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        BatchID}, this.CreditNotesToUserByBatchIDOperationCompleted, userState);
        }
        
        private void OnCreditNotesToUserByBatchIDOperationCompleted(object arg) {
            if ((this.CreditNotesToUserByBatchIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreditNotesToUserByBatchIDCompleted(this, new CreditNotesToUserByBatchIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/CreditNotesToUserByCompanionID", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable CreditNotesToUserByCompanionID(string DeveloperID, string UserID, string Password, string PartnerID, string CreditNoteNumber) {
            object[] results = this.Invoke("CreditNotesToUserByCompanionID", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        PartnerID,
                        CreditNoteNumber});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void CreditNotesToUserByCompanionIDAsync(string DeveloperID, string UserID, string Password, string PartnerID, string CreditNoteNumber) {
            this.CreditNotesToUserByCompanionIDAsync(DeveloperID, UserID, Password, PartnerID, CreditNoteNumber, null);
        }
        
        /// <remarks/>
        public void CreditNotesToUserByCompanionIDAsync(string DeveloperID, string UserID, string Password, string PartnerID, string CreditNoteNumber, object userState) {
            if ((this.CreditNotesToUserByCompanionIDOperationCompleted == null)) {
                this.CreditNotesToUserByCompanionIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreditNotesToUserByCompanionIDOperationCompleted);
            }
            this.InvokeAsync("CreditNotesToUserByCompanionID", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        PartnerID,
                        CreditNoteNumber}, this.CreditNotesToUserByCompanionIDOperationCompleted, userState);
        }
        
        private void OnCreditNotesToUserByCompanionIDOperationCompleted(object arg) {
            if ((this.CreditNotesToUserByCompanionIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreditNotesToUserByCompanionIDCompleted(this, new CreditNotesToUserByCompanionIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/DebitNotesToUser", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable DebitNotesToUser(string DeveloperID, string UserID, string Password) {
            object[] results = this.Invoke("DebitNotesToUser", new object[] {
                        DeveloperID,
                        UserID,
                        Password});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void DebitNotesToUserAsync(string DeveloperID, string UserID, string Password) {
            this.DebitNotesToUserAsync(DeveloperID, UserID, Password, null);
        }
        
        /// <remarks/>
        public void DebitNotesToUserAsync(string DeveloperID, string UserID, string Password, object userState) {
            if ((this.DebitNotesToUserOperationCompleted == null)) {
                this.DebitNotesToUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDebitNotesToUserOperationCompleted);
            }
            this.InvokeAsync("DebitNotesToUser", new object[] {
                        DeveloperID,
                        UserID,
                        Password}, this.DebitNotesToUserOperationCompleted, userState);
        }
        
        private void OnDebitNotesToUserOperationCompleted(object arg) {
            if ((this.DebitNotesToUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DebitNotesToUserCompleted(this, new DebitNotesToUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/DebitNotesToUserByBatchID", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable DebitNotesToUserByBatchID(string DeveloperID, string UserID, string Password, System.Guid BatchID) {
            object[] results = this.Invoke("DebitNotesToUserByBatchID", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        BatchID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void DebitNotesToUserByBatchIDAsync(string DeveloperID, string UserID, string Password, System.Guid BatchID) {
            this.DebitNotesToUserByBatchIDAsync(DeveloperID, UserID, Password, BatchID, null);
        }
        
        /// <remarks/>
        public void DebitNotesToUserByBatchIDAsync(string DeveloperID, string UserID, string Password, System.Guid BatchID, object userState) {
            if ((this.DebitNotesToUserByBatchIDOperationCompleted == null)) {
                this.DebitNotesToUserByBatchIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDebitNotesToUserByBatchIDOperationCompleted);
            }
            this.InvokeAsync("DebitNotesToUserByBatchID", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        BatchID}, this.DebitNotesToUserByBatchIDOperationCompleted, userState);
        }
        
        private void OnDebitNotesToUserByBatchIDOperationCompleted(object arg) {
            if ((this.DebitNotesToUserByBatchIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DebitNotesToUserByBatchIDCompleted(this, new DebitNotesToUserByBatchIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/DebitNotesToUserByCompanionID", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable DebitNotesToUserByCompanionID(string DeveloperID, string UserID, string Password, string PartnerID, string DebitNoteNumber) {
            object[] results = this.Invoke("DebitNotesToUserByCompanionID", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        PartnerID,
                        DebitNoteNumber});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void DebitNotesToUserByCompanionIDAsync(string DeveloperID, string UserID, string Password, string PartnerID, string DebitNoteNumber) {
            this.DebitNotesToUserByCompanionIDAsync(DeveloperID, UserID, Password, PartnerID, DebitNoteNumber, null);
        }
        
        /// <remarks/>
        public void DebitNotesToUserByCompanionIDAsync(string DeveloperID, string UserID, string Password, string PartnerID, string DebitNoteNumber, object userState) {
            if ((this.DebitNotesToUserByCompanionIDOperationCompleted == null)) {
                this.DebitNotesToUserByCompanionIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDebitNotesToUserByCompanionIDOperationCompleted);
            }
            this.InvokeAsync("DebitNotesToUserByCompanionID", new object[] {
                        DeveloperID,
                        UserID,
                        Password,
                        PartnerID,
                        DebitNoteNumber}, this.DebitNotesToUserByCompanionIDOperationCompleted, userState);
        }
        
        private void OnDebitNotesToUserByCompanionIDOperationCompleted(object arg) {
            if ((this.DebitNotesToUserByCompanionIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DebitNotesToUserByCompanionIDCompleted(this, new DebitNotesToUserByCompanionIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/ConfirmDownload", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ConfirmDownload(System.Guid BatchID) {
            this.Invoke("ConfirmDownload", new object[] {
                        BatchID});
        }
        
        /// <remarks/>
        public void ConfirmDownloadAsync(System.Guid BatchID) {
            this.ConfirmDownloadAsync(BatchID, null);
        }
        
        /// <remarks/>
        public void ConfirmDownloadAsync(System.Guid BatchID, object userState) {
            if ((this.ConfirmDownloadOperationCompleted == null)) {
                this.ConfirmDownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConfirmDownloadOperationCompleted);
            }
            this.InvokeAsync("ConfirmDownload", new object[] {
                        BatchID}, this.ConfirmDownloadOperationCompleted, userState);
        }
        
        private void OnConfirmDownloadOperationCompleted(object arg) {
            if ((this.ConfirmDownloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConfirmDownloadCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
