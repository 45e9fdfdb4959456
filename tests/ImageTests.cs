/*
 * Drives a Window through the MK7A11P image workflow. Open picks the chip, writes a 1000-byte
 * image plus a config word as Intel HEX to a temp file, loads it with load_hex_file and returns
 * the buffer the window should then hold. Checksum16 and ConfigWord turn that buffer and the
 * window's testrom field into the values the label and config assertions expect. Each test builds
 * and disposes its own Window and uses its own seed, so file names and contents differ between
 * tests.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Writer.Tests
{
    /// <summary>
    /// Open a chip image, edit its config word, update and verify the writer, blank-check mode.
    /// </summary>
    public class ImageTests
    {
        // MK7A11P: 0x800 bytes of program, the configuration word at word 2048 (byte 4096).
        const int Length = 0x800;
        const int Conf = 4096;

        /// <summary>
        /// Adds the first Length bytes as little-endian 16-bit words and keeps the low 16 bits, so
        /// the config word past Length is left out; bytes 0x01, 0x02 add 0x0201.
        /// </summary>
        static int Checksum16(byte[] image)
        {
            int sum = 0;
            for (int i = 0; i < Length; i += 2) sum += image[i] + image[i + 1] * 256;
            return sum & 0xffff;
        }

        /// <summary>
        /// Picks MK7A11P and opens an image of 1000 bytes, which the program pads to the chip's
        /// program area.
        /// </summary>
        static byte[] Open(Window w, int seed, int config)
        {
            w.Choose("MK7A11P", 0);
            // With a config word given, the array is Conf + 2 = 4098 bytes. Bytes below 1000
            // follow i * 7 + seed, bytes 1000 to 4095 are 0xFF, and the word sits low byte first
            // at 4096, so 0x3FF5 becomes F5 3F.
            byte[] data = Hex.Image(1000, seed, Conf, config);
            w.Call("load_hex_file", Hex.File("image" + seed + ".hex", Hex.IntelHex(data)));
            byte[] image = new byte[Length];
            // The expected buffer keeps the 1000 written bytes and fills the rest of the 0x800
            // with 0xFF, the same fill the file carries there.
            for (int i = 0; i < Length; i++) image[i] = i < 1000 ? data[i] : (byte)0xff;
            return image;
        }

        static int ConfigWord(Window w)
        {
            byte[] testrom = w.Field<byte[]>("testrom");
            // Bytes 64 and 65 of testrom, read as a little-endian word, give the config word the
            // window holds.
            return testrom[64] + testrom[65] * 256;
        }

        [Fact]
        public void Open_pads_the_image_and_takes_checksum_and_config_word_from_the_file()
        {
            using (Window w = new Window())
            {
                byte[] image = Open(w, 1, 0x3FF5);

                Assert.Equal(image, w.Field<T_HexTextBox.HexTextBox>("hexTextBox1").GetBuffer());
                Assert.Equal(Checksum16(image).ToString("X4") + " (Hex)", w.Text("label_w_checksum"));
                Assert.Equal(0x3FF5, ConfigWord(w));
                Assert.Equal("Filename: image1.hex", w.Text("label2"));
                Assert.True(w.Control<Button>("btnUpdate").Enabled);
            }
        }

        [Fact]
        public void Config_dialog_edit_changes_the_config_word()
        {
            using (Window w = new Window())
            {
                Open(w, 2, 0x3FFF);
                // CPT = ON clears bit 3 of the 14-bit word.
                Modal.While(() => w.Control<Button>("btnConfig").PerformClick(), f => Dialogs.DoubleClickAndOk(f, 2, 0));
                Assert.Equal(0x3FF7, ConfigWord(w));
            }
        }

        [Fact]
        public void Update_writes_the_image_and_the_writer_reports_it_back()
        {
            using (Window w = new Window())
            {
                byte[] image = Open(w, 3, 0x3FF5);
                Assert.Empty(w.Click("btnUpdate"));

                Assert.Equal("Update Success", w.Status);
                Assert.Contains("Verify Success", w.Text("rtb_status"));
                Assert.Equal("MK7A11PS8C / Die", w.Text("label_e5_device"));
                // The writer's checksum is compared with only the low 14 bits of the image
                // checksum.
                Assert.Equal((Checksum16(image) & 0x3FFF).ToString("X4") + " (Hex)", w.Text("label_e5_chksum"));
                Assert.Equal("3FF5 (Hex)", w.Text("label_e5_config"));
                // Bit 3 clear: protect on.
                Assert.True(w.Control<RadioButton>("radioOn").Checked);
                Assert.False(w.Control<RadioButton>("radioOff").Checked);
            }
        }

        [Fact]
        public void Verify_passes_after_update_and_fails_once_the_image_is_edited()
        {
            using (Window w = new Window())
            {
                byte[] image = Open(w, 4, 0x3FFF);
                w.Click("btnUpdate");
                Assert.Empty(w.Click("btnVerify"));
                Assert.Equal("Verify Success", w.Status);

                // Flipping bits of byte 0x123, inside the 1000 data bytes, and loading the buffer
                // back makes the window's image differ from what the writer received.
                image[0x123] ^= 0x55;
                w.Field<T_HexTextBox.HexTextBox>("hexTextBox1").LoadBin(image);
                Assert.Equal(new[] { "Verify Fail" }, w.Click("btnVerify"));
                Assert.Equal("Verify Fail", w.Status);
            }
        }

        [Fact]
        public void Blank_check_update_writes_no_image_and_a_normal_update_clears_it()
        {
            using (Window w = new Window())
            {
                Open(w, 5, 0x3FFF);
                w.Click("btnUpdate");
                w.Control<CheckBox>("chkBox_BlankCheck").Checked = true;
                w.Click("btnUpdate");
                Assert.Equal("Update Success", w.Status);
                // In blank-check mode the config label shows the mode in place of a word, yet
                // verify still passes.
                Assert.Equal("BlankCheck Mode", w.Text("label_e5_config"));
                Assert.Empty(w.Click("btnVerify"));
                Assert.Equal("Verify Success", w.Status);

                w.Control<CheckBox>("chkBox_BlankCheck").Checked = false;
                // With the box unchecked and a new image loaded, the next update again reports the
                // config word.
                Open(w, 6, 0x3FFF);
                w.Click("btnUpdate");
                Assert.Equal("3FFF (Hex)", w.Text("label_e5_config"));
            }
        }
    }
}
