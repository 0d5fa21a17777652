using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace FourAxleTest
{
    public static class Function
    {
        /// <summary>
        /// hex文本转字节: "F3 F4 01" gives F3 F4 01. What is not a hex digit only separates; each run of
        /// digits is read two at a time, an odd last digit alone ("F3 1" gives F3 01). With newline
        /// true, 0D 0A follows.
        /// </summary>
        public static byte[] convertToByte(string text, bool newline)
        {
            List<byte> bytes = new List<byte>();
            foreach (Match run in Regex.Matches(text, "[0-9A-Fa-f]+"))
            {
                for (int i = 0; i < run.Value.Length; i += 2)
                    bytes.Add(byte.Parse(run.Value.Substring(i, Math.Min(2, run.Value.Length - i)), NumberStyles.HexNumber));
            }
            if (newline)
            {
                bytes.Add(0x0D);
                bytes.Add(0x0A);
            }
            return bytes.ToArray();
        }
    }
}
