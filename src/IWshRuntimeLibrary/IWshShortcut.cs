/*
 * Declares the COM dispatch interface of a Windows Script Host shortcut. Each property maps by
 * DispId to the shortcut's description, icon, target, window style or working directory, with
 * strings passed as BSTR, and Save writes the values.
 */
using System.Reflection;
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// ComImport means a COM object found by this GUID implements the interface.
    /// </summary>
    [Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [DefaultMember("FullName")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWshShortcut
    {
        string Description { [DispId(1001)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1001)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        string IconLocation { [DispId(1003)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1003)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        string TargetPath { [DispId(1005)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1005)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        int WindowStyle { [DispId(1006)] get; [DispId(1006)] [param: In] set; }
        string WorkingDirectory { [DispId(1007)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1007)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2001)]
        void Save();
    }
}
