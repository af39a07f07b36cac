/*
 * A COM-visible object that reports a fixed version name and answers true to the check for that
 * version. It holds no state, so Dispose has nothing to release.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EDE2
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComSourceInterfaces(typeof(IVersion))]
    [ProgId("EDE2.Version")]
    [ComVisible(true)]
    public class Version : IVersion, IDisposable
    {
        #region IVersion Members

        public string CurrentVersion()
        {
            return "Version1";
        }

        public bool Version1()
        {
            return true;
        }

        #region IDisposable Members

        public void Dispose()
        {

        }

        #endregion

        #endregion
    }

}
