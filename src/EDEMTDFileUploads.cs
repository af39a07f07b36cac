using System;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.IO;

using EDE2.wsMTDFileUploads;
using System.Net;

namespace EDE2
{
    /// <summary>
    /// COM class that uploads patch and price-reduction files as raw bytes, each call using its own
    /// client.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComSourceInterfaces(typeof(IInvoices))]
    [ProgId("EDE.MTDFileUploads")]
    [ComVisible(true)]
    public class EDEMTDFileUploads : IEDEMTDFileUploads, IDisposable
    {
        /// <summary>
        /// The upload methods declare a local client with the same name, so they never read or set
        /// this field.
        /// </summary>
        MTDFileUploads uploads = null;
        private bool disposed = false;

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
        /// When null or empty, the upload methods keep the client's built-in URL.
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

        #region IEDEMTDFileUploads Members

        /// <summary>
        /// Upload the patch file.
        /// </summary>
        /// <param name="DeveloperID">Developer ID</param>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <param name="FileWithPath">file (.csv) containing the data</param>
        public void FileUpload2010Patch(string DeveloperID, string UserID, string Password, string FileWithPath)
        {
            using (MTDFileUploads uploads = new MTDFileUploads())
            {
              // Both settings are process-wide and apply to every connection made afterwards, not
              // just this client. Without 100-continue, the body goes with the headers instead of
              // waiting for an interim reply. An idle time of zero drops idle connections, so the
              // next upload opens a fresh one.
              System.Net.ServicePointManager.Expect100Continue = false; 
                System.Net.ServicePointManager.MaxServicePointIdleTime = 0; 
                Common.SetProxy(uploads, this.ProxyAddress, this.ProxyUsername, this.ProxyPassword);
				// Patch uploads go through SetUrl and price-reduction uploads through SetDDPUrl;
				// swapping them sends the file to the wrong endpoint.
				if( !string.IsNullOrEmpty(this.ServiceUrl) )
                    Common.SetUrl( uploads, this.ServiceUrl );

                // 60 * 1000 ms * 4 = 240,000 ms, so a large upload has four minutes.
                uploads.Timeout = (60 * 1000) * 4;
                // Common rewrites the path before it is opened, so the file read may differ from
                // the string the caller passed.
                FileWithPath = Common.RootFileNameAndEnsureTargetFolderExists(FileWithPath);

                // The whole file is loaded into one array and sent in a single call. A file of
                // int.MaxValue bytes or more cannot be sent: no byte array holds it.
                using (Stream FSo = File.OpenRead(FileWithPath))
                {
					// Create a byte array of file stream length
					byte[] DocumentBinary = new byte[FSo.Length];

					//Read block of bytes from stream into the byte array
					Common.ReadAll(FSo, DocumentBinary);
                    uploads.FileUpload2010Patch(DeveloperID, UserID, Password, DocumentBinary);
                    FSo.Close();
                }
            }
        }
        

        /// <summary>
        /// To get list of commodities where user can upload
        /// </summary>
        /// <param name="DeveloperID">Developer ID</param>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <returns>xml</returns>
        public string UserInformation(string DeveloperID, string UserID, string Password)
        {
            // Only the proxy is applied; ServiceUrl is not used, so this call goes to the client's
            // built-in URL.
            using (MTDFileUploads uploads = new MTDFileUploads())
            {
                Common.SetProxy(uploads, this.ProxyAddress, this.ProxyUsername, this.ProxyPassword);
                return uploads.UserInformation(DeveloperID, UserID, Password);
            }
        }

        /// <summary>
        /// Upload Decrease Effective DateFile_Date_YYYYMMDD_x.csv file.
        /// </summary>
        /// <param name="DeveloperID">Developer ID</param>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <param name="FileWithPath">file (.csv) containing the data</param>
        public void FileUploadDDP(string DeveloperID, string UserID, string Password, string FileWithPath)
        {
            // Same steps as the patch upload; only the URL setter and the service method differ.
            using (MTDFileUploads uploads = new MTDFileUploads())
            {
              // Process-wide settings, as in the patch upload.
              System.Net.ServicePointManager.Expect100Continue = false; 
                System.Net.ServicePointManager.MaxServicePointIdleTime = 0;  
                Common.SetProxy(uploads, this.ProxyAddress, this.ProxyUsername, this.ProxyPassword);
	            if( !string.IsNullOrEmpty(this.ServiceUrl) )
                    Common.SetDDPUrl( uploads, this.ServiceUrl );

                // Same four-minute limit: 240,000 ms.
                uploads.Timeout = (60 * 1000) * 4;
                FileWithPath = Common.RootFileNameAndEnsureTargetFolderExists(FileWithPath);

                using (Stream FSo = File.OpenRead(FileWithPath))
                {
					// Create a byte array of file stream length
					byte[] DocumentBinary = new byte[FSo.Length];

					//Read block of bytes from stream into the byte array
					Common.ReadAll(FSo, DocumentBinary);
                    uploads.FileUploadDDP(DeveloperID, UserID, Password, DocumentBinary);
                    FSo.Close();
                }
            }
        }
        #endregion

        #region Initialisations
        private void InitUploads()
        {
            if (uploads != null)
            {
                uploads = new MTDFileUploads();
                Common.SetProxy(uploads, this.ProxyAddress, this.ProxyUsername, this.ProxyPassword);
            }
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // SuppressFinalize is safe because the class has no finalizer that still needs to run.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes a repeated Dispose a no-op, so the field is released at most once.
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (uploads != null)
                        uploads.Dispose();
                }
            }
            disposed = true;
        }
        #endregion
    }
}
