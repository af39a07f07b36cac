/*
 * Declares the COM contract for two file uploads and a user-information query, all taking the same
 * three credentials.
 */
namespace EDE2 {
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IEDEMTDFileUploads {
        [DispId(0)]
        void FileUpload2010Patch(string DeveloperID, string UserID, string Password, string FileWithPath);

        [DispId(1)]
        string UserInformation(string DeveloperID, string UserID, string Password);

        [DispId(2)]
        void FileUploadDDP(string DeveloperID, string UserID, string Password, string FileWithPath);

        /// <summary>
        /// DispIds only need to be unique within the interface. Here the proxy properties start at
        /// 4 after the last method's 2, and existing late-bound clients depend on these exact
        /// numbers.
        /// </summary>
        [DispId(4)]
        string ProxyAddress { get; set; }

        [DispId(5)]
        string ProxyUsername { get; set; }

        [DispId(6)]
        string ProxyPassword { get; set; }
    }
}
