namespace std {
    
    // The managed view of the native C++ std::string (libstdc++, 64-bit): opaque, of its native size.
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
    internal struct basic_string {
    }
}
