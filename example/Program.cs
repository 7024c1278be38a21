/// <summary>
/// Passes each command-line argument to Module1's conversions into an 8-bit buffer, a UTF-16 buffer
/// and a native std::string, then prints each call's result and the text it produced.
/// </summary>
internal static class Program {
    
    private static void Main(string[] args) {
        foreach (string text in args) {
            Program.Convert(text);
        }
    }
    
    private static unsafe void Convert(string text) {
        sbyte* ansi = stackalloc sbyte[16];
        // Both buffers are 16 bytes, which is why both calls pass 16: the size counts bytes, not
        // chars.
        char* wide = stackalloc char[8];
        global::std.basic_string target;
        StdString.Construct(&target);
        // Arguments are evaluated left to right, so ConvertString fills the buffer before new
        // string reads it.
        System.Console.WriteLine("ConvertString(\"{0}\", sbyte*) = {1}: \"{2}\"", text, Module1.ConvertString(text, ansi, 16), new string(ansi));
        System.Console.WriteLine("ConvertString(\"{0}\", char*) = {1}: \"{2}\"", text, Module1.ConvertString(text, wide, 16), new string(wide));
        System.Console.WriteLine("ConvertString2(\"{0}\", std.basic_string*) = {1}: \"{2}\"", text, Module1.ConvertString2(text, &target), new string(StdString.CStr(&target)));
        StdString.Destroy(&target);
    }
}
