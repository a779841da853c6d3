/*
 * Declares a static bridge to the native GpeEcrCommLib.dll through P/Invoke, with every import
 * using StdCall and an explicit decorated entry point. The calls fall into four groups: setup
 * (open, close, version), callback registration, building and reading parameter trees by integer
 * ids and tags, and running a transaction over such ids. No state is kept on the managed side, and
 * every int result is handed back from native code unchanged. Any required order of calls, such as
 * opening the library before other use, is left to callers and the native library.
 */
using System.Runtime.InteropServices;

namespace DormeMex.Utilities.GlobalPayments.PosLanProtocol
{
    /// <summary>
    /// Each EntryPoint carries the x86 stdcall decoration: a leading underscore, then @ and the
    /// byte count of the arguments, so "_GpePosLib_AddIntTag@12" matches three 4-byte ints. If a
    /// parameter list here changes, the entry point string must still match the native export, or
    /// the call fails with EntryPointNotFoundException.
    /// </summary>
    public static class GpePosLib
    {
        //================================================================
        // General Functions:
        //================================================================
        [DllImport("GpeEcrCommLib.dll",
                   CallingConvention = CallingConvention.StdCall, 
                   CharSet = CharSet.Ansi,
                   EntryPoint = "_GpePosLib_OpenLibrary@4")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int OpenLibrary([MarshalAs(UnmanagedType.LPStr)]string path);

        [DllImport("GpeEcrCommLib.dll",
                   CallingConvention = CallingConvention.StdCall, 
                   EntryPoint = "_GpePosLib_CloseLibrary@0")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int CloseLibrary();
         
        /// <summary>
        /// Returns the raw int from native code, and its encoding is not interpreted here.
        /// </summary>
        [DllImport("GpeEcrCommLib.dll",
                   CallingConvention = CallingConvention.StdCall, 
                   EntryPoint = "_GpePosLib_GetVersion@0")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int GetVersion();

        //================================================================
        // Call Back - Functions:
        //================================================================       
        // Print Callback Function
        public delegate int pFcPrnCb([MarshalAs(UnmanagedType.LPStr)]string pText,
                                     [MarshalAs(UnmanagedType.I4)]int codePageIdx,
                                     [MarshalAs(UnmanagedType.I4)]int imd,
                                     [MarshalAs(UnmanagedType.I4)]int tstFlg);

        /// <summary>
        /// The delegate is marshaled to a function pointer that does not keep it alive. The caller
        /// must hold a reference to it, for example in a static field, for as long as native code
        /// may call back, or the garbage collector may collect it. With no UnmanagedFunctionPointer
        /// attribute, the delegate uses the platform default convention, which is StdCall on
        /// Windows.
        /// </summary>
        [DllImport("GpeEcrCommLib.dll",
                   CallingConvention = CallingConvention.StdCall, 
                   EntryPoint = "_GpePosLib_RegisterPrintCB@4")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int RegisterPrintCB(pFcPrnCb cbPrint);
        
        // Display Callback Function
        public delegate int pFcDispCb([MarshalAs(UnmanagedType.LPStr)]string pText,
                                      [MarshalAs(UnmanagedType.I4)] int codePageIdx,
                                      [MarshalAs(UnmanagedType.I4)] int tstFlg);
         
        /// <summary>
        /// The lifetime rule for RegisterPrintCB applies to the display delegate too. Its text
        /// arrives as an ANSI string and is converted to a managed string on each call.
        /// </summary>
        [DllImport("GpeEcrCommLib.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "_GpePosLib_RegisterDisplayCB@4")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int RegisterDisplayCB(pFcDispCb cbDisply);

        // Dialog Callback Function
        public delegate int pFcDlgCb([MarshalAs(UnmanagedType.I4)]int dlgId,
                                     [MarshalAs(UnmanagedType.I4)]int tstFlg);
        
        /// <summary>
        /// The same lifetime rule applies here. The dialog delegate receives only integers, and its
        /// int result is passed back to native code.
        /// </summary>
        [DllImport("GpeEcrCommLib.dll",
                   CallingConvention = CallingConvention.StdCall, 
                   EntryPoint = "_GpePosLib_RegisterDialogCB@4")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int RegisterDialogCB(pFcDlgCb cbDialog);


        //================================================================
        // Transaction - Functions:
        //================================================================   
        [DllImport("GpeEcrCommLib.dll",
                   CallingConvention = CallingConvention.StdCall, 
                   EntryPoint = "_GpePosLib_RunTransaction@8")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int RunTransaction([MarshalAs(UnmanagedType.I4)]int classId, [MarshalAs(UnmanagedType.I4)]int rootId);


        //================================================================
        // Tree - Functions:
        //================================================================   
        [DllImport("GpeEcrCommLib.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "_GpePosLib_CreatePrmTree@4")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int CreatePrmTree([MarshalAs(UnmanagedType.I4)]int classId);

        [DllImport("GpeEcrCommLib.dll",
                   CallingConvention = CallingConvention.StdCall, 
                   EntryPoint = "_GpePosLib_ReleaseTree@4")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int ReleaseTree([MarshalAs(UnmanagedType.I4)]int rootId);

        [DllImport("GpeEcrCommLib.dll",
                   CallingConvention = CallingConvention.StdCall, 
                   EntryPoint = "_GpePosLib_GetInputTree@4")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int GetInputTree([MarshalAs(UnmanagedType.I4)]int tag);

        [DllImport("GpeEcrCommLib.dll",
                   CallingConvention = CallingConvention.StdCall, 
                   EntryPoint = "_GpePosLib_GetOutputTree@4")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int GetOutputTree([MarshalAs(UnmanagedType.I4)]int tag);
 
        /// <summary>
        /// CharSet.Ansi with LPStr converts pValue to the system ANSI code page before the call, so
        /// characters outside that code page are replaced, and a null string is passed as a null
        /// pointer.
        /// </summary>
        [DllImport("GpeEcrCommLib.dll",
                   CallingConvention = CallingConvention.StdCall, 
                   CharSet = CharSet.Ansi,
                   EntryPoint = "_GpePosLib_AddStringTag@12")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int AddStringTag([MarshalAs(UnmanagedType.I4)]int treeId, [MarshalAs(UnmanagedType.I4)]int tag, [MarshalAs(UnmanagedType.LPStr)]string pValue);
 
        [DllImport("GpeEcrCommLib.dll",
                   CallingConvention = CallingConvention.StdCall, 
                   EntryPoint = "_GpePosLib_AddIntTag@12")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int AddIntTag([MarshalAs(UnmanagedType.I4)]int treeId, [MarshalAs(UnmanagedType.I4)]int tag, [MarshalAs(UnmanagedType.I4)]int value);
        
        [DllImport("GpeEcrCommLib.dll",
                   CallingConvention = CallingConvention.StdCall, 
                   EntryPoint = "_GpePosLib_AddSubTree@8")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int AddSubTree([MarshalAs(UnmanagedType.I4)]int treeId, [MarshalAs(UnmanagedType.I4)]int tag);

        /// <summary>
        /// The native side gets no buffer length, so the caller must set the StringBuilder's
        /// capacity for the largest expected value before calling. The marshaler passes a buffer of
        /// that capacity and copies the ANSI text back on return.
        /// </summary>
        [DllImport("GpeEcrCommLib.dll",
                   CallingConvention = CallingConvention.StdCall, 
                   CharSet = CharSet.Ansi,
                   EntryPoint = "_GpePosLib_GetStringTag@12")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int GetStringTag([MarshalAs(UnmanagedType.I4)]int treeId, [MarshalAs(UnmanagedType.I4)]int tag, [MarshalAs(UnmanagedType.LPStr)]System.Text.StringBuilder pValue);

        [DllImport("GpeEcrCommLib.dll",
                   CallingConvention = CallingConvention.StdCall, 
                   EntryPoint = "_GpePosLib_GetIntTag@8")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int GetIntTag([MarshalAs(UnmanagedType.I4)]int treeId, [MarshalAs(UnmanagedType.I4)]int tag);

        /// <summary>
        /// The managed name GetSubTreeTag differs from the native export GetSubTree. Only
        /// EntryPoint decides which export is bound, so the method can be renamed but the string
        /// must stay.
        /// </summary>
        [DllImport("GpeEcrCommLib.dll",
                   CallingConvention = CallingConvention.StdCall, 
                   EntryPoint = "_GpePosLib_GetSubTree@8")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int GetSubTreeTag([MarshalAs(UnmanagedType.I4)]int treeId, [MarshalAs(UnmanagedType.I4)]int tag);
    }
    
}
