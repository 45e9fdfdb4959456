/*
 * Starts the main window first with the writer present and then with WRITER_ABSENT set. It checks
 * the title version, the status box, and the version and serial labels, which are filled in or
 * left empty.
 */
using System;
using Xunit;

namespace Writer.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_with_the_writer_plugged_in_shows_its_state()
        {
            using (Window w = new Window())
            {
                Assert.Empty(w.StartMessages);
                Assert.EndsWith("ver 3.39", w.Form.Text);
                Assert.Contains("is Connected.", w.Text("rtb_status"));
                Assert.Equal("3.39", w.Text("lb_pic_version"));
                Assert.Equal("1.00", w.Text("lb_pcb_version"));
                // The serial number shows as four uppercase hex digits.
                Assert.Matches("^[0-9A-F]{4}$", w.Text("lb_serial_no"));
            }
        }

        [Fact]
        public void Start_without_the_writer_shows_none_of_its_state()
        {
            // Set before the window is built, because its Load runs during construction. The
            // finally clears it even when an assertion fails.
            Environment.SetEnvironmentVariable("WRITER_ABSENT", "1");
            try
            {
                using (Window w = new Window())
                {
                    Assert.EndsWith("ver 3.39", w.Form.Text);
                    Assert.DoesNotContain("is Connected.", w.Text("rtb_status"));
                    Assert.Equal("", w.Text("lb_pic_version"));
                    Assert.Equal("", w.Text("lb_pcb_version"));
                    Assert.Equal("", w.Text("lb_serial_no"));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("WRITER_ABSENT", null);
            }
        }
    }
}
