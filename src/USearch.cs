/*
 * Exposes the native uSearch.dll discovery library to managed code: each public method forwards
 * its arguments unchanged to a matching private static import and returns the native result as is.
 * Because the imports are static, all search state lives inside the loaded library and is shared
 * by every USearch instance. Found modules are addressed by NodeIndex, read back either into
 * separate strings or into a MODULE_INFO record, and changed through the ConfigModule and SetDHCP
 * calls.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace MiniOS7_Utility
{
  public class USearch
  {
    /// <summary>
    /// These name the codes behind the results: zero for success and negative values for failures;
    /// the wrappers pass the results through without translating them.
    /// </summary>
    private const int USEARCH_NO_ERROR = 0;
    private const int USEARCH_WINSOCK_VER_ERROR = -1;
    private const int USEARCH_SOCK_CREATE_ERROR = -2;
    private const int USEARCH_SOCK_BIND_ERROR = -3;
    private const int USEARCH_NO_LOCAL_IP = -4;
    private const int USEARCH_NO_DATA = -5;
    private const int USEARCH_TIMEOUT_ERROR = -6;
    private const int USEARCH_WINSOCK_ERROR = -7;
    private const int USEARCH_NO_CHANGE = -9;
    private const int USEARCH_SOCK_LOAD_ERROR = -10;
    private const int USEARCH_SOCK_SELECT_ERROR = -11;
    private const int USEARCH_RESPONSE_DUPLICATE = -13;
    private const int USEARCH_RESPONSE_ERROR = -14;
    /// <summary>
    /// These are the values USearch_GetState can report, either idle or a broadcast in progress.
    /// </summary>
    private const int USEARCH_STATE_STOPPED = 0;
    private const int USEARCH_STATE_SEARCHING = 1;
    private const int USEARCH_LEN_IP = 16;
    private const int USEARCH_LEN_MAC = 18;
    private const int USEARCH_LEN_ALIASNAME = 20;
    private const int USEARCH_LEN_VER = 36;
    /// <summary>
    /// The runtime loads this library by name on the first call to any import, so a missing DLL or
    /// entry point surfaces as an exception at that call rather than at construction.
    /// </summary>
    private const string dllName = "uSearch.dll";

    [DllImport(dllName, EntryPoint = "USearch_GetVersion")]
    private static extern ushort USearch_GetVersion();

    [DllImport(dllName, EntryPoint = "USearch_Init")]
    private static extern int USearch_Init(int iListenPort);

    [DllImport(dllName, EntryPoint = "USearch_Close")]
    private static extern void USearch_Close();

    /// <summary>
    /// Strings without MarshalAs go to the native side as ANSI, the default for a DllImport without
    /// a CharSet.
    /// </summary>
    [DllImport(dllName, EntryPoint = "USearch_BroadcastStart")]
    private static extern int USearch_BroadcastStart(
      string sBroadcastIP,
      int iSearchPort,
      string sCommand);

    [DllImport(dllName, EntryPoint = "USearch_BroadcastStop")]
    private static extern int USearch_BroadcastStop();

    [DllImport(dllName, EntryPoint = "USearch_GetCount")]
    private static extern int USearch_GetCount();

    /// <summary>
    /// The native side writes into each StringBuilder, so every one needs a capacity at least as
    /// large as the matching USEARCH_LEN_* size before the call; iDhcp comes back through the ref.
    /// </summary>
    [DllImport(dllName, EntryPoint = "USearch_GetModuleInfo")]
    private static extern int USearch_GetModuleInfo(
      int NodeIndex,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder sName,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder sAlias,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder sIP,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder sMask,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder sGate,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder sMac,
      ref int iDhcp);

    /// <summary>
    /// The record is copied in and back out, so the caller's MODULE_INFO receives the module's
    /// fields.
    /// </summary>
    [DllImport(dllName, EntryPoint = "USearch_GetModuleInfoEx")]
    private static extern int USearch_GetModuleInfoEx(
      int NodeIndex,
      ref USearch.MODULE_INFO pModuleInfo);

    [DllImport(dllName, EntryPoint = "USearch_GetState")]
    private static extern int USearch_GetState();

    [DllImport(dllName, EntryPoint = "USearch_SetOptions")]
    private static extern int USearch_SetOptions(uint searchtimeout, int findNumber);

    [DllImport(dllName, EntryPoint = "USearch_ConfigModule")]
    private static extern int USearch_ConfigModule(
      int NodeIndex,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder sIP,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder sMASK,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder sGateway,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder sMAC,
      int iDHCP,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder sAlias);

    /// <summary>
    /// Here the record goes by value, so nothing the native side changes in it comes back to the
    /// caller.
    /// </summary>
    [DllImport(dllName, EntryPoint = "USearch_ConfigModuleEx")]
    private static extern int USearch_ConfigModuleEx(
      int NodeIndex,
      USearch.MODULE_INFO sModuleInfo);

    [DllImport(dllName, EntryPoint = "USearch_SetDHCP")]
    private static extern int USearch_SetDHCP(int NodeIndex, int iDHCP);

    public ushort uSearch_GetVersion() => USearch.USearch_GetVersion();

    public int uSearch_Init(int iListenPort) => USearch.USearch_Init(iListenPort);

    public int uSearch_BroadcastStart(
      string sBroadcastIP,
      int iSearchPort,
      string sCommand)
    {
      return USearch.USearch_BroadcastStart(sBroadcastIP, iSearchPort, sCommand);
    }

    public void uSearch_Close() => USearch.USearch_Close();

    public int uSearch_GetModuleInfoEx(
      int NodeIndex,
      ref USearch.MODULE_INFO pModuleInfo)
    {
      return USearch.USearch_GetModuleInfoEx(NodeIndex, ref pModuleInfo);
    }

    public int uSearch_GetModuleInfo(
      int NodeIndex,
      StringBuilder sName,
      StringBuilder sAlias,
      StringBuilder sIP,
      StringBuilder sMask,
      StringBuilder sGate,
      StringBuilder sMac,
      ref int iDhcp)
    {
      return USearch.USearch_GetModuleInfo(NodeIndex, sName, sAlias, sIP, sMask, sGate, sMac, ref iDhcp);
    }

    public int uSearch_SetOptions(uint searchtimeout, int findNumber)
    {
      return USearch.USearch_SetOptions(searchtimeout, findNumber);
    }

    public int uSearch_BroadcastStop() => USearch.USearch_BroadcastStop();

    public int uSearch_GetCount() => USearch.USearch_GetCount();

    public int uSearch_GetState() => USearch.USearch_GetState();

    public int uSearch_ConfigModule(
      int NodeIndex,
      StringBuilder sIP,
      StringBuilder sMASK,
      StringBuilder sGateway,
      StringBuilder sMAC,
      int iDHCP,
      StringBuilder sAlias)
    {
      return USearch.USearch_ConfigModule(NodeIndex, sIP, sMASK, sGateway, sMAC, iDHCP, sAlias);
    }

    public int uSearch_ConfigModuleEx(int NodeIndex, USearch.MODULE_INFO sModuleInfo)
    {
      return USearch.USearch_ConfigModuleEx(NodeIndex, sModuleInfo);
    }

    public int uSearch_SetDHCP(int NodeIndex, int iDHCP)
    {
      return USearch.USearch_SetDHCP(NodeIndex, iDHCP);
    }

    /// <summary>
    /// The field order, types and fixed string sizes mirror the native record and must stay in step
    /// with it; with the default ANSI character set each ByValTStr field takes SizeConst bytes, and
    /// longer strings are cut to fit with a terminator.
    /// </summary>
    public struct MODULE_INFO
    {
      private uint dwSize;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
      public string sName;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = USEARCH_LEN_IP)]
      public string sIP;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = USEARCH_LEN_IP)]
      public string sMask;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = USEARCH_LEN_ALIASNAME)]
      public string sAlias;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = USEARCH_LEN_IP)]
      public string sGate;
      public int iDhcp;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = USEARCH_LEN_MAC)]
      public string sMac;
      public int iLock;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = USEARCH_LEN_VER)]
      public string sVer;
      public int iPos;
    }
  }
}
