using System;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.SqlClient;

using EDE2.wsDPCO;

namespace EDE2
{
    /// <summary>
    /// COM class for the ceiling-price service. AutoDual exposes the same members to late-bound and
    /// early-bound callers, so member order and signatures are part of the COM contract.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComSourceInterfaces(typeof(IDPCO))]
    [ProgId("EDE2.DPCO")]
    [ComVisible(true)]
    public class DPCO : IDPCO, IDisposable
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
        #region IDPCO Members

        /// <summary>
        /// To reset DPCO settings. does not reset product list
        /// </summary>
        /// <param name="DeveloperID">Developer ID</param>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        public void DPCOReset(string DeveloperID, string UserID, string Password)
        {
            // Each call creates and disposes its own client, so no connection state carries over
            // between calls on this object.
            using (DPCOCeilingPrice wsConn = new DPCOCeilingPrice())
            {
                Common.SetProxy(wsConn, ProxyAddress, ProxyUsername, ProxyPassword);
                // Settings are reset on the service side; per the summary, the product list is
                // kept.
                wsConn.DPCOReset(DeveloperID, UserID, Password);
            }
        }

        /// <summary>
        /// upload DPCO/Ceiling price mapping AND returns data table to sent to retailers with associated ceiling price based on the mapping done.
        /// </summary>
        /// <param name="DeveloperID">Developer ID</param>
        /// <param name="UserID">User ID</param>
        /// <param name="Password">Password</param>
        /// <returns>Data containing mapping data.</returns>
        public System.Data.DataTable DPCOCeilingPriceMapping(string DeveloperID, string UserID, string Password)
        {
            using (DPCOCeilingPrice wsConn = new DPCOCeilingPrice())
            {
                Common.SetProxy(wsConn, ProxyAddress, ProxyUsername, ProxyPassword);
                // The table is returned as the client is disposed; callers use it after the
                // connection is gone.
                return wsConn.DPCOCeilingPriceMapping(DeveloperID, UserID, Password);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Clients are disposed per call, so nothing is left to release here.
        /// </summary>
        public void Dispose()
        {

        }

        #endregion
        #endregion
    }
}
