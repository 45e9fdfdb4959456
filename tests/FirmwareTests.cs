using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Writer.Tests
{
    /// <summary>
    /// Writer firmware update from a .rom file, through the program's own file dialog.
    /// </summary>
    public class FirmwareTests
    {
        const string Key = "FIRMWARE_KEY_PLACEHOLDER";

        /// <summary>
        /// A firmware image of length bytes: 14-bit program words, configuration words from byte
        /// 0x4000 and EEPROM bytes from 0x4200.
        /// </summary>
        static byte[] Firmware(int length)
        {
            byte[] data = new byte[length];
            for (int i = 0; i < length; i += 2)
            {
                int word = (i / 2 * 37 + 5) & 0x3FFF;
                if (i >= 0x4000 && i < 0x4200) word = 0x3FFF - i / 2 % 16;
                if (i >= 0x4200) word = (i / 2) & 0xFF;
                data[i] = (byte)(word & 0xff);
                data[i + 1] = (byte)(word >> 8);
            }
            return data;
        }

        /// <summary>
        /// The .rom layout: header length and text, MD5 length and text, then the Intel HEX
        /// encrypted with Triple DES and written as Base64.
        /// </summary>
        static string Rom(byte[] firmware, bool goodMd5)
        {
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.Key = Encoding.ASCII.GetBytes(Key);
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.PKCS7;
            byte[] plain = Encoding.ASCII.GetBytes(Hex.IntelHex(firmware));
            string body = Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
            string md5 = BitConverter.ToString(new MD5CryptoServiceProvider().ComputeHash(Encoding.ASCII.GetBytes(goodMd5 ? body : body + "x")));
            string header = "Writer firmware test";
            return header.Length.ToString("X4") + header + md5.Length.ToString("X4") + md5 + body;
        }

        [Fact]
        public void Firmware_update_programs_the_writers_pic_from_a_rom_file()
        {
            using (Window w = new Window())
            {
                // Start Mode leaves the progress bar a range of its own (4 for MK7A11P).
                w.Choose("MK7A11P", 0);
                Assert.Empty(w.Click("btn_start_mode"));
                string good = Hex.File("good.rom", Rom(Firmware(0x4400), true));
                Assert.DoesNotContain("Error", Modal.While(() => w.Control<Button>("btnFirmwareUpdate").PerformClick(), f => Dialogs.OpenFile(f, good)));
                Assert.Contains("Firmware Updated Success.", w.Text("rtb_status"));
                Assert.Equal("Done.", w.Status);

                string badMd5 = Hex.File("md5.rom", Rom(Firmware(0x4400), false));
                string log = w.Text("rtb_status");
                ToolStripMenuItem menu = w.Field<ToolStripMenuItem>("updateToolStripMenuItem");
                Modal.While(() => menu.PerformClick(), f => Dialogs.OpenFile(f, badMd5));
                Assert.Equal(log, w.Text("rtb_status"));
                Assert.Equal("Done.", w.Status);

                string shortImage = Hex.File("short.rom", Rom(Firmware(0x4000), true));
                Assert.Contains("Error", Modal.While(() => menu.PerformClick(), f => Dialogs.OpenFile(f, shortImage)));
                Assert.EndsWith("Firmware Updated Error.\n", w.Text("rtb_status"));
            }
        }
    }
}
