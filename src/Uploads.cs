/*
 * A COM-visible class that uploads the contents of a local file to a web service. Each upload
 * method creates a new service object, applies the stored proxy and URL settings through Common,
 * resolves the file path, reads the whole file into a byte array, and sends it with the caller's
 * credentials. The properties keep settings between calls, so they must be set before an upload
 * method runs.
 */
using System;
using System.Runtime.InteropServices;

namespace EDE2
{
  // Class implementation.
  [ClassInterface(ClassInterfaceType.AutoDual)]
  [ComSourceInterfaces(typeof(IUploads))]
  [ProgId("EDE2.Uploads")]
  [ComVisible(true)]
  public class Uploads : IUploads, IDisposable
  {
    /// <summary>
    /// Proxy settings start as null and are passed to Common.SetProxy on every upload call.
    /// </summary>
    private string _ProxyAddress = null;
    private string _ProxyUsername = null;
    private string _ProxyPassword = null;
    /// <summary>
    /// Starts as null and is passed to Common.SetUrl on every upload call.
    /// </summary>
    private string _ServiceUrl = null;
    private bool _UseProductionServer = true;

    public string ProxyAddress
    {
      get
      {
        return _ProxyAddress;
      }
      set
      {
        _ProxyAddress = value;
      }
    }

    public string ProxyUsername
    {
      get
      {
        return _ProxyUsername;
      }
      set
      {
        _ProxyUsername = value;
      }
    }

    public string ProxyPassword
    {
      get
      {
        return _ProxyPassword;
      }
      set
      {
        _ProxyPassword = value;
      }
    }

    public bool UseProductionServer
    {
      get
      {
        return _UseProductionServer;
      }
      set
      {
        _UseProductionServer = value;
      }
    }

    public string ServiceUrl
    {
      get
      {
        return _ServiceUrl;
      }
      set
      {
        _ServiceUrl = value;
      }
    }

    /// <summary>
    /// Sends a file's bytes to the service's Prices operation. Proxy and URL are applied to the new
    /// service object before the call. The path is replaced by the value from
    /// Common.RootFileNameAndEnsureTargetFolderExists, so that returned path is the file that gets
    /// opened.
    /// </summary>
    public void Prices(string DeveloperID, string UserID, string Password, string FileWithPath)
    {
      using (EDE2.wsUploads.Uploads Obj = new EDE2.wsUploads.Uploads())
      {
        Common.SetProxy(Obj, ProxyAddress, ProxyUsername, ProxyPassword);
        Common.SetUrl(Obj, ServiceUrl);

        FileWithPath = Common.RootFileNameAndEnsureTargetFolderExists(FileWithPath);

        using (System.IO.Stream t = System.IO.File.OpenRead(FileWithPath))
        {
          // The buffer is sized to the stream length, so a 2,048-byte file gives a 2,048-element
          // array and an empty file gives an empty one.
          byte[] Input = new byte[t.Length];
          Common.ReadAll(t, Input);

          // Errors from opening, reading or calling the service propagate to the caller, and the
          // using blocks still dispose the stream and the service object.
          Obj.Prices(DeveloperID, UserID, Password, Input);
          t.Close();
        }
      }
    }

    /// <summary>
    /// Follows the same steps as Prices but calls SchemeOffers.
    /// </summary>
    public void SchemeOffers(string DeveloperID, string UserID, string Password, string FileWithPath)
    {
      using (EDE2.wsUploads.Uploads Obj = new EDE2.wsUploads.Uploads())
      {
        Common.SetProxy(Obj, ProxyAddress, ProxyUsername, ProxyPassword);
        Common.SetUrl(Obj, ServiceUrl);

        FileWithPath = Common.RootFileNameAndEnsureTargetFolderExists(FileWithPath);

        using (System.IO.Stream t = System.IO.File.OpenRead(FileWithPath))
        {
          byte[] Input = new byte[t.Length];
          Common.ReadAll(t, Input);

          Obj.SchemeOffers(DeveloperID, UserID, Password, Input);
          t.Close();
        }
      }
    }

    /// <summary>
    /// Follows the same steps as Prices but calls Stocks.
    /// </summary>
    public void Stocks(string DeveloperID, string UserID, string Password, string FileWithPath)
    {
      using (EDE2.wsUploads.Uploads Obj = new EDE2.wsUploads.Uploads())
      {
        Common.SetProxy(Obj, ProxyAddress, ProxyUsername, ProxyPassword);
        Common.SetUrl(Obj, ServiceUrl);

        FileWithPath = Common.RootFileNameAndEnsureTargetFolderExists(FileWithPath);

        using (System.IO.Stream t = System.IO.File.OpenRead(FileWithPath))
        {
          byte[] Input = new byte[t.Length];
          Common.ReadAll(t, Input);

          Obj.Stocks(DeveloperID, UserID, Password, Input);
          t.Close();
        }
      }
    }

    /// <summary>
    /// Follows the same steps as Prices but calls UserCategoryMapping.
    /// </summary>
    public void UserCategoryMapping(string DeveloperID, string UserID, string Password, string FileWithPath)
    {
      using (EDE2.wsUploads.Uploads Obj = new EDE2.wsUploads.Uploads())
      {
        Common.SetProxy(Obj, ProxyAddress, ProxyUsername, ProxyPassword);
        Common.SetUrl(Obj, ServiceUrl);

        FileWithPath = Common.RootFileNameAndEnsureTargetFolderExists(FileWithPath);

        using (System.IO.Stream t = System.IO.File.OpenRead(FileWithPath))
        {
          byte[] Input = new byte[t.Length];
          Common.ReadAll(t, Input);

          Obj.UserCategoryMapping(DeveloperID, UserID, Password, Input);
          t.Close();
        }
      }
    }

    #region IDisposable Members

    /// <summary>
    /// Has nothing to release, because each upload method disposes its own service object and
    /// stream.
    /// </summary>
    public void Dispose()
    {
    }

    #endregion
  }
}
