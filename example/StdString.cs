// Makes, reads and frees a real std::string through libstdc++'s exports.
internal static class StdString {
    
    /// <summary>
    /// Must run once on the raw 32-byte storage before any other use.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("libstdc++.so.6", EntryPoint = "_ZNSt7__cxx1112basic_stringIcSt11char_traitsIcESaIcEEC1Ev")]
    public static extern unsafe void Construct(global::std.basic_string* target);
    
    /// <summary>
    /// The returned pointer is valid only until the string is changed or destroyed.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("libstdc++.so.6", EntryPoint = "_ZNKSt7__cxx1112basic_stringIcSt11char_traitsIcESaIcEE5c_strEv")]
    public static extern unsafe sbyte* CStr(global::std.basic_string* target);
    
    /// <summary>
    /// Frees any heap buffer; the storage must not be used afterwards.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("libstdc++.so.6", EntryPoint = "_ZNSt7__cxx1112basic_stringIcSt11char_traitsIcESaIcEED1Ev")]
    public static extern unsafe void Destroy(global::std.basic_string* target);
}
