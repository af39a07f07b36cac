using System;
using System.Web.Services;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Data;

namespace EDE2.wsOrders {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="OrdersSoap", Namespace="http://zallatro.in/")]
public class Orders : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    private System.Threading.SendOrPostCallback OrdersFromUserOperationCompleted;
    
    private System.Threading.SendOrPostCallback OrdersFromUserBulkOperationCompleted;
    
    private System.Threading.SendOrPostCallback OrdersToUserOperationCompleted;
    
    private System.Threading.SendOrPostCallback OrdersToUserByBuyerIDOperationCompleted;
    
    private System.Threading.SendOrPostCallback OrdersToUserByBatchIDOperationCompleted;
    
    private System.Threading.SendOrPostCallback ConfirmDownloadOperationCompleted;
    
    private System.Threading.SendOrPostCallback PricesFromSupplierOperationCompleted;
    
    private System.Threading.SendOrPostCallback PricesFromSupplierByIDOperationCompleted;
    
    private System.Threading.SendOrPostCallback SchemesFromSupplierOperationCompleted;
    
    private System.Threading.SendOrPostCallback SchemesFromSupplierByIDOperationCompleted;
    
    private System.Threading.SendOrPostCallback StocksFromSupplierOperationCompleted;
    
    private System.Threading.SendOrPostCallback StocksFromSupplierByIDOperationCompleted;
    
    private System.Threading.SendOrPostCallback CompareSuppliersOperationCompleted;
    
    private System.Threading.SendOrPostCallback OrderEnquiryToUserOperationCompleted;
    
    private System.Threading.SendOrPostCallback CompareSuppliersRequestOperationCompleted;
    
    private System.Threading.SendOrPostCallback CompareSuppliersResponseOperationCompleted;
    
    private System.Threading.SendOrPostCallback LastUpdatesOperationCompleted;
    
    private System.Threading.SendOrPostCallback PurchaseFromUserBulkOperationCompleted;
    
    private bool useDefaultCredentialsSetExplicitly;

    protected override System.Net.WebRequest GetWebRequest(Uri uri)
    {
        System.Net.HttpWebRequest request = ((System.Net.HttpWebRequest)(base.GetWebRequest(uri)));
        return request;
    }
    
    /// <remarks/>
    public Orders() {
        this.Url = global::EDE2.Properties.Settings.Default.EDE2_Orders_Orders;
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
    public event OrdersFromUserCompletedEventHandler OrdersFromUserCompleted;
    
    /// <remarks/>
    public event OrdersFromUserBulkCompletedEventHandler OrdersFromUserBulkCompleted;
    
    /// <remarks/>
    public event OrdersToUserCompletedEventHandler OrdersToUserCompleted;
    
    /// <remarks/>
    public event OrdersToUserByBuyerIDCompletedEventHandler OrdersToUserByBuyerIDCompleted;
    
    /// <remarks/>
    public event OrdersToUserByBatchIDCompletedEventHandler OrdersToUserByBatchIDCompleted;
    
    /// <remarks/>
    public event ConfirmDownloadCompletedEventHandler ConfirmDownloadCompleted;
    
    /// <remarks/>
    public event PricesFromSupplierCompletedEventHandler PricesFromSupplierCompleted;
    
    /// <remarks/>
    public event PricesFromSupplierByIDCompletedEventHandler PricesFromSupplierByIDCompleted;
    
    /// <remarks/>
    public event SchemesFromSupplierCompletedEventHandler SchemesFromSupplierCompleted;
    
    /// <remarks/>
    public event SchemesFromSupplierByIDCompletedEventHandler SchemesFromSupplierByIDCompleted;
    
    /// <remarks/>
    public event StocksFromSupplierCompletedEventHandler StocksFromSupplierCompleted;
    
    /// <remarks/>
    public event StocksFromSupplierByIDCompletedEventHandler StocksFromSupplierByIDCompleted;
    
    /// <remarks/>
    public event CompareSuppliersCompletedEventHandler CompareSuppliersCompleted;
    
    /// <remarks/>
    public event OrderEnquiryToUserCompletedEventHandler OrderEnquiryToUserCompleted;
    
    /// <remarks/>
    public event CompareSuppliersRequestCompletedEventHandler CompareSuppliersRequestCompleted;
    
    /// <remarks/>
    public event CompareSuppliersResponseCompletedEventHandler CompareSuppliersResponseCompleted;
    
    /// <remarks/>
    public event LastUpdatesCompletedEventHandler LastUpdatesCompleted;
    
    /// <remarks/>
    public event PurchaseFromUserBulkCompletedEventHandler PurchaseFromUserBulkCompleted;
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/OrdersFromUser", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void OrdersFromUser(string DeveloperID, string UserID, string Password, string OrderNumber, System.DateTime Date, string SupplierID, string SupplierProductCode, string UPC, string BuyerProductCode, string BuyerProductName, string BuyerProductPack, double Quantity, double FreeQuantity, string Remarks) {
        this.Invoke("OrdersFromUser", new object[] {
                    DeveloperID,
                    UserID,
                    Password,
                    OrderNumber,
                    Date,
                    SupplierID,
                    SupplierProductCode,
                    UPC,
                    BuyerProductCode,
                    BuyerProductName,
                    BuyerProductPack,
                    Quantity,
                    FreeQuantity,
                    Remarks});
    }
    
    /// <remarks/>
    public void OrdersFromUserAsync(string DeveloperID, string UserID, string Password, string OrderNumber, System.DateTime Date, string SupplierID, string SupplierProductCode, string UPC, string BuyerProductCode, string BuyerProductName, string BuyerProductPack, double Quantity, double FreeQuantity, string Remarks) {
        this.OrdersFromUserAsync(DeveloperID, UserID, Password, OrderNumber, Date, SupplierID, SupplierProductCode, UPC, BuyerProductCode, BuyerProductName, BuyerProductPack, Quantity, FreeQuantity, Remarks, null);
    }
    
    /// <remarks/>
    public void OrdersFromUserAsync(string DeveloperID, string UserID, string Password, string OrderNumber, System.DateTime Date, string SupplierID, string SupplierProductCode, string UPC, string BuyerProductCode, string BuyerProductName, string BuyerProductPack, double Quantity, double FreeQuantity, string Remarks, object userState) {
        if ((this.OrdersFromUserOperationCompleted == null)) {
            this.OrdersFromUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrdersFromUserOperationCompleted);
        }
        this.InvokeAsync("OrdersFromUser", new object[] {
                    DeveloperID,
                    UserID,
                    Password,
                    OrderNumber,
                    Date,
                    SupplierID,
                    SupplierProductCode,
                    UPC,
                    BuyerProductCode,
                    BuyerProductName,
                    BuyerProductPack,
                    Quantity,
                    FreeQuantity,
                    Remarks}, this.OrdersFromUserOperationCompleted, userState);
    }
    
    private void OnOrdersFromUserOperationCompleted(object arg) {
        if ((this.OrdersFromUserCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.OrdersFromUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/OrdersFromUserBulk", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void OrdersFromUserBulk(string DeveloperID, string UserID, string Password, System.Data.DataTable dtOrders) {
        this.Invoke("OrdersFromUserBulk", new object[] {
                    DeveloperID,
                    UserID,
                    Password,
                    dtOrders});
    }
    
    /// <remarks/>
    public void OrdersFromUserBulkAsync(string DeveloperID, string UserID, string Password, System.Data.DataTable dtOrders) {
        this.OrdersFromUserBulkAsync(DeveloperID, UserID, Password, dtOrders, null);
    }
    
    /// <remarks/>
    public void OrdersFromUserBulkAsync(string DeveloperID, string UserID, string Password, System.Data.DataTable dtOrders, object userState) {
        if ((this.OrdersFromUserBulkOperationCompleted == null)) {
            this.OrdersFromUserBulkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrdersFromUserBulkOperationCompleted);
        }
        this.InvokeAsync("OrdersFromUserBulk", new object[] {
                    DeveloperID,
                    UserID,
                    Password,
                    dtOrders}, this.OrdersFromUserBulkOperationCompleted, userState);
    }
    
    private void OnOrdersFromUserBulkOperationCompleted(object arg) {
        if ((this.OrdersFromUserBulkCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.OrdersFromUserBulkCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/OrdersToUser", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataTable OrdersToUser(string DeveloperID, string UserID, string Password) {
        object[] results = this.Invoke("OrdersToUser", new object[] {
                    DeveloperID,
                    UserID,
                    Password});
        return ((System.Data.DataTable)(results[0]));
    }
    
    /// <remarks/>
    public void OrdersToUserAsync(string DeveloperID, string UserID, string Password) {
        this.OrdersToUserAsync(DeveloperID, UserID, Password, null);
    }
    
    /// <remarks/>
    public void OrdersToUserAsync(string DeveloperID, string UserID, string Password, object userState) {
        if ((this.OrdersToUserOperationCompleted == null)) {
            this.OrdersToUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrdersToUserOperationCompleted);
        }
        this.InvokeAsync("OrdersToUser", new object[] {
                    DeveloperID,
                    UserID,
                    Password}, this.OrdersToUserOperationCompleted, userState);
    }
    
    private void OnOrdersToUserOperationCompleted(object arg) {
        if ((this.OrdersToUserCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.OrdersToUserCompleted(this, new OrdersToUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/OrdersToUserByBuyerID", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataTable OrdersToUserByBuyerID(string DeveloperID, string UserID, string Password, string BuyerID, string OrderNumber) {
        object[] results = this.Invoke("OrdersToUserByBuyerID", new object[] {
                    DeveloperID,
                    UserID,
                    Password,
                    BuyerID,
                    OrderNumber});
        return ((System.Data.DataTable)(results[0]));
    }
    
    /// <remarks/>
    public void OrdersToUserByBuyerIDAsync(string DeveloperID, string UserID, string Password, string BuyerID, string OrderNumber) {
        this.OrdersToUserByBuyerIDAsync(DeveloperID, UserID, Password, BuyerID, OrderNumber, null);
    }
    
    /// <remarks/>
    public void OrdersToUserByBuyerIDAsync(string DeveloperID, string UserID, string Password, string BuyerID, string OrderNumber, object userState) {
        if ((this.OrdersToUserByBuyerIDOperationCompleted == null)) {
            this.OrdersToUserByBuyerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrdersToUserByBuyerIDOperationCompleted);
        }
        this.InvokeAsync("OrdersToUserByBuyerID", new object[] {
                    DeveloperID,
                    UserID,
                    Password,
                    BuyerID,
                    OrderNumber}, this.OrdersToUserByBuyerIDOperationCompleted, userState);
    }
    
    private void OnOrdersToUserByBuyerIDOperationCompleted(object arg) {
        if ((this.OrdersToUserByBuyerIDCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.OrdersToUserByBuyerIDCompleted(this, new OrdersToUserByBuyerIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/OrdersToUserByBatchID", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataTable OrdersToUserByBatchID(string DeveloperID, string UserID, string Password, System.Guid BatchID) {
        object[] results = this.Invoke("OrdersToUserByBatchID", new object[] {
                    DeveloperID,
                    UserID,
                    Password,
                    BatchID});
        return ((System.Data.DataTable)(results[0]));
    }
    
    /// <remarks/>
    public void OrdersToUserByBatchIDAsync(string DeveloperID, string UserID, string Password, System.Guid BatchID) {
        this.OrdersToUserByBatchIDAsync(DeveloperID, UserID, Password, BatchID, null);
    }
    
    /// <remarks/>
    public void OrdersToUserByBatchIDAsync(string DeveloperID, string UserID, string Password, System.Guid BatchID, object userState) {
        if ((this.OrdersToUserByBatchIDOperationCompleted == null)) {
            this.OrdersToUserByBatchIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrdersToUserByBatchIDOperationCompleted);
        }
        this.InvokeAsync("OrdersToUserByBatchID", new object[] {
                    DeveloperID,
                    UserID,
                    Password,
                    BatchID}, this.OrdersToUserByBatchIDOperationCompleted, userState);
    }
    
    private void OnOrdersToUserByBatchIDOperationCompleted(object arg) {
        if ((this.OrdersToUserByBatchIDCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.OrdersToUserByBatchIDCompleted(this, new OrdersToUserByBatchIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/PricesFromSupplier-UPC-PipeSeparatorString", RequestElementName="PricesFromSupplier-UPC-PipeSeparatorString", RequestNamespace="http://zallatro.in/", ResponseElementName="PricesFromSupplier-UPC-PipeSeparatorStringResponse", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("PricesFromSupplier-UPC-PipeSeparatorStringResult")]
    public System.Data.DataTable PricesFromSupplier(string UserID, string Password, string Products) {
        object[] results = this.Invoke("PricesFromSupplier", new object[] {
                    UserID,
                    Password,
                    Products});
        return ((System.Data.DataTable)(results[0]));
    }
    
    /// <remarks/>
    public void PricesFromSupplierAsync(string UserID, string Password, string Products) {
        this.PricesFromSupplierAsync(UserID, Password, Products, null);
    }
    
    /// <remarks/>
    public void PricesFromSupplierAsync(string UserID, string Password, string Products, object userState) {
        if ((this.PricesFromSupplierOperationCompleted == null)) {
            this.PricesFromSupplierOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPricesFromSupplierOperationCompleted);
        }
        this.InvokeAsync("PricesFromSupplier", new object[] {
                    UserID,
                    Password,
                    Products}, this.PricesFromSupplierOperationCompleted, userState);
    }
    
    private void OnPricesFromSupplierOperationCompleted(object arg) {
        if ((this.PricesFromSupplierCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.PricesFromSupplierCompleted(this, new PricesFromSupplierCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/PricesFromSupplierByID-SupplierID-ProductCode-PipeSeparatorStri" +
        "ng", RequestElementName="PricesFromSupplierByID-SupplierID-ProductCode-PipeSeparatorString", RequestNamespace="http://zallatro.in/", ResponseElementName="PricesFromSupplierByID-SupplierID-ProductCode-PipeSeparatorStringR" +
        "esponse", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("PricesFromSupplierByID-SupplierID-ProductCode-PipeSeparatorStringResult")]
    public System.Data.DataTable PricesFromSupplierByID(string UserID, string Password, string Suppliers, string Products) {
        object[] results = this.Invoke("PricesFromSupplierByID", new object[] {
                    UserID,
                    Password,
                    Suppliers,
                    Products});
        return ((System.Data.DataTable)(results[0]));
    }
    
    /// <remarks/>
    public void PricesFromSupplierByIDAsync(string UserID, string Password, string Suppliers, string Products) {
        this.PricesFromSupplierByIDAsync(UserID, Password, Suppliers, Products, null);
    }
    
    /// <remarks/>
    public void PricesFromSupplierByIDAsync(string UserID, string Password, string Suppliers, string Products, object userState) {
        if ((this.PricesFromSupplierByIDOperationCompleted == null)) {
            this.PricesFromSupplierByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPricesFromSupplierByIDOperationCompleted);
        }
        this.InvokeAsync("PricesFromSupplierByID", new object[] {
                    UserID,
                    Password,
                    Suppliers,
                    Products}, this.PricesFromSupplierByIDOperationCompleted, userState);
    }
    
    private void OnPricesFromSupplierByIDOperationCompleted(object arg) {
        if ((this.PricesFromSupplierByIDCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.PricesFromSupplierByIDCompleted(this, new PricesFromSupplierByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/SchemesFromSupplier-UPC-PipeSeparatorString", RequestElementName="SchemesFromSupplier-UPC-PipeSeparatorString", RequestNamespace="http://zallatro.in/", ResponseElementName="SchemesFromSupplier-UPC-PipeSeparatorStringResponse", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("SchemesFromSupplier-UPC-PipeSeparatorStringResult")]
    public System.Data.DataTable SchemesFromSupplier(string UserID, string Password, string UPCCodes) {
        object[] results = this.Invoke("SchemesFromSupplier", new object[] {
                    UserID,
                    Password,
                    UPCCodes});
        return ((System.Data.DataTable)(results[0]));
    }
    
    /// <remarks/>
    public void SchemesFromSupplierAsync(string UserID, string Password, string UPCCodes) {
        this.SchemesFromSupplierAsync(UserID, Password, UPCCodes, null);
    }
    
    /// <remarks/>
    public void SchemesFromSupplierAsync(string UserID, string Password, string UPCCodes, object userState) {
        if ((this.SchemesFromSupplierOperationCompleted == null)) {
            this.SchemesFromSupplierOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSchemesFromSupplierOperationCompleted);
        }
        this.InvokeAsync("SchemesFromSupplier", new object[] {
                    UserID,
                    Password,
                    UPCCodes}, this.SchemesFromSupplierOperationCompleted, userState);
    }
    
    private void OnSchemesFromSupplierOperationCompleted(object arg) {
        if ((this.SchemesFromSupplierCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.SchemesFromSupplierCompleted(this, new SchemesFromSupplierCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/SchemesFromSupplier-SupplierID-ProductCode-PipeSeparatorString", RequestElementName="SchemesFromSupplier-SupplierID-ProductCode-PipeSeparatorString", RequestNamespace="http://zallatro.in/", ResponseElementName="SchemesFromSupplier-SupplierID-ProductCode-PipeSeparatorStringResponse", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("SchemesFromSupplier-SupplierID-ProductCode-PipeSeparatorStringResult")]
    public System.Data.DataTable SchemesFromSupplierByID(string UserID, string Password, string Suppliers, string Products) {
        object[] results = this.Invoke("SchemesFromSupplierByID", new object[] {
                    UserID,
                    Password,
                    Suppliers,
                    Products});
        return ((System.Data.DataTable)(results[0]));
    }
    
    /// <remarks/>
    public void SchemesFromSupplierByIDAsync(string UserID, string Password, string Suppliers, string Products) {
        this.SchemesFromSupplierByIDAsync(UserID, Password, Suppliers, Products, null);
    }
    
    /// <remarks/>
    public void SchemesFromSupplierByIDAsync(string UserID, string Password, string Suppliers, string Products, object userState) {
        if ((this.SchemesFromSupplierByIDOperationCompleted == null)) {
            this.SchemesFromSupplierByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSchemesFromSupplierByIDOperationCompleted);
        }
        this.InvokeAsync("SchemesFromSupplierByID", new object[] {
                    UserID,
                    Password,
                    Suppliers,
                    Products}, this.SchemesFromSupplierByIDOperationCompleted, userState);
    }
    
    private void OnSchemesFromSupplierByIDOperationCompleted(object arg) {
        if ((this.SchemesFromSupplierByIDCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.SchemesFromSupplierByIDCompleted(this, new SchemesFromSupplierByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/StocksFromSupplier-UPC-PipeSeparatorString", RequestElementName="StocksFromSupplier-UPC-PipeSeparatorString", RequestNamespace="http://zallatro.in/", ResponseElementName="StocksFromSupplier-UPC-PipeSeparatorStringResponse", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StocksFromSupplier-UPC-PipeSeparatorStringResult")]
    public System.Data.DataTable StocksFromSupplier(string UserID, string Password, string UPCCodes) {
        object[] results = this.Invoke("StocksFromSupplier", new object[] {
                    UserID,
                    Password,
                    UPCCodes});
        return ((System.Data.DataTable)(results[0]));
    }
    
    /// <remarks/>
    public void StocksFromSupplierAsync(string UserID, string Password, string UPCCodes) {
        this.StocksFromSupplierAsync(UserID, Password, UPCCodes, null);
    }
    
    /// <remarks/>
    public void StocksFromSupplierAsync(string UserID, string Password, string UPCCodes, object userState) {
        if ((this.StocksFromSupplierOperationCompleted == null)) {
            this.StocksFromSupplierOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStocksFromSupplierOperationCompleted);
        }
        this.InvokeAsync("StocksFromSupplier", new object[] {
                    UserID,
                    Password,
                    UPCCodes}, this.StocksFromSupplierOperationCompleted, userState);
    }
    
    private void OnStocksFromSupplierOperationCompleted(object arg) {
        if ((this.StocksFromSupplierCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.StocksFromSupplierCompleted(this, new StocksFromSupplierCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/StocksFromSupplier-SupplierID-ProductCode-PipeSeparatorString", RequestElementName="StocksFromSupplier-SupplierID-ProductCode-PipeSeparatorString", RequestNamespace="http://zallatro.in/", ResponseElementName="StocksFromSupplier-SupplierID-ProductCode-PipeSeparatorStringResponse", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StocksFromSupplier-SupplierID-ProductCode-PipeSeparatorStringResult")]
    public System.Data.DataTable StocksFromSupplierByID(string UserID, string Password, string Suppliers, string Products) {
        object[] results = this.Invoke("StocksFromSupplierByID", new object[] {
                    UserID,
                    Password,
                    Suppliers,
                    Products});
        return ((System.Data.DataTable)(results[0]));
    }
    
    /// <remarks/>
    public void StocksFromSupplierByIDAsync(string UserID, string Password, string Suppliers, string Products) {
        this.StocksFromSupplierByIDAsync(UserID, Password, Suppliers, Products, null);
    }
    
    /// <remarks/>
    public void StocksFromSupplierByIDAsync(string UserID, string Password, string Suppliers, string Products, object userState) {
        if ((this.StocksFromSupplierByIDOperationCompleted == null)) {
            this.StocksFromSupplierByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStocksFromSupplierByIDOperationCompleted);
        }
        this.InvokeAsync("StocksFromSupplierByID", new object[] {
                    UserID,
                    Password,
                    Suppliers,
                    Products}, this.StocksFromSupplierByIDOperationCompleted, userState);
    }
    
    private void OnStocksFromSupplierByIDOperationCompleted(object arg) {
        if ((this.StocksFromSupplierByIDCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.StocksFromSupplierByIDCompleted(this, new StocksFromSupplierByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/CompareSuppliers-UPC-PipeSeparatorString", RequestElementName="CompareSuppliers-UPC-PipeSeparatorString", RequestNamespace="http://zallatro.in/", ResponseElementName="CompareSuppliers-UPC-PipeSeparatorStringResponse", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("CompareSuppliers-UPC-PipeSeparatorStringResult")]
    public System.Data.DataTable CompareSuppliers(string UserID, string Password, string UPCCodes) {
        object[] results = this.Invoke("CompareSuppliers", new object[] {
                    UserID,
                    Password,
                    UPCCodes});
        return ((System.Data.DataTable)(results[0]));
    }
    
    /// <remarks/>
    public void CompareSuppliersAsync(string UserID, string Password, string UPCCodes) {
        this.CompareSuppliersAsync(UserID, Password, UPCCodes, null);
    }
    
    /// <remarks/>
    public void CompareSuppliersAsync(string UserID, string Password, string UPCCodes, object userState) {
        if ((this.CompareSuppliersOperationCompleted == null)) {
            this.CompareSuppliersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompareSuppliersOperationCompleted);
        }
        this.InvokeAsync("CompareSuppliers", new object[] {
                    UserID,
                    Password,
                    UPCCodes}, this.CompareSuppliersOperationCompleted, userState);
    }
    
    private void OnCompareSuppliersOperationCompleted(object arg) {
        if ((this.CompareSuppliersCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CompareSuppliersCompleted(this, new CompareSuppliersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/OrderEnquiryToUser", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataTable OrderEnquiryToUser(string DeveloperID, string UserID, string Password) {
        object[] results = this.Invoke("OrderEnquiryToUser", new object[] {
                    DeveloperID,
                    UserID,
                    Password});
        return ((System.Data.DataTable)(results[0]));
    }
    
    /// <remarks/>
    public void OrderEnquiryToUserAsync(string DeveloperID, string UserID, string Password) {
        this.OrderEnquiryToUserAsync(DeveloperID, UserID, Password, null);
    }
    
    /// <remarks/>
    public void OrderEnquiryToUserAsync(string DeveloperID, string UserID, string Password, object userState) {
        if ((this.OrderEnquiryToUserOperationCompleted == null)) {
            this.OrderEnquiryToUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderEnquiryToUserOperationCompleted);
        }
        this.InvokeAsync("OrderEnquiryToUser", new object[] {
                    DeveloperID,
                    UserID,
                    Password}, this.OrderEnquiryToUserOperationCompleted, userState);
    }
    
    private void OnOrderEnquiryToUserOperationCompleted(object arg) {
        if ((this.OrderEnquiryToUserCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.OrderEnquiryToUserCompleted(this, new OrderEnquiryToUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/CompareSuppliersRequest-UPC-PipeSeparatorString", RequestElementName="CompareSuppliersRequest-UPC-PipeSeparatorString", RequestNamespace="http://zallatro.in/", ResponseElementName="CompareSuppliersRequest-UPC-PipeSeparatorStringResponse", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("CompareSuppliersRequest-UPC-PipeSeparatorStringResult")]
    public string CompareSuppliersRequest(string UserID, string Password, string UPCCodes) {
        object[] results = this.Invoke("CompareSuppliersRequest", new object[] {
                    UserID,
                    Password,
                    UPCCodes});
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void CompareSuppliersRequestAsync(string UserID, string Password, string UPCCodes) {
        this.CompareSuppliersRequestAsync(UserID, Password, UPCCodes, null);
    }
    
    /// <remarks/>
    public void CompareSuppliersRequestAsync(string UserID, string Password, string UPCCodes, object userState) {
        if ((this.CompareSuppliersRequestOperationCompleted == null)) {
            this.CompareSuppliersRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompareSuppliersRequestOperationCompleted);
        }
        this.InvokeAsync("CompareSuppliersRequest", new object[] {
                    UserID,
                    Password,
                    UPCCodes}, this.CompareSuppliersRequestOperationCompleted, userState);
    }
    
    private void OnCompareSuppliersRequestOperationCompleted(object arg) {
        if ((this.CompareSuppliersRequestCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CompareSuppliersRequestCompleted(this, new CompareSuppliersRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/CompareSuppliersResponse-UPC-PipeSeparatorString", RequestElementName="CompareSuppliersResponse-UPC-PipeSeparatorString", RequestNamespace="http://zallatro.in/", ResponseElementName="CompareSuppliersResponse-UPC-PipeSeparatorStringResponse", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("CompareSuppliersResponse-UPC-PipeSeparatorStringResult")]
    public System.Data.DataTable CompareSuppliersResponse(string UserID, string Password, string ReferenceID) {
        object[] results = this.Invoke("CompareSuppliersResponse", new object[] {
                    UserID,
                    Password,
                    ReferenceID});
        return ((System.Data.DataTable)(results[0]));
    }
    
    /// <remarks/>
    public void CompareSuppliersResponseAsync(string UserID, string Password, string ReferenceID) {
        this.CompareSuppliersResponseAsync(UserID, Password, ReferenceID, null);
    }
    
    /// <remarks/>
    public void CompareSuppliersResponseAsync(string UserID, string Password, string ReferenceID, object userState) {
        if ((this.CompareSuppliersResponseOperationCompleted == null)) {
            this.CompareSuppliersResponseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompareSuppliersResponseOperationCompleted);
        }
        this.InvokeAsync("CompareSuppliersResponse", new object[] {
                    UserID,
                    Password,
                    ReferenceID}, this.CompareSuppliersResponseOperationCompleted, userState);
    }
    
    private void OnCompareSuppliersResponseOperationCompleted(object arg) {
        if ((this.CompareSuppliersResponseCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CompareSuppliersResponseCompleted(this, new CompareSuppliersResponseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/LastUpdates", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataTable LastUpdates(string UserID, string Password) {
        object[] results = this.Invoke("LastUpdates", new object[] {
                    UserID,
                    Password});
        return ((System.Data.DataTable)(results[0]));
    }
    
    /// <remarks/>
    public void LastUpdatesAsync(string UserID, string Password) {
        this.LastUpdatesAsync(UserID, Password, null);
    }
    
    /// <remarks/>
    public void LastUpdatesAsync(string UserID, string Password, object userState) {
        if ((this.LastUpdatesOperationCompleted == null)) {
            this.LastUpdatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLastUpdatesOperationCompleted);
        }
        this.InvokeAsync("LastUpdates", new object[] {
                    UserID,
                    Password}, this.LastUpdatesOperationCompleted, userState);
    }
    
    private void OnLastUpdatesOperationCompleted(object arg) {
        if ((this.LastUpdatesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.LastUpdatesCompleted(this, new LastUpdatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zallatro.in/PurchaseFromUserBulk", RequestNamespace="http://zallatro.in/", ResponseNamespace="http://zallatro.in/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void PurchaseFromUserBulk(string DeveloperID, string UserID, string Password, System.Data.DataTable dtPurchase) {
        this.Invoke("PurchaseFromUserBulk", new object[] {
                    DeveloperID,
                    UserID,
                    Password,
                    dtPurchase});
    }
    
    /// <remarks/>
    public void PurchaseFromUserBulkAsync(string DeveloperID, string UserID, string Password, System.Data.DataTable dtPurchase) {
        this.PurchaseFromUserBulkAsync(DeveloperID, UserID, Password, dtPurchase, null);
    }
    
    /// <remarks/>
    public void PurchaseFromUserBulkAsync(string DeveloperID, string UserID, string Password, System.Data.DataTable dtPurchase, object userState) {
        if ((this.PurchaseFromUserBulkOperationCompleted == null)) {
            this.PurchaseFromUserBulkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPurchaseFromUserBulkOperationCompleted);
        }
        this.InvokeAsync("PurchaseFromUserBulk", new object[] {
                    DeveloperID,
                    UserID,
                    Password,
                    dtPurchase}, this.PurchaseFromUserBulkOperationCompleted, userState);
    }
    
    private void OnPurchaseFromUserBulkOperationCompleted(object arg) {
        if ((this.PurchaseFromUserBulkCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.PurchaseFromUserBulkCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
