/*
 * Exercises the library types directly, without a Window. HexTextBox is built through Box, which
 * fixes endian, grouping and eight items per row; reflection into its private TextBox1 reads the
 * text shown and raises key events on it. The remaining tests cover T_USB, ic_type, Config,
 * Program_Option and the private char2int of Test_Com. HexTextBox input files are written under
 * the temp folder. The Config tests pass a family number and a word, then read the word back after
 * simulated double-clicks.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using T_HexTextBox;
using Xunit;

namespace Writer.Tests
{
    /// <summary>
    /// The rules of the library calls that the window rests on: HexTextBox, ic_type, Config,
    /// Program_Option and char2int.
    /// </summary>
    public class LibraryTests
    {
        /// <summary>
        /// These flags reach the non-public instance members used here: TextBox1, OnKeyDown,
        /// OnKeyPress and char2int.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        static HexTextBox Box(HexTextBox.Endian_Mode endian, HexTextBox.Data_type group)
        {
            HexTextBox box = new HexTextBox();
            box.Endian = endian;
            box.nNibble = group;
            box.nData_per_Row = 8;
            return box;
        }

        static RichTextBox Text(HexTextBox box)
        {
            return (RichTextBox)typeof(HexTextBox).GetField("TextBox1", Private).GetValue(box);
        }

        [Fact]
        public void HexTextBox_loads_intel_hex_with_gaps_and_extended_addresses()
        {
            HexTextBox box = Box(HexTextBox.Endian_Mode.Little, HexTextBox.Data_type.Word);
            // The 04 record sets the upper address to 0x0001, so the AABB record at 0x0000 lands
            // at 0x10000. The buffer ends one past it at 0x10002, and bytes that no record names,
            // such as 0, 1 and 6, are 0xFF.
            string path = Hex.File("lib.hex", ":0400020001020304F0\r\n:020000040001F9\r\n:02000000AABB99\r\n:00000001FF\r\n");
            box.LoadFile(path, true);
            byte[] data = box.GetBuffer();

            Assert.Equal(0x10002, data.Length);
            Assert.Equal(new byte[] { 0xFF, 0xFF, 1, 2, 3, 4, 0xFF }, new ArraySegment<byte>(data, 0, 7));
            Assert.Equal(new byte[] { 0xAA, 0xBB }, new ArraySegment<byte>(data, 0x10000, 2));
        }

        [Fact]
        public void HexTextBox_shows_and_gives_back_bytes_in_each_endian_and_group()
        {
            byte[] data = { 0x01, 0x02, 0x41, 0x42, 0x10, 0x7F, 0x00, 0xFF, 0x33 };
            string path = Path.Combine(Path.GetTempPath(), "writer-tests", "lib.bin");
            File.WriteAllBytes(path, data);

            HexTextBox little = Box(HexTextBox.Endian_Mode.Little, HexTextBox.Data_type.Word);
            little.LoadBin(data);
            Assert.StartsWith("00000000h: 0201 4241 7F10 FF00 0033", Text(little).Text);
            // Little-endian word groups show bytes 01 02 as 0201. The odd ninth byte 0x33 is shown
            // and given back with a 0x00 pad, making 10 bytes.
            Assert.Equal(new byte[] { 0x01, 0x02, 0x41, 0x42, 0x10, 0x7F, 0x00, 0xFF, 0x33, 0x00 }, little.GetBuffer());
            // The padding of the last group is not data.
            little.AppendBin(new byte[] { 0x44 });
            Assert.Equal(new byte[] { 0x01, 0x02, 0x41, 0x42, 0x10, 0x7F, 0x00, 0xFF, 0x33, 0x44 }, little.GetBuffer());

            HexTextBox big = Box(HexTextBox.Endian_Mode.Big, HexTextBox.Data_type.Word);
            big.LoadFile(path, false);
            // Big-endian groups keep byte order: 0102, and 3300 for the padded last group.
            Assert.StartsWith("00000000h: 0102 4142 107F 00FF 3300", Text(big).Text);

            HexTextBox bytes = Box(HexTextBox.Endian_Mode.Big, HexTextBox.Data_type.Byte);
            bytes.LoadFile(path, false);
            // In byte mode the character column shows bytes below 0x20 as spaces and passes 0x7F
            // and 0xFF through. The ninth byte starts the next row, and no pad byte is added.
            Assert.Equal("00000000h: 01 02 41 42 10 7F 00 FF ;   AB \u007f \u00ff", Text(bytes).Lines[0]);
            Assert.Equal(data, bytes.GetBuffer());

            bytes.AppendBin(new byte[] { 0x44, 0x55 });
            Assert.Equal(new byte[] { 0x01, 0x02, 0x41, 0x42, 0x10, 0x7F, 0x00, 0xFF, 0x33, 0x44, 0x55 }, bytes.GetBuffer());
            bytes.Clear();
            Assert.Empty(bytes.GetBuffer());

            // Blanks go; each two hex digits are one byte.
            bytes.LoadStringHex("0A 1b\r\n ff\t");
            Assert.Equal(new byte[] { 0x0A, 0x1B, 0xFF }, bytes.GetBuffer());
        }

        [Fact]
        public void HexTextBox_rows_run_on_across_the_read_chunks_of_a_file()
        {
            byte[] data = new byte[2050];
            for (int k = 0; k < data.Length; k++) data[k] = (byte)k;
            string path = Path.Combine(Path.GetTempPath(), "writer-rows.bin");
            File.WriteAllBytes(path, data);

            HexTextBox box = Box(HexTextBox.Endian_Mode.Big, HexTextBox.Data_type.Byte);
            box.nData_per_Row = 3;
            box.LoadFile(path, false);
            // With three bytes per row, row 682 starts at 682 * 3 = 2046 = 0x7FE and holds bytes
            // 2046 to 2048, crossing byte 2048. Row 683 holds only the last byte, 2049, padded
            // with spaces up to the character column.
            Assert.StartsWith("000007FEh: FE FF 00 ;", Text(box).Lines[682]);
            Assert.StartsWith("00000801h: 01       ;", Text(box).Lines[683]);
            Assert.Equal(data, box.GetBuffer());
        }

        [Fact]
        public void HexTextBox_overwrites_the_digit_or_character_under_the_caret()
        {
            HexTextBox box = Box(HexTextBox.Endian_Mode.Little, HexTextBox.Data_type.Word);
            box.LoadBin(new byte[] { 0x01, 0x04, 0x20, 0x20 });
            RichTextBox text = Text(box);

            // The address prefix "00000000h: " is 11 characters long, so offset 11 is the first
            // digit of the first group. Little-endian bytes 01 04 show as 0401; typing 7 there
            // gives 7401, which is bytes 01 74. Offset 16 is the first digit of the second group.
            Type(text, 11, Keys.D7, '7');          // first digit of "0401"
            Type(text, 16, Keys.G, 'g');           // not a hex digit: ignored
            Assert.Equal(new byte[] { 0x01, 0x74, 0x20, 0x20 }, box.GetBuffer());

            // Eight groups of four digits and a space take 40 characters even on this short row,
            // and "; " takes two more, so offset 53 starts the character column. Its third
            // character is byte 2, which becomes 0x41.
            Type(text, 11 + 5 * 8 + 2 + 2, Keys.A, 'A');   // third character of the char column
            Assert.Equal(new byte[] { 0x01, 0x74, 0x41, 0x20 }, box.GetBuffer());
            Assert.Contains(";  tA ", text.Text);

            // Delete would shorten the line: it is not let through.
            text.Select(11 + 5 * 8 + 2, 0);
            KeyEventArgs delete = new KeyEventArgs(Keys.Delete);
            typeof(RichTextBox).GetMethod("OnKeyDown", Private).Invoke(text, new object[] { delete });
            Assert.True(delete.SuppressKeyPress);
        }

        /// <summary>
        /// One key as the text box raises it: KeyDown, then KeyPress unless suppressed.
        /// </summary>
        static void Type(RichTextBox text, int at, Keys key, char c)
        {
            text.Select(at, 0);
            KeyEventArgs down = new KeyEventArgs(key);
            typeof(RichTextBox).GetMethod("OnKeyDown", Private).Invoke(text, new object[] { down });
            if (!down.SuppressKeyPress)
                typeof(RichTextBox).GetMethod("OnKeyPress", Private).Invoke(text, new object[] { new KeyPressEventArgs(c) });
        }

        [Fact]
        public void T_usb_closes_the_device_when_disposed()
        {
            T_USB.T_USB usb = new T_USB.T_USB(0x18B6, 0x1801, 0xFFF, 0xFFF);
            usb.Init();
            // Init has to connect for the test to go on, and Dispose alone then has to leave
            // IsConnected false.
            Assert.True(usb.IsConnected());
            usb.Dispose();
            Assert.False(usb.IsConnected());
        }

        [Fact]
        public void Ic_type_rows_follow_the_model_numbers()
        {
            foreach (ic_name model in Enum.GetValues(typeof(ic_name)))
            {
                // Each ic_name value, given by enum or by its number, yields a row named after it.
                Assert.Equal(model.ToString(), new ic_type(model).name);
                Assert.Equal(model.ToString(), new ic_type((int)model).name);
            }
            ic_type row = new ic_type(ic_name.MK9A120P);
            Assert.Equal(new[] { 6, 12288, 32767, 16 }, new[] { row.dev_id, row.size, row.conf_addr, row.CPT_bit });
            // A number with no model, here 99, falls back to the MK7A11P row.
            Assert.Equal("MK7A11P", new ic_type(99).name);
        }

        static Config Dialog(int type, int word, bool editable)
        {
            Config config = new Config();
            // The word is passed as a low and a high byte: 0xFFFE gives 0xFE and 0xFF.
            config.config_value_get(type, (byte)(word & 0xff), (byte)(word >> 8), editable);
            return config;
        }

        [Fact]
        public void Config_tree_and_edits_of_a_14_bit_family()
        {
            using (Config config = Dialog(3, 0xFFFE, true))
            {
                TreeView tree = Dialogs.Find<TreeView>(config, "treeView1");
                // Family 3 keeps only 14 bits, so 0xFFFE reads back as 0x3FFE.
                Assert.Equal(0x3FFE, config.config_value_give());
                Assert.Equal("FOSC = HS", tree.Nodes[0].Text);
                Assert.Equal("CPT = OFF", tree.Nodes[2].Text);

                Dialogs.DoubleClick(config, 0, 1);
                Dialogs.DoubleClick(config, 2, 0);
                // Starting from 0x3FFE, the second FOSC choice and the first CPT choice give
                // 0x3FF5: bit 0 is set and bits 1 and 3 are cleared.
                Assert.Equal(0x3FF5, config.config_value_give());
                Assert.Equal("FOSC = NS", tree.Nodes[0].Text);
                Assert.Equal("Config data = 3FF5H", Dialogs.Find<Label>(config, "label1").Text);
            }
        }

        [Fact]
        public void Config_tree_and_edits_of_a_16_bit_family()
        {
            using (Config config = Dialog(6, 0x1234, true))
            {
                TreeView tree = Dialogs.Find<TreeView>(config, "treeView1");
                // Family 6 keeps all 16 bits of the word.
                Assert.Equal(0x1234, config.config_value_give());
                Assert.Equal("FOSC = NO", tree.Nodes[1].Text);
                Assert.Equal("BIAS = 1/3 BIAS", tree.Nodes[7].Text);

                Dialogs.DoubleClick(config, 8, 1);
                Dialogs.DoubleClick(config, 6, 3);
                // The two choices together set bits 10 and 14, so 0x1234 becomes 0x5634.
                Assert.Equal(0x5634, config.config_value_give());
                Assert.Equal("LCD01 = Ext mode", tree.Nodes[8].Text);
            }
        }

        [Fact]
        public void Program_option_packs_the_boxes_and_sets_only_the_given_bits()
        {
            using (Program_Option options = new Program_Option())
            {
                Assert.Equal(0, options.transfer_checkbox_status());
                options.get_checkbox_status(0xFA);
                // Only the low four bits count here: 0xFA gives 0x0A.
                Assert.Equal(0x0A, options.transfer_checkbox_status());
                options.get_checkbox_status(0x05);
                // A second call only adds bits: 0x0A with 0x05 gives 0x0F, and boxes set before
                // stay set.
                Assert.Equal(0x0F, options.transfer_checkbox_status());
            }
        }

        [Fact]
        public void Char2int_reads_decimal_and_h_suffixed_hex()
        {
            using (Test_Com form = new Test_Com())
            {
                MethodInfo char2int = typeof(Test_Com).GetMethod("char2int", Private);
                Func<string, int> read = s => (int)char2int.Invoke(form, new object[] { s });
                Assert.Equal(26, read("26"));
                // A trailing h or H makes the text read as hex, so 1Ah is 26. Hex digits without
                // the suffix, or a trailing blank, give -1.
                Assert.Equal(26, read("1Ah"));
                Assert.Equal(0xFFFF, read("ffffH"));
                Assert.Equal(-1, read("1a"));
                Assert.Equal(-1, read("12 "));
                Assert.Equal(0, read(""));
            }
        }
    }
}
