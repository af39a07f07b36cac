/*
 * Declares a COM contract with a string version query and a boolean check.
 */
namespace EDE2 {
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IVersion {
        [DispId(0)]
        string CurrentVersion();

        [DispId(1)]
        bool Version1();
    }
}
