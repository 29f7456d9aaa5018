/*
 * Declares COM interfaces and an enum that mirror the Windows Firewall type library, with just the
 * members Program uses. The TypeIdentifier attributes mark them as embedded interop types, which
 * are matched to the real library by GUID. DispIds tie each property to its member. Program reads
 * the Rules collection of INetFwPolicy2 and enumerates it. It then fills an INetFwRule2 and hands
 * it to INetFwRules.Add, which takes the base INetFwRule.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetFwTypeLib
{
[ComImport, Guid("AF230D27-BABA-4E42-ACED-F524F22CFCE2"), TypeIdentifier]
public interface INetFwRule
{
    [DispId(1)]
    string Name
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1)]
        get;
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        [DispId(1)]
        set;
    }
}

[ComImport, TypeIdentifier, Guid("9C27C8DA-189B-4DDE-89F7-8B39A316782C")]
public interface INetFwRule2 : INetFwRule
{
[DispId(1)]
new string Name
{
[return: MarshalAs(UnmanagedType.BStr)]
[DispId(1)]
get;
[param: MarshalAs(UnmanagedType.BStr), In]
[DispId(1)]
set;
}

[DispId(2)]
string Description
{
[return: MarshalAs(UnmanagedType.BStr)]
[DispId(2)]
get;
[param: MarshalAs(UnmanagedType.BStr)]
[param: In]
[DispId(2)]
set;
}

[DispId(3)]
string ApplicationName
{
[return: MarshalAs(UnmanagedType.BStr)]
[DispId(3)]
get;
[param: In]
[param: MarshalAs(UnmanagedType.BStr)]
[DispId(3)]
set;
}

/// <summary>
/// AddFirewall sets this as a plain string, "All", and not as an enum.
/// </summary>
[DispId(13)]
string InterfaceTypes
{
[return: MarshalAs(UnmanagedType.BStr)]
[DispId(13)]
get;
[param: MarshalAs(UnmanagedType.BStr)]
[param: In]
[DispId(13)]
set;
}

[DispId(14)]
bool Enabled
{
[DispId(14)]
get;
[param: In]
[DispId(14)]
set;
}

[DispId(18)]
NET_FW_ACTION_ Action
{
[DispId(18)]
get;
[param: In]
[DispId(18)]
set;
}
}

[ComImport, TypeIdentifier, Guid("9c4c6277-5027-441e-afae-ca1f542da009")]
public interface INetFwRules : IEnumerable
{
/// <summary>
/// The parameter type is the base interface, so an INetFwRule2 converts to it implicitly.
/// </summary>
[DispId(2)]
void Add([MarshalAs(UnmanagedType.Interface), In] INetFwRule rule);
/// <summary>
/// DispId -4 is the standard enumerator id. The custom marshaler turns the COM enumerator into an
/// IEnumerator, and that lets the foreach in ExisteNoFirewall walk the rules.
/// </summary>
[DispId(-4)]
[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
new IEnumerator GetEnumerator();
}

[ComImport, TypeIdentifier, Guid("98325047-c671-4174-8d81-defcd3f03186")]
public interface INetFwPolicy2
{
    INetFwRules Rules
    {
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }
}

[TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_ACTION_")]
public enum NET_FW_ACTION_
{
NET_FW_ACTION_BLOCK = 0,
/// <summary>
/// AddFirewall uses this value, 1, for its rule.
/// </summary>
NET_FW_ACTION_ALLOW = 1,
NET_FW_ACTION_MAX = 2
}
}
