/*
 * Turns encoded text back into readable strings by XORing each character, either with one fixed
 * number or with a repeating key string. The helpers are static and share no state, so they can be
 * called in any order.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

internal class Module1
{
    [DllImport("kernel32.dll", EntryPoint = "VirtualProtect")]
    private static extern unsafe bool VirtualProtect(byte* p0, int p1, uint p2, ref uint p3);

    public static string DecodeString(string e, int n)
    {
        // Decodes only when the caller is this same assembly; any other caller gets null.
        if (Assembly.GetExecutingAssembly().FullName == Assembly.GetCallingAssembly().FullName)
        {
            StringBuilder s = new StringBuilder();
            string x = e;
            var @as = 0;


            while (@as < x.Length)
            {
                char by = x[@as];
                // The XOR yields an int, and the char cast keeps only the low 16 bits of n.
                s.Append((char)(by ^ n));
                @as = @as + 1;
            }

            return s.ToString();
        }

        return default;
    }

    public static string XorWithKey(string text, string key)
    {
        int n = 0;
        char @as = default;
        var e = new StringBuilder();

        while (n < text.Length)
        {
            // The key repeats: a 5-character text with a 2-character key uses key indices
            // 0,1,0,1,0. An empty key throws on any non-empty text.
            int s = n % key.Length;
            var x = key[s];
            @as = (char)(text[n] ^ x);
            e.Append(@as);
            n = n + 1;
        }

        return e.ToString();
    }

    public static string XorWithKeyAlt(string text, string key)
    {
        int n = 0;
        char @as = default;
        var e = new StringBuilder();

        while (n < text.Length)
        {
            int s = n % key.Length;
            var x = key[s];
            @as = (char)(text[n] ^ x);
            e.Append(@as);
            n = n + 1;
        }

        return e.ToString();
    }
}
