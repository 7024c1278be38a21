/// <summary>
/// Checks Module1's conversions: success fills the target, text too long for it leaves the target
/// untouched, and null or empty text fails, clearing a buffer but keeping a std::string's old
/// value.
/// </summary>
public class Module1Tests {
    
    [Xunit.Fact]
    public unsafe void ConvertString2AssignsToAStdString() {
        global::std.basic_string target;
        StdString.Construct(&target);
        try {
            Xunit.Assert.True(Module1.ConvertString2("Grüße, longer than fifteen", &target));
            Xunit.Assert.Equal("Grüße, longer than fifteen", new string(StdString.CStr(&target)));
            Xunit.Assert.False(Module1.ConvertString2("", &target));
            Xunit.Assert.Equal("Grüße, longer than fifteen", new string(StdString.CStr(&target)));
        }
        finally {
            // Runs even if an assertion throws, so the native string is always freed.
            StdString.Destroy(&target);
        }
    }
    
    [Xunit.Fact]
    public unsafe void ConvertStringCopiesIntoAn8BitBuffer() {
        sbyte* buffer = stackalloc sbyte[16];
        Xunit.Assert.True(Module1.ConvertString("Grüße", buffer, 16));
        Xunit.Assert.Equal("Grüße", new string(buffer));
    }
    
    [Xunit.Fact]
    public unsafe void ConvertStringCopiesIntoAUtf16Buffer() {
        char* buffer = stackalloc char[8];
        // The size counts bytes: 8 chars give 16.
        Xunit.Assert.True(Module1.ConvertString("Grüße", buffer, 16));
        Xunit.Assert.Equal("Grüße", new string(buffer));
    }
    
    [Xunit.Fact]
    public unsafe void ConvertStringRefusesAnEmptyOrTooLongText() {
        sbyte* ansi = stackalloc sbyte[] { 65, 0, 0, 0 };
        char* wide = stackalloc char[] { 'A', '\0' };
        // Four bytes can't hold four chars plus a terminator, nor two UTF-16 chars plus one.
        Xunit.Assert.False(Module1.ConvertString("abcd", ansi, 4));
        Xunit.Assert.False(Module1.ConvertString("ab", wide, 4));
        Xunit.Assert.Equal("A", new string(ansi));
        Xunit.Assert.Equal("A", new string(wide));
        // Three chars, yet expected to fail, so ü must take more than one byte here.
        Xunit.Assert.False(Module1.ConvertString("Grü", ansi, 4));
        Xunit.Assert.False(Module1.ConvertString(null, ansi, 4));
        Xunit.Assert.False(Module1.ConvertString("", wide, 4));
        // The null and empty calls, unlike the too-long ones, clear the first element.
        Xunit.Assert.Equal(0, ansi[0]);
        Xunit.Assert.Equal('\0', wide[0]);
    }
}
