internal static class StdString {
    
    [System.Runtime.InteropServices.DllImport("libstdc++.so.6", EntryPoint = "_ZNSt7__cxx1112basic_stringIcSt11char_traitsIcESaIcEEC1Ev")]
    public static extern unsafe void Construct(global::std.x* target);
    
    [System.Runtime.InteropServices.DllImport("libstdc++.so.6", EntryPoint = "_ZNKSt7__cxx1112basic_stringIcSt11char_traitsIcESaIcEE5c_strEv")]
    public static extern unsafe sbyte* CStr(global::std.x* target);
    
    [System.Runtime.InteropServices.DllImport("libstdc++.so.6", EntryPoint = "_ZNSt7__cxx1112basic_stringIcSt11char_traitsIcESaIcEED1Ev")]
    public static extern unsafe void Destroy(global::std.x* target);
}

public class Module1Tests {
    
    [Xunit.Fact]
    public unsafe void ConvertString2AssignsToAStdString() {
        global::std.x target;
        StdString.Construct(&target);
        try {
            Xunit.Assert.True(Module1.ConvertString2("Grüße, longer than fifteen", &target));
            Xunit.Assert.Equal("Grüße, longer than fifteen", new string(StdString.CStr(&target)));
            Xunit.Assert.False(Module1.ConvertString2("", &target));
            Xunit.Assert.Equal("Grüße, longer than fifteen", new string(StdString.CStr(&target)));
        }
        finally {
            StdString.Destroy(&target);
        }
    }
}
