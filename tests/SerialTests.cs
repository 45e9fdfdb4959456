/*
 * Drives the serial-number side of the main window on an MK7A11P image. A three-entry serial file
 * is loaded by ticking chkBxSerialNo, and then the range boxes, btnUpdate, BtnDevice_Program and
 * BtnDevice_Verify are used. Results are read from labels, the status strip and private fields.
 * The list that Modal.While returns shows whether a step raised a message.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Writer.Tests
{
    /// <summary>
    /// Serial numbers: load a serial file, set the range, update with serials, program and verify
    /// chips.
    /// </summary>
    public class SerialTests
    {
        // Two reference addresses, three entries.
        const string Serials = "0100h 0102h\r\n11h 22h\r\n33h 44h\r\n\r\n55h 66h\r\n";

        /// <summary>
        /// Returns the path Hex.File gives back; the first test expects txtBxSerialFile to show
        /// exactly this path.
        /// </summary>
        static string SerialFile()
        {
            return Hex.File("serial.txt", Serials);
        }

        /// <summary>
        /// Opens a MK7A11P image whose content differs with seed.
        /// </summary>
        static void Open(Window w, int seed)
        {
            w.Choose("MK7A11P", 0);
            w.Call("load_hex_file", Hex.File("serial" + seed + ".hex", Hex.IntelHex(Hex.Image(0x800, seed))));
        }

        static void TickSerial(Window w, string path)
        {
            // Ticking opens a file dialog, which Modal.While hands to Dialogs.OpenFile on each
            // timer tick until the dialog closes.
            Modal.While(() => w.Control<CheckBox>("chkBxSerialNo").Checked = true, f => Dialogs.OpenFile(f, path));
        }

        /// <summary>
        /// Types into a range box and moves the focus on to btnUpdate, which validates the box.
        /// </summary>
        static System.Collections.Generic.List<string> Type(Window w, string box, string text)
        {
            return Modal.While(() =>
            {
                // Focus goes to the box first so that moving it to btnUpdate counts as leaving the
                // box and runs its validation. DoEvents lets that validation and any MessageBox
                // happen inside Modal.While, so an accepted value returns an empty list and a
                // refused one a single message.
                w.Form.ActiveControl = w.Control<TextBox>(box);
                w.Control<TextBox>(box).Text = text;
                w.Form.ActiveControl = w.Control<Button>("btnUpdate");
                Application.DoEvents();
            });
        }

        [Fact]
        public void Ticking_loads_the_chosen_serial_file_and_cancelling_unticks()
        {
            using (Window w = new Window())
            {
                Open(w, 10);
                CheckBox serial = w.Control<CheckBox>("chkBxSerialNo");
                Modal.While(() => serial.Checked = true, Dialogs.Cancel);
                Assert.False(serial.Checked);
                Assert.Equal("", w.Text("txtBxSerialFile"));

                TickSerial(w, SerialFile());
                Assert.True(serial.Checked);
                Assert.Equal(SerialFile(), w.Text("txtBxSerialFile"));
                // Ticking takes the whole table, entries 1 to 3. The header line gives the
                // addresses and the blank line is skipped, so column 0 holds 11h, 33h, 55h and
                // column 1 holds 22h, 44h, 66h.
                Assert.Equal("1", w.Text("txtBx_start_rolling_buffer"));
                Assert.Equal("3", w.Text("txtBx_end_rolling_buffer"));
                Assert.Equal(new[] { 0x11, 0x33, 0x55 }, w.Field<int[][]>("rolling_buffer")[0]);
                Assert.Equal(new[] { 0x22, 0x44, 0x66 }, w.Field<int[][]>("rolling_buffer")[1]);
                Assert.Equal(0x102, w.Field<int>("rollingaddr2"));
            }
        }

        [Fact]
        public void Range_is_taken_when_valid_and_refused_when_reversed_or_past_the_table()
        {
            using (Window w = new Window())
            {
                Open(w, 11);
                TickSerial(w, SerialFile());

                Assert.Empty(Type(w, "txtBx_start_rolling_buffer", "2"));
                Assert.Equal(2, w.Field<int>("rolling_start"));
                Assert.Equal(3, w.Field<int>("rolling_stop"));

                // Stop 1 lies before start 2, so one message is shown and both boxes fall back to
                // 2 and 3.
                Assert.Single(Type(w, "txtBx_end_rolling_buffer", "1"));
                Assert.Equal("2", w.Text("txtBx_start_rolling_buffer"));
                Assert.Equal("3", w.Text("txtBx_end_rolling_buffer"));

                // Stop 4 is past the three entries and is refused the same way.
                Assert.Single(Type(w, "txtBx_end_rolling_buffer", "4"));
                Assert.Equal("3", w.Text("txtBx_end_rolling_buffer"));
                Assert.Equal(3, w.Field<int>("rolling_stop"));
            }
        }

        [Fact]
        public void Update_with_serials_shows_the_writers_serial_state()
        {
            using (Window w = new Window())
            {
                Open(w, 12);
                TickSerial(w, SerialFile());
                Type(w, "txtBx_start_rolling_buffer", "2");
                Assert.Empty(w.Click("btnUpdate"));

                Assert.Equal("Update Success", w.Status);
                // With range 2 to 3, the labels show 2 entries and a count of 1. Entry 2's 33h and
                // 44h are the current values, at the header addresses.
                Assert.Equal("2", w.Text("lbRolling_maxcnt"));
                Assert.Equal("1", w.Text("lbRolling_cnt"));
                Assert.Equal("33H", w.Text("lbRolling_value1"));
                Assert.Equal("44H", w.Text("lbRolling_value2"));
                Assert.Equal("100H", w.Text("lbRolling_addr1"));
                Assert.Equal("102H", w.Text("lbRolling_addr2"));
            }
        }

        [Fact]
        public void Device_program_moves_through_the_table_until_it_is_full()
        {
            using (Window w = new Window())
            {
                Open(w, 13);
                TickSerial(w, SerialFile());
                w.Click("btnUpdate");

                // With range 1 to 3, one program uses entry 1, so the counter shows 2 and the
                // value shows entry 2's 33h.
                Assert.Empty(w.Click("BtnDevice_Program"));
                Assert.Equal("Device Program Success", w.Status);
                Assert.Equal("2", w.Text("lbRolling_cnt"));
                Assert.Equal("33H", w.Text("lbRolling_value1"));
                w.Click("BtnDevice_Program");
                w.Click("BtnDevice_Program");
                // Three programs use every entry, so a fourth program fails with one message.
                Assert.Equal("FULL", w.Text("lbRolling_cnt"));
                Assert.Equal("N/A", w.Text("lbRolling_value1"));

                Assert.Equal(new[] { "Device Program Fail" }, w.Click("BtnDevice_Program"));
                Assert.Equal("Device Program Fail", w.Status);
            }
        }

        [Fact]
        public void Device_verify_fails_before_a_chip_is_programmed_and_passes_after()
        {
            using (Window w = new Window())
            {
                Open(w, 14);
                w.Click("btnUpdate");
                // No serial file is ticked here; verify fails until a chip has been programmed.
                Assert.Equal(new[] { "Device Verify Fail" }, w.Click("BtnDevice_Verify"));
                Assert.Equal("Device Verify Fail", w.Status);

                w.Click("BtnDevice_Program");
                Assert.Empty(w.Click("BtnDevice_Verify"));
                Assert.Equal("Device Verify Success", w.Status);
            }
        }
    }
}
