using System;
using System.Text;

namespace CYLATRO.Shared.Obfuscation
{
    public static class Obfuscator
    {
        /// <summary>
        /// Gives back the text of an obfuscated setting, which is kept as the Base64 of its UTF-8 bytes.
        /// </summary>
        public static string Deobfuscate(string obfuscatedValue)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(obfuscatedValue));
        }
    }
}
