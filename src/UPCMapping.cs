using System;
using System.Runtime.InteropServices;

using EDE2.wsUPCMapping;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace EDE2
{
    /// <summary>
    /// COM class for barcode and partner mappings. Each method creates its own client, applies the
    /// proxy and ServiceUrl, and disposes the client before returning, so no state is kept between
    /// calls.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComSourceInterfaces(typeof(IUPCMapping))]
    [ProgId("EDE2.UPCMapping")]
    [ComVisible(true)]
    public class UPCMapping : IUPCMapping, IDisposable
    {
        private string _ProxyAddress = null;
        /// <summary>
        /// Proxy address if configured.
        /// </summary>
        public string ProxyAddress
        {
            get
            {
                return this._ProxyAddress;
            }
            set
            {
                this._ProxyAddress = value;
            }
        }

        private string _ProxyUsername = null;
        /// <summary>
        /// Proxy server username.
        /// </summary>
        public string ProxyUsername
        {
            get
            {
                return this._ProxyUsername;
            }
            set
            {
                this._ProxyUsername = value;
            }
        }

        private string _ProxyPassword = null;
        /// <summary>
        /// Proxy server password.
        /// </summary>
        public string ProxyPassword
        {
            get
            {
                return this._ProxyPassword;
            }
            set
            {
                this._ProxyPassword = value;
            }
        }
        /// <summary>
        /// Passed to Common.SetUrl on every call, even when null or empty; this class does not fall
        /// back to a default the way the upload class does.
        /// </summary>
        private string _ServiceUrl = null;
        /// <summary>
        /// Service Url
        /// </summary>
        public string ServiceUrl
        {
            get
            {
                return this._ServiceUrl;
            }
            set
            {
                this._ServiceUrl = value;
            }
        }

        private bool _UseProductionServer = true;
        /// <summary>
        /// use production server OR test server.
        /// </summary>
        public bool UseProductionServer
        {
            get
            {
                return this._UseProductionServer;
            }
            set
            {
                this._UseProductionServer = value;
            }
        }

        #region IUPCMapping Members

        /// <summary>
        /// get UPC mapping for the specified product name.
        /// </summary>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <param name="Productname">Product name</param>
        /// <returns>Data containing mapping data.</returns>
        public System.Data.DataTable UPCMappingWithProductName(string UserID, string Password, string Productname)
        {
            using (wsUPCMapping.UPCMapping MyWS = new wsUPCMapping.UPCMapping())
            {
                Common.SetProxy(MyWS, this.ProxyAddress, this.ProxyUsername, this.ProxyPassword);
                Common.SetUrl(MyWS, this.ServiceUrl);
                return MyWS.UPCMappingWithProductName(UserID, Password, Productname);
            }
        }

        /// <summary>
        /// get UPC mapping for the specified product name.
        /// </summary>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <param name="Productname">Product name</param>
        /// <param name="fileName">file/path to save xml</param>
        /// <returns>file path to the xml</returns>
        public string UPCMappingWithProductNameXML(string UserID, string Password, string Productname, string fileName)
        {
            // The XML and CSV variants each make a fresh service request; nothing is cached
            // between calls.
            System.Data.DataTable dtData = this.UPCMappingWithProductName(UserID, Password, Productname);
            return (Common.WriteXML(dtData, fileName));
        }

        /// <summary>
        /// get UPC mapping for the specified product name.
        /// </summary>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <param name="Productname">Product name</param>
        /// <param name="fileName">file/path to save csv</param>
        /// <returns>file path to the csv</returns>
        public string UPCMappingWithProductNameCSV(string UserID, string Password, string Productname, string fileName)
        {
            System.Data.DataTable dtData = this.UPCMappingWithProductName(UserID, Password, Productname);
            return (Common.WriteCSV(dtData, fileName));
        }

        /// <summary>
        /// Download products from your profile
        /// </summary>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <returns>Data containing mapping data.</returns>
        public System.Data.DataTable DownloadProductsWithUPC(string UserID, string Password)
        {
            using (wsUPCMapping.UPCMapping MyWS = new wsUPCMapping.UPCMapping())
            {
                Common.SetProxy(MyWS, this.ProxyAddress, this.ProxyUsername, this.ProxyPassword);
                Common.SetUrl(MyWS, this.ServiceUrl);
                return MyWS.DownloadProductsWithUPC(UserID, Password);
            }
        }

        /// <summary>
        /// Download products from your profile
        /// </summary>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <param name="fileName">file/path to save xml</param>
        /// <returns>file path to the xml</returns>
        public string DownloadProductsWithUPCXML(string UserID, string Password, string fileName)
        {
            System.Data.DataTable dtData = this.DownloadProductsWithUPC(UserID, Password);
            return (Common.WriteXML(dtData, fileName));
        }

        /// <summary>
        /// Download products from your profile
        /// </summary>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <param name="fileName">file/path to save csv</param>
        /// <returns>file path to the csv</returns>
        public string DownloadProductsWithUPCCSV(string UserID, string Password, string fileName)
        {
            System.Data.DataTable dtData = this.DownloadProductsWithUPC(UserID, Password);
            return (Common.WriteCSV(dtData, fileName));
        }

        /// <summary>
        /// Download products from your profile and confirm at end(no need to call confirm downlaoded again)
        /// </summary>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <returns>Data containing mapping data.</returns>
        public System.Data.DataTable DownloadProductsWithUPCNConfirm(string UserID, string Password)
        {
            // Keeps downloading and confirming until the service returns an empty table, then
            // returns all batches merged. Example: batches of 100 and 40 rows, then 0, give three
            // downloads, two confirmations and 140 rows.
            using (wsUPCMapping.UPCMapping MyWS = new wsUPCMapping.UPCMapping())
            {
                Common.SetProxy(MyWS, this.ProxyAddress, this.ProxyUsername, this.ProxyPassword);
                Common.SetUrl(MyWS, this.ServiceUrl);

                System.Data.DataTable dtAllData = null;
                while (true)
                {
                    System.Data.DataTable dtData = MyWS.DownloadProductsWithUPC(UserID, Password);
                    // The first table is kept as the result even when it is empty. Callers then
                    // get a table with the service's columns rather than null.
                    if (dtAllData == null)
                        dtAllData = dtData;
                    else
                        dtAllData.Merge(dtData);

                    // The empty check must follow the merge so the first empty table still becomes
                    // the result; it must come before the confirmation because an empty table has
                    // no row 0.
                    if (dtData.Rows.Count == 0)
                        break;

                    // Only the first row's BatchID is confirmed, so every row of a batch is taken
                    // to share one id. The column must hold a Guid; DBNull or a string throws
                    // InvalidCastException.
                    MyWS.ConfirmDownload((Guid)dtData.Rows[0]["BatchID"]);
                }
                return dtAllData;
            }
        }

        /// <summary>
        /// Download products from your profile and confirm at end(no need to call confirm downlaoded again)
        /// </summary>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <param name="fileName">file/path to save xml</param>
        /// <returns>file path to the xml</returns>
        public string DownloadProductsWithUPCXMLNConfirm(string UserID, string Password, string fileName)
        {
            System.Data.DataTable dtData = this.DownloadProductsWithUPCNConfirm(UserID, Password);
            return (Common.WriteXML(dtData, fileName));
        }

        /// <summary>
        /// Download products from your profile and confirm at end(no need to call confirm downlaoded again)
        /// </summary>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <param name="fileName">file/path to save csv</param>
        /// <returns>file path to the csv</returns>
        public string DownloadProductsWithUPCCSVNConfirm(string UserID, string Password, string fileName)
        {
            System.Data.DataTable dtData = this.DownloadProductsWithUPCNConfirm(UserID, Password);
            return (Common.WriteCSV(dtData, fileName));
        }
		
        /// <summary>
        /// Download Partners from your profile
        /// </summary>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <returns>Data containing mapping data.</returns>
        public System.Data.DataTable DownloadPartnersWithID(string UserID, string Password)
        {
            using (wsUPCMapping.UPCMapping MyWS = new wsUPCMapping.UPCMapping())
            {
                Common.SetProxy(MyWS, this.ProxyAddress, this.ProxyUsername, this.ProxyPassword);
                Common.SetUrl(MyWS, this.ServiceUrl);
                return MyWS.DownloadPartnersWithID(UserID, Password);
            }
        }

        /// <summary>
        /// Download Partner from your profile
        /// </summary>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <param name="fileName">file/path to save xml</param>
        /// <returns>file path to the xml</returns>
        public string DownloadPartnersWithIDXML(string UserID, string Password, string fileName)
        {
            System.Data.DataTable dtData = this.DownloadPartnersWithID(UserID, Password);
            return (Common.WriteXML(dtData, fileName));
        }

        /// <summary>
        /// Download Partner from your profile
        /// </summary>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <param name="fileName">file/path to save csv</param>
        /// <returns>file path to the csv</returns>
        public string DownloadPartnersWithIDCSV(string UserID, string Password, string fileName)
        {
            System.Data.DataTable dtData = this.DownloadPartnersWithID(UserID, Password);
            return (Common.WriteCSV(dtData, fileName));
        }

        /// <summary>
        /// Download Partners from your profile and confirm at end(no need to call confirm downlaoded again)
        /// </summary>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <returns>Data containing mapping data.</returns>
        public System.Data.DataTable DownloadPartnersWithIDNConfirm(string UserID, string Password)
        {
            // Same loop as the product download: merge each batch, stop on an empty table, confirm
            // by the first row's BatchID, here through the partner mapping confirmation.
            using (wsUPCMapping.UPCMapping MyWS = new wsUPCMapping.UPCMapping())
            {
                Common.SetProxy(MyWS, this.ProxyAddress, this.ProxyUsername, this.ProxyPassword);
                Common.SetUrl(MyWS, this.ServiceUrl);

                System.Data.DataTable dtAllData = null;
                while (true)
                {
                    System.Data.DataTable dtData = MyWS.DownloadPartnersWithID(UserID, Password);
                    // An empty first reply is returned as is, with its columns.
                    if (dtAllData == null)
                        dtAllData = dtData;
                    else
                        dtAllData.Merge(dtData);

                    if (dtData.Rows.Count == 0)
                        break;

                    // BatchID must hold a Guid, or the cast throws InvalidCastException.
                    MyWS.ConfirmDownloadforPartnersMapping((Guid)dtData.Rows[0]["BatchID"]);
                }
                return dtAllData;
            }
        }

        /// <summary>
        /// Download Partner from your profile and confirm at end(no need to call confirm downlaoded again)
        /// </summary>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <param name="fileName">file/path to save xml</param>
        /// <returns>file path to the xml</returns>
        public string DownloadPartnersWithIDXMLNConfirm(string UserID, string Password, string fileName)
        {
            System.Data.DataTable dtData = this.DownloadPartnersWithIDNConfirm(UserID, Password);
            return (Common.WriteXML(dtData, fileName));
        }

        /// <summary>
        /// Download Partner from your profile and confirm at end(no need to call confirm downlaoded again)
        /// </summary>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <param name="fileName">file/path to save csv</param>
        /// <returns>file path to the csv</returns>
        public string DownloadPartnersWithIDCSVNConfirm(string UserID, string Password, string fileName)
        {
            System.Data.DataTable dtData = this.DownloadPartnersWithIDNConfirm(UserID, Password);
            return (Common.WriteCSV(dtData, fileName));
        }

        /// <summary>
        /// Get all Partners details(who have shared with you)
        /// </summary>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <returns>Data containing mapping data.</returns>
        public System.Data.DataTable GetMyPartners(string UserID, string Password)
        {
            using (wsUPCMapping.UPCMapping MyWS = new wsUPCMapping.UPCMapping())
            {
                Common.SetProxy(MyWS, this.ProxyAddress, this.ProxyUsername, this.ProxyPassword);
                Common.SetUrl(MyWS, this.ServiceUrl);
                return MyWS.GetMyPartners(UserID, Password);
            }
        }

        /// <summary>
        /// Get all Partners details(who have shared with you)
        /// </summary>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <param name="fileName">file/path to save xml</param>
        /// <returns>file path to the xml</returns>
        public string GetMyPartnersXML(string UserID, string Password, string fileName)
        {
            System.Data.DataTable dtData = this.GetMyPartners(UserID, Password);
            return (Common.WriteXML(dtData, fileName));
        }

        /// <summary>
        /// Get all Partners details(who have shared with you)
        /// </summary>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <param name="fileName">file/path to save csv</param>
        /// <returns>file path to the csv</returns>
        public string GetMyPartnersCSV(string UserID, string Password, string fileName)
        {
            System.Data.DataTable dtData = this.GetMyPartners(UserID, Password);
            return (Common.WriteCSV(dtData, fileName));
        }

        /// <summary>
        /// confirm the products for downloaded from its database. 
        /// </summary>
        /// <param name="BatchID"></param>
        public void ConfirmDownload(string BatchID)
        {
            // Parsed before any client is created: a malformed string throws FormatException and
            // null throws ArgumentNullException, with no service call made.
            Guid BID = new Guid(BatchID);
            using (wsUPCMapping.UPCMapping MyWS = new wsUPCMapping.UPCMapping())
            {
                Common.SetProxy(MyWS, this.ProxyAddress, this.ProxyUsername, this.ProxyPassword);
                Common.SetUrl(MyWS, this.ServiceUrl);
                MyWS.ConfirmDownload(BID);
            }
        }

        /// <summary>
        /// Confirm that locations are downloaded successfully
        /// </summary>
        /// <param name="BatchID"></param>
        public void ConfirmDownloadforPartnersMapping(string BatchID)
        {
            // Parsed before any service call; a malformed or null id throws here.
            Guid BID = new Guid(BatchID);
            using (wsUPCMapping.UPCMapping MyWS = new wsUPCMapping.UPCMapping())
            {
                Common.SetProxy(MyWS, this.ProxyAddress, this.ProxyUsername, this.ProxyPassword);
                Common.SetUrl(MyWS, this.ServiceUrl);
                MyWS.ConfirmDownloadforPartnersMapping(BID);
            }
        }

        /// <summary>
        /// common call for UpdateUPC, UnLockUPC, UpdateItemMaster1 
        /// </summary>
        /// <param name="DeveloperID"></param>
        /// <param name="UserID"></param>
        /// <param name="Password"></param>
        /// <param name="fileName"></param>
        public void UploadsforUPCMapping(string DeveloperID, string UserID, string Password, string fileName)
        {
            // Sends the whole file as one byte array. A file of int.MaxValue bytes or more cannot
            // be sent, because no byte array holds it.
            using (wsUPCMapping.UPCMapping MyWS = new wsUPCMapping.UPCMapping())
            {
                Common.SetProxy(MyWS, this.ProxyAddress, this.ProxyUsername, this.ProxyPassword);
                Common.SetUrl(MyWS, this.ServiceUrl);

                // Common rewrites the path before it is opened.
                fileName = Common.RootFileNameAndEnsureTargetFolderExists(fileName);

                using (Stream FSo = File.OpenRead(fileName))
                {
                    // Create a byte array of file stream length
                    byte[] DocumentBinary = new byte[FSo.Length];

                    //Read block of bytes from stream into the byte array
                    Common.ReadAll(FSo, DocumentBinary);

                    MyWS.UploadsforUPCMapping(DeveloperID, UserID, Password, DocumentBinary);
                    FSo.Close();
                }
            }
        }

        /// <summary>
        /// upload the partner mapping file
        /// </summary>
        /// <param name="DeveloperID"></param>
        /// <param name="UserID"></param>
        /// <param name="Password"></param>
        /// <param name="fileName"></param>
        public void UploadsforPartnerMapping(string DeveloperID, string UserID, string Password, string fileName)
        {
            // Same steps as the barcode upload; only the service method differs.
            using (wsUPCMapping.UPCMapping MyWS = new wsUPCMapping.UPCMapping())
            {
                Common.SetProxy(MyWS, this.ProxyAddress, this.ProxyUsername, this.ProxyPassword);
                Common.SetUrl(MyWS, this.ServiceUrl);

                // Common rewrites the path before it is opened.
                fileName = Common.RootFileNameAndEnsureTargetFolderExists(fileName);

                using (Stream FSo = File.OpenRead(fileName))
                {
                    // Create a byte array of file stream length
                    byte[] DocumentBinary = new byte[FSo.Length];

                    //Read block of bytes from stream into the byte array
                    Common.ReadAll(FSo, DocumentBinary);

                    MyWS.UploadsforPartnerMapping(DeveloperID, UserID, Password, DocumentBinary);
                    FSo.Close();
                }
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Clients are disposed per call, so nothing is left to release here.
        /// </summary>
        public void Dispose()
        {

        }

        #endregion
    }
}
