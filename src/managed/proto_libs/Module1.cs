/// <summary>
/// Copies managed strings into native storage supplied by the caller. The storage is either a
/// fixed-size ANSI or UTF-16 buffer, filled through the StrSafe byte-count copy functions, or a
/// native string object, filled through a libstdc++ export. Each conversion marshals the string
/// into a temporary HGlobal copy, passes that copy to the native call and then frees it, so none of
/// these allocations outlives the call. Results are marshalled as one-byte bools, and null or empty
/// input always yields false.
/// </summary>
internal class Module1 {

    /// <summary>
    /// cbDest is a size in bytes. The ANSI ConvertString treats a zero return code as success.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(
        (System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    [System.Runtime.InteropServices.DllImport("strsafe")]
    public static extern unsafe int StringCbCopyA(
        sbyte* pszDest,
        ulong cbDest,
        sbyte* pszSrc);

    [System.Runtime.CompilerServices.MethodImpl(
        (System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    [System.Runtime.InteropServices.DllImport("strsafe")]
    public static extern unsafe int StringCbCopyW(
        char* pszDest,
        ulong cbDest,
        char* pszSrc);
    
    /// <summary>
    /// Bound by its exported symbol with the cdecl convention. ConvertString2 ignores the returned
    /// pointer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport(
        "libstdc++.so.6", EntryPoint = "_ZNSt7__cxx1112basic_stringIcSt11char_traitsIcESaIcEE6assignEPKc", SetLastError = true,
        CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe global::std.basic_string* AssignString(
        global::std.basic_string* target,
        sbyte* value);
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ConvertString(
        string str,
        sbyte* pOut,
        int maxlen) {
        bool ReturnValue;
        if (((str != null) 
                    && (string.IsNullOrEmpty(str) == false))) {
            // maxlen counts bytes and is also passed as cbDest. Requiring Length < maxlen leaves
            // room for the terminator: "abc" fits maxlen 4 but not 3. Input that is too long
            // returns false and leaves pOut unchanged.
            if (((pOut != null) 
                        && (str.Length < maxlen))) {
                sbyte* pCharAnsi;
                System.IntPtr temporaryCastVariable17 = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(str);
                pCharAnsi = ((sbyte*)(temporaryCastVariable17.ToPointer()));
                int hResult = Module1.StringCbCopyA(pOut, ((ulong)(maxlen)), pCharAnsi);
                System.IntPtr temporaryCastVariable18 = new System.IntPtr(((void*)(pCharAnsi)));
                // The HGlobal copy is freed whatever StringCbCopyA returned, before the result
                // code is checked.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(temporaryCastVariable18);
                ReturnValue = (hResult == 0);
            }
            else {
                ReturnValue = false;
            }
        }
        else {
            // Null or empty input still leaves an empty terminated string in the buffer when one
            // is given, but reports false.
            if ((pOut != null)) {
                *pOut = 0;
            }
            ReturnValue = false;
        }
        return ReturnValue;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ConvertString(
        string str,
        char* pOut,
        int maxlen) {
        bool ReturnValue;
        if (((str != null) 
                    && (string.IsNullOrEmpty(str) == false))) {
            if (((pOut != null) 
                        && (str.Length < maxlen / 2))) {
                char* pCharUnicode;
                System.IntPtr temporaryCastVariable19 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(str);
                pCharUnicode = ((char*)(temporaryCastVariable19.ToPointer()));
                Module1.StringCbCopyW(pOut, ((ulong)(maxlen)), pCharUnicode);
                System.IntPtr temporaryCastVariable20 = new System.IntPtr(((void*)(pCharUnicode)));
                System.Runtime.InteropServices.Marshal.FreeHGlobal(temporaryCastVariable20);
                // This path reports true whatever code StringCbCopyW returned.
                ReturnValue = true;
            }
            else {
                ReturnValue = false;
            }
        }
        else {
            if ((pOut != null)) {
                *pOut = '\0';
            }
            ReturnValue = false;
        }
        return ReturnValue;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ConvertString2(
        string str,
        global::std.basic_string* _out) {
        bool ReturnValue;
        // Null or empty input returns false and leaves *_out untouched, so any earlier content
        // stays.
        if ((string.IsNullOrEmpty(str) == false)) {
            sbyte* pCharAnsi;
            System.IntPtr temporaryCastVariable21 = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(str);
            pCharAnsi = ((sbyte*)(temporaryCastVariable21.ToPointer()));
            Module1.AssignString(_out, pCharAnsi);
            System.IntPtr temporaryCastVariable22 = new System.IntPtr(((void*)(pCharAnsi)));
            // The temporary ANSI buffer is freed right after the assignment, so the native string
            // must already hold its own copy of the text.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(temporaryCastVariable22);
            ReturnValue = true;
        }
        else {
            ReturnValue = false;
        }
        return ReturnValue;
    }
}
