using System;
using System.IO;
using System.Text;

namespace Writer.Tests
{
    /// <summary>
    /// Intel HEX text and the files the tests give the program.
    /// </summary>
    static class Hex
    {
        /// <summary>
        /// Data records of 16 bytes from address 0, then the end record.
        /// </summary>
        public static string IntelHex(byte[] data)
        {
            StringBuilder text = new StringBuilder();
            for (int at = 0; at < data.Length; at += 16)
            {
                int n = Math.Min(16, data.Length - at);
                int sum = n + (at >> 8) + (at & 0xff);
                text.Append(":" + n.ToString("X2") + at.ToString("X4") + "00");
                for (int i = 0; i < n; i++)
                {
                    text.Append(data[at + i].ToString("X2"));
                    sum += data[at + i];
                }
                text.Append(((-sum) & 0xff).ToString("X2") + "\r\n");
            }
            return text.Append(":00000001FF\r\n").ToString();
        }

        public static string File(string name, string text)
        {
            string path = Path.Combine(Path.GetTempPath(), "writer-tests", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// A chip image of length bytes whose content differs with seed, followed by the
        /// configuration word at byte conf.
        /// </summary>
        public static byte[] Image(int length, int seed, int conf = 0, int word = -1)
        {
            byte[] data = new byte[word < 0 ? length : conf + 2];
            for (int i = 0; i < data.Length; i++) data[i] = i < length ? (byte)(i * 7 + seed) : (byte)0xff;
            if (word >= 0)
            {
                data[conf] = (byte)(word & 0xff);
                data[conf + 1] = (byte)(word >> 8);
            }
            return data;
        }
    }
}
