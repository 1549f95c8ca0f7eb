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
    private static extern unsafe bool VirtualProtect(byte* lpAddress, int dwSize, uint flNewProtect, ref uint lpflOldProtect);

    public static string DecodeString(string text, int key)
    {
        // Decodes only when the caller is this same assembly; any other caller gets null.
        if (Assembly.GetExecutingAssembly().FullName == Assembly.GetCallingAssembly().FullName)
        {
            StringBuilder result = new StringBuilder();
            var i = 0;


            while (i < text.Length)
            {
                // The XOR yields an int, and the char cast keeps only the low 16 bits of key.
                result.Append((char)(text[i] ^ key));
                i = i + 1;
            }

            return result.ToString();
        }

        return default;
    }

    public static string XorWithKey(string text, string key)
    {
        int i = 0;
        var result = new StringBuilder();

        while (i < text.Length)
        {
            // The key repeats: a 5-character text with a 2-character key uses key indices
            // 0,1,0,1,0. An empty key throws on any non-empty text.
            result.Append((char)(text[i] ^ key[i % key.Length]));
            i = i + 1;
        }

        return result.ToString();
    }

    public static string XorWithKeyAlt(string text, string key)
    {
        int i = 0;
        var result = new StringBuilder();

        while (i < text.Length)
        {
            result.Append((char)(text[i] ^ key[i % key.Length]));
            i = i + 1;
        }

        return result.ToString();
    }
}
