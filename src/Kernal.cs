/*
 * Defines 4-byte value types whose static helpers copy or clear their single 32-bit value through
 * raw pointers, plus a thin wrapper that closes a registry key handle through advapi32. Callers
 * pass pointers, so copying and releasing happen in place on memory the caller owns.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Security.Principal;
using System.Management;
using System.Configuration.Install;

/// <summary>
/// Copying and releasing both go through Module1: a copy duplicates the 32-bit value and a release
/// overwrites it with zero.
/// </summary>
[NativeCppClass, MiscellaneousBits(64), StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB]
internal struct QString
{
    [SpecialName]
    public static unsafe void CopyFrom(QString* c, QString* s)
    {
        Module1.CopyQString(c, s);
    }

    [SpecialName]
    public static unsafe void Release(QString* c)
    {
        Module1.ReleaseQString(c);
    }
}

[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct FixedIntA
{
    /// <summary>
    /// FixedIntA through FixedIntD share this same copy of exactly four bytes.
    /// </summary>
    [SpecialName]
    public static unsafe void CopyFrom(FixedIntA* c, FixedIntA* s)
    {
        *(int*)c = *(int*)s;
    }
}

[NativeCppClass, MiscellaneousBits(64), StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB]
internal struct FixedIntB
{
    [SpecialName]
    public static unsafe void CopyFrom(FixedIntB* c, FixedIntB* s)
    {
        *(int*)c = *(int*)s;
    }
}

/// <summary>
/// 操作注册表
/// </summary>
class RegeditOperate
{
    public RegeditOperate()
    {
    }

    /// <summary>
    /// Returns the RegCloseKey status unchanged: zero means success and any other value is a Win32
    /// error code. The handle is not checked first.
    /// </summary>
    public unsafe int CloseKey(HKEY__* hKey)
    {
        return Module1.RegCloseKey(hKey);
    }
}

[MiscellaneousBits(64), DebugInfoInPDB, NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct FixedIntC
{
    [SpecialName]
    public static unsafe void CopyFrom(FixedIntC* c, FixedIntC* s)
    {
        *(int*)c = *(int*)s;
    }
}

[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 4), MiscellaneousBits(64)]
internal struct FixedIntD
{
    [SpecialName]
    public static unsafe void CopyFrom(FixedIntD* c, FixedIntD* s)
    {
        *(int*)c = *(int*)s;
    }
}

/// <summary>
/// Has no fields and is used only as the target type of a key handle pointer.
/// </summary>
[NativeCppClass, MiscellaneousBits(64), StructLayout(LayoutKind.Sequential, Size = 4), DebugInfoInPDB]
internal struct HKEY__
{
}

/// <summary>
/// The module's global functions.
/// </summary>
internal static class Module1
{
    [DllImport("advapi32.dll")]
    public static extern unsafe int RegCloseKey(HKEY__* hKey);

    public static unsafe void CopyQString(QString* c, QString* s)
    {
        *(int*)c = *(int*)s;
    }

    /// <summary>
    /// Zeroes the value, so releasing it twice still leaves zero.
    /// </summary>
    public static unsafe void ReleaseQString(QString* c)
    {
        *(int*)c = 0;
    }
}
