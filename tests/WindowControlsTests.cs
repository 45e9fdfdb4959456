/*
 * Exercises the main window's remaining controls: chip choice and buzzer level across restarts,
 * the test-mode write and read, the writer config dialog, About and Exit. Tests that span restarts
 * build one Window after another, so each later window sees what the earlier one left behind. The
 * chip test ends by choosing MK7A11P package 0 again.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Writer.Tests
{
    /// <summary>
    /// Chip choice, buzzer, test mode, writer config view, Exit and About.
    /// </summary>
    public class WindowControlsTests
    {
        [Fact]
        public void Chip_choice_is_shown_kept_and_selected_at_the_next_start()
        {
            using (Window w = new Window())
            {
                w.Choose("MK7A22P", 3);
                Assert.Equal("Device: MK7A22PS24C", w.Text("label1"));
                // The choice is saved at once to MyTest.txt as two lines, which are read back at
                // the next start.
                Assert.Equal(new[] { "8", "4" }, File.ReadAllLines("MyTest.txt"));
            }
            using (Window w = new Window())
            {
                Assert.Equal("MK7A22P", w.Control<ComboBox>("comboBox1").Text);
                Assert.Equal(3, w.Control<ListBox>("listBox1").SelectedIndex);
                // Puts the choice back to MK7A11P package 0, which the serial tests also choose,
                // before the window closes.
                w.Choose("MK7A11P", 0);
            }
        }

        [Fact]
        public void Buzzer_level_goes_to_the_writer_and_comes_back_at_the_next_connection()
        {
            using (Window w = new Window())
            {
                w.Control<RadioButton>("radioBuzz3").PerformClick();
            }
            using (Window w = new Window())
            {
                // Each new window shows the level the previous one set, so clicking OFF last
                // leaves the buzzer off.
                Assert.True(w.Control<RadioButton>("radioBuzz3").Checked);
                w.Control<RadioButton>("radioBuzOFF").PerformClick();
            }
            using (Window w = new Window())
            {
                Assert.True(w.Control<RadioButton>("radioBuzOFF").Checked);
            }
        }

        [Fact]
        public void Test_mode_writes_a_word_and_reads_it_back()
        {
            using (Window w = new Window())
            {
                // Each step must pass without a message.
                Assert.Empty(w.Click("btn_start_mode"));
                w.Control<TextBox>("txtBx_prog_addr").Text = "0123";
                w.Control<TextBox>("txtBx_prog_value").Text = "3A5C";
                Assert.Empty(w.Click("btn_testing_prog"));
                w.Control<TextBox>("txtBx_read_addr").Text = "0123";
                Assert.Empty(w.Click("btn_testing_Read"));
                Assert.Equal("3A5C", w.Text("txtBx_Read_value"));
                Assert.Equal("Read data Success", w.Status);

                // A character that is not a hex digit is refused, and nothing is written.
                w.Control<TextBox>("txtBx_prog_addr").Text = "01G3";
                // A G in the address gives one Read Prog Fail message, and so does a G in the
                // value.
                Assert.Equal(new[] { "Read Prog Fail" }, w.Click("btn_testing_prog"));
                w.Control<TextBox>("txtBx_prog_addr").Text = "0123";
                w.Control<TextBox>("txtBx_prog_value").Text = "12G4";
                Assert.Equal(new[] { "Read Prog Fail" }, w.Click("btn_testing_prog"));
                // Reading 0123 still gives 3A5C, so neither refused write changed the word.
                Assert.Empty(w.Click("btn_testing_Read"));
                Assert.Equal("3A5C", w.Text("txtBx_Read_value"));
                w.Control<TextBox>("txtBx_read_addr").Text = "01G3";
                Assert.Equal(new[] { "Read data Fail" }, w.Click("btn_testing_Read"));
                Assert.Empty(w.Click("btn_end_mode"));
            }
        }

        [Fact]
        public void Writer_config_view_shows_the_writers_word_and_changes_nothing()
        {
            using (Window w = new Window())
            {
                w.Choose("MK7A11P", 0);
                w.Call("load_hex_file", Hex.File("view.hex", Hex.IntelHex(Hex.Image(0x800, 20, 4096, 0x3FF5))));
                w.Click("btnUpdate");
                string label = null;
                bool cancel = true;
                // The answer runs on each tick while the config dialog is open. It records whether
                // Cancel is visible, double-clicks and confirms through Dialogs.DoubleClickAndOk,
                // then reads label1, which shows the word given to Hex.Image.
                Modal.While(() => w.Control<Button>("btnE5Config").PerformClick(), f =>
                {
                    cancel = Dialogs.Find<Button>(f, "btnCancel").Visible;
                    Dialogs.DoubleClickAndOk(f, 2, 1);
                    label = Dialogs.Find<Label>(f, "label1").Text;
                });
                Assert.False(cancel);
                Assert.Equal("Config data = 3FF5H", label);
                // e5_config still holds the same word afterwards, so viewing changed nothing.
                Assert.Equal(0x3FF5, w.Field<int>("e5_config"));
            }
        }

        [Fact]
        public void About_shows_the_title_and_Exit_closes_the_window()
        {
            // No using here: Exit disposes the form, and Dispose afterwards skips closing it
            // because IsDisposed is already true.
            Window w = new Window();
            // The About window's title must equal the main window's title.
            Assert.Equal(new[] { w.Form.Text }, Modal.While(() => w.Field<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick()));
            Assert.EndsWith("ver 3.39", w.Form.Text);
            w.Click("btnExit");
            Assert.True(w.Form.IsDisposed);
            w.Dispose();
        }
    }
}
