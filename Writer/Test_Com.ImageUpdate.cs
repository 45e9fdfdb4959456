/*
 * Loads a .hex image and drives a device writer with 8-byte command frames sent through
 * CommandwithAck, handing two response bytes to ProcessAck after each frame. load_hex_file pads or
 * cuts the file to the chip's image size and keeps it in hexTextBox1. It also computes checksum16
 * and checksum8 and takes the configuration word into testrom[64] and testrom[65], so a file
 * should be loaded before btnUpdate_Click sends those values. btnUpdate_Click writes type bytes,
 * image, test block, config word, a timestamp and optional serial tables, then calls
 * btnVerify_Click, which reads the same areas back through verify_flash.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using T_USB;
using T_HexTextBox;

namespace Writer
{
    public partial class Test_Com : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only files with the .hex extension are offered. A cancelled dialog leaves the current
        /// image, checksums and config word as they were.
        /// </summary>
        private void btnOpenfile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "hex file (*.hex)|*.hex";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                load_hex_file(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Loads an Intel HEX file as the chip image: the program area of the chosen chip, cut or
        /// padded with 0xFF to getwritertypelength bytes, and the configuration word when the file
        /// holds one. checksum16 sums the image's little-endian words, checksum8 its bytes.
        /// </summary>
        private void load_hex_file(string path)
        {
            // GetBuffer is read right after LoadFile, so filebuffer holds the bytes taken from
            // this file, and its length may be shorter or longer than the image built below.
            hexTextBox1.LoadFile(path, true);
            byte[] filebuffer = hexTextBox1.GetBuffer();
            // The image size comes from writer_type, not from the file, so a longer file is cut
            // off at this length and a shorter one is padded in the loop below.
            byte[] image = new byte[getwritertypelength(writer_type)];
            ic_type ic = new ic_type(ic_model);

            // The configuration word is at word address conf_addr, past the program area.
            if (filebuffer.Length >= ic.conf_addr * 2 + 2)
            {
                // conf_addr is a word address, so its two bytes sit at byte offsets conf_addr*2
                // and conf_addr*2+1, low byte first. For conf_addr 0x1000 that is offsets 0x2000
                // and 0x2001, which needs a buffer of at least 0x2002 bytes. When the file is
                // shorter, testrom[64] and testrom[65] keep whatever value they held before.
                testrom[64] = filebuffer[ic.conf_addr * 2];
                testrom[65] = filebuffer[ic.conf_addr * 2 + 1];
            }
            // Both sums restart here, so each load replaces the totals left by the previous file.
            // btnUpdate_Click sends these values in the first frame of its non-blank branch.
            checksum16 = 0;
            checksum8 = 0;
            for (int i = 0; i < image.Length; i++)
            {
                // Bytes past the end of the file read as 0xFF, and those padding bytes are counted
                // in both sums as well.
                image[i] = (i < filebuffer.Length) ? filebuffer[i] : (byte)0xff;
                // checksum8 wraps at 256: bytes 0xF0 and 0x20 give 0x110 % 256 = 0x10.
                checksum8 = (checksum8 + image[i]) % 256;
                // Even offsets add as low bytes and odd offsets as high bytes, so the bytes 0x34,
                // 0x12 add the word 0x1234. The total wraps at 0x10000.
                checksum16 = (checksum16 + ((i % 2 == 0) ? image[i] : image[i] * 256)) % 0x10000;
            }
            // btnUpdate_Click and btnVerify_Click take their data from hexTextBox1.GetBuffer
            // rather than from the file or a field of this class, so the padded image is stored in
            // the text box.
            hexTextBox1.LoadBin(image);

            // Only the 16-bit sum is shown, as at least four hex digits; for example, 0x0ABC shows
            // as 0ABC (Hex).
            label_w_checksum.Text = checksum16.ToString("X4") + " (Hex)";
            label2.Text = "Filename: " + System.IO.Path.GetFileName(path);
            txBxOpenfile.Text = path;
            // Sets bit 0 of writer_status without touching its other bits, and only then calls
            // EnableButton.
            writer_status |= 1;
            EnableButton();
        }

        /// <summary>
        /// Runs the whole programming sequence inside one try block, so the first exception from
        /// any step skips every later step. Steps run in a fixed order: reset and identify; then
        /// either image, test block and config word, or, with blank check ticked, only the type
        /// bytes; then the timestamp, the optional serial tables, the output reset and a verify.
        /// Nothing is sent unless usbconnection is set.
        /// </summary>
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            // Each CommandwithAck call replaces readbuffer. Its second argument is the size of the
            // response this code then indexes, and the pair handed to ProcessAck sits at positions
            // that match that size.
            byte[] readbuffer = new byte[8];
            // filebuffer is the image left in hexTextBox1 by load_hex_file. Its length sets how
            // many 4-byte write frames follow and the progress maximum.
            byte[] filebuffer = hexTextBox1.GetBuffer();

            int address = intial_flash_address;

            // One 8-byte frame is reused for every command, and each step rewrites all eight
            // bytes, so no value carries over from the frame before.
            byte[] buffer = new byte[8];

            if (usbconnection)
            {
                Button_start();
                ProgressStatus1.Text = "Updating...";
                // The maximum budgets one step per 4-byte frame of the image, plus the 16 frames
                // of the test block and a few single steps. The serial section and the verify
                // later change the bar's range themselves, and the end of the sequence forces the
                // bar full.
                ProgressBar1.Maximum = filebuffer.Length / 4 + 16 + 3;

                try
                {
                    // Reset_PIC runs before the first frame here and again at the start of
                    // btnVerify_Click, which this handler calls at the end.
                    Reset_PIC();
                    // Get MCU ID
                    buffer[0] = 0x28;	// Command
                    // This 0x28 frame carries one value in byte 1 and zeros elsewhere. The same
                    // command is sent again in the serial section with 0x06 to 0x0E in byte 1.
                    buffer[1] = 0x01;
                    buffer[2] = 0;
                    buffer[3] = 0;
                    buffer[4] = 0;
                    buffer[5] = 0;
                    buffer[6] = 0;
                    buffer[7] = 0;
                    // For these 4-byte responses, the bytes passed to ProcessAck are readbuffer[1]
                    // and then readbuffer[0].
                    readbuffer = CommandwithAck(buffer, 4, "");
                    Application.DoEvents();
                    // Application.DoEvents after each frame lets the form repaint and handle
                    // pending messages while this handler runs on the UI thread.
                    ProgressBar1.PerformStep();
                    
                    ProcessAck(readbuffer[1], readbuffer[0]);
                    // When blank check is ticked, the image, test block and config word are not
                    // written at all; the else branch only stores the type bytes.
                    if (!chkBox_BlankCheck.Checked)
                    {
                        // Flash Erase
                        address = 0x1a100;
                        buffer[0] = 0x43;	// Command
                        // Splits a 24-bit target address into three bytes, high to low.
                        buffer[1] = System.Convert.ToByte((address / 65536) % 256);
                        buffer[2] = System.Convert.ToByte((address / 256) % 256);
                        buffer[3] = System.Convert.ToByte(address % 256);
                        // Bytes 4 to 6 carry checksum16 low byte first, then checksum8, and byte 7
                        // carries writer_type. Counting the four payload bytes as 0x1a100 to
                        // 0x1a103, writer_type falls at 0x1a103, the address btnVerify_Click reads
                        // it back from.
                        buffer[4] = System.Convert.ToByte(checksum16 % 256);
                        buffer[5] = System.Convert.ToByte((checksum16 / 256) % 256);
                        buffer[6] = System.Convert.ToByte(checksum8 % 256);
                        // Only the low byte of writer_type is sent, so a type of 0x105 would go
                        // out as 0x05. The verify compares the same low byte.
                        buffer[7] = System.Convert.ToByte(writer_type % 256);
                        readbuffer = CommandwithAck(buffer, 4, "");
                        Application.DoEvents();

                        //flash protect word
                        ProcessAck(readbuffer[1], readbuffer[0]);
                        // 0x1a104 follows the four bytes of the previous frame. This 0x42 frame
                        // carries just two payload bytes, writer_type_pin and then the high byte
                        // of writer_type + writer_type_pin, so the pin lands right after the type.
                        address += 4;
                        buffer[0] = 0x42;	// Command
                        buffer[1] = System.Convert.ToByte((address / 65536) % 256);
                        buffer[2] = System.Convert.ToByte((address / 256) % 256);
                        buffer[3] = System.Convert.ToByte(address % 256);
                        buffer[4] = System.Convert.ToByte(writer_type_pin % 256);
                        // For writer_type 0x10 and writer_type_pin 0x1F0, the sum 0x200 puts 0x02
                        // here, while byte 4 gets 0xF0.
                        buffer[5] = System.Convert.ToByte(((writer_type + writer_type_pin) / 256) % 256);
                        buffer[6] = 0;
                        buffer[7] = 0;
                        readbuffer = CommandwithAck(buffer, 4, "");
                        Application.DoEvents();

                        ProcessAck(readbuffer[1], readbuffer[0]);

                        // A single progress step covers both frames above.
                        ProgressBar1.PerformStep();
                        // Flash Write
                        address = intial_flash_address;
                        // Each 0x29 frame carries only the low 16 bits of the address, in bytes 1
                        // and 2, and four image bytes in bytes 3 to 6. The loop reads filebuffer[i
                        // + 3], so the image length must be a multiple of 4; otherwise the last
                        // pass indexes past the end and the update falls into the catch.
                        for (int i = 0; i < filebuffer.Length; i += 4)
                        {
                            buffer[0] = 0x29;	// Command
                            buffer[1] = System.Convert.ToByte((address / 256) % 256);
                            buffer[2] = System.Convert.ToByte(address % 256);
                            buffer[3] = filebuffer[i];
                            buffer[4] = filebuffer[i + 1];
                            buffer[5] = filebuffer[i + 2];
                            buffer[6] = filebuffer[i + 3];
                            buffer[7] = 0;
                            // address advances by the four bytes just packed, so frame n targets
                            // intial_flash_address + 4n.
                            address += 4;
                            readbuffer = CommandwithAck(buffer, 4, "");
                            Application.DoEvents();
                            ProgressBar1.PerformStep();
                            ProcessAck(readbuffer[1], readbuffer[0]);
                        }
                        // testrom[0] to testrom[63] go out in 16 frames starting at 0x1a000.
                        // Because 0x29 frames send only the low 16 bits of the address, this start
                        // goes out as 0xA0 0x00.
                        address = 0x1a000;
                        for (int i = 0; i < 64; i += 4)
                        {
                            buffer[0] = 0x29;	// Command
                            buffer[1] = System.Convert.ToByte((address / 256) % 256);
                            buffer[2] = System.Convert.ToByte(address % 256);
                            buffer[3] = testrom[i];
                            buffer[4] = testrom[i + 1];
                            buffer[5] = testrom[i + 2];
                            buffer[6] = testrom[i + 3];
                            buffer[7] = 0;
                            address += 4;
                            readbuffer = CommandwithAck(buffer, 4, "");
                            Application.DoEvents();
                            ProgressBar1.PerformStep();
                            ProcessAck(readbuffer[1], readbuffer[0]);
                        }
                        // flash protect word
                        address = 0x1a040;
                        // 0x1a040 is 64 bytes past 0x1a000, directly after the test block.
                        // testrom[64] and testrom[65] hold the configuration word from
                        // load_hex_file or btnConfig_Click, low byte first.
                        buffer[0] = 0x42;	// Command
                        buffer[1] = System.Convert.ToByte((address / 65536) % 256);
                        buffer[2] = System.Convert.ToByte((address / 256) % 256);
                        buffer[3] = System.Convert.ToByte(address % 256);
                        buffer[4] = testrom[64];
                        buffer[5] = testrom[65];
                        buffer[6] = 0;
                        buffer[7] = 0;
                        readbuffer = CommandwithAck(buffer, 4, "");
                        Application.DoEvents();
                        ProcessAck(readbuffer[1], readbuffer[0]);
                        ProgressBar1.PerformStep();
                    }
                    else
                    {
                        // With blank check ticked, a single 0x43 frame at 0x1a102 stores 0xFF,
                        // writer_type, writer_type_pin and the high byte of their sum. writer_type
                        // again lands at 0x1a103 and the pin at 0x1a104, matching what
                        // btnVerify_Click reads.
                        address = 0x1a102;
                        buffer[0] = 0x43;	// Command
                        buffer[1] = System.Convert.ToByte((address / 65536) % 256);
                        buffer[2] = System.Convert.ToByte((address / 256) % 256);
                        buffer[3] = System.Convert.ToByte(address % 256);
                        buffer[4] = 255;
                        buffer[5] = System.Convert.ToByte(writer_type % 256);
                        buffer[6] = System.Convert.ToByte(writer_type_pin % 256);
                        buffer[7] = System.Convert.ToByte(((writer_type + writer_type_pin) / 256) % 256);
                        readbuffer = CommandwithAck(buffer, 4, "");
                        Application.DoEvents();
                        ProcessAck(readbuffer[1], readbuffer[0]);

                        // This 0x42 frame writes 0 and 0xFF at 0x1a111. No checksum, image or
                        // config word is sent in this branch.
                        address = 0x1a111;
                        buffer[0] = 0x42;	// Command
                        buffer[1] = System.Convert.ToByte((address / 65536) % 256);
                        buffer[2] = System.Convert.ToByte((address / 256) % 256);
                        buffer[3] = System.Convert.ToByte(address % 256);
                        buffer[4] = 0;
                        buffer[5] = 255;
                        buffer[6] = 0;
                        buffer[7] = 0;
                        readbuffer = CommandwithAck(buffer, 4, "");
                        Application.DoEvents();
                        ProcessAck(readbuffer[1], readbuffer[0]);
                        // Blank check takes one progress step here against the larger maximum set
                        // above; the end of the sequence sets the bar full in either case.
                        ProgressBar1.PerformStep();
                    }

                    //	date & time by PC 
                    DateTime t2 = DateTime.Now;
                    int iYear = t2.Year;
                    int iMonth = t2.Month;
                    int iDay = t2.Day;
                    int iHour = t2.Hour;
                    int iMinute = t2.Minute;
                    int iSecond = t2.Second;
                    int iMSecond = t2.Millisecond;
                    // iDate packs 16 bits: bits 15 to 9 hold the low 7 bits of the year, bits 8 to
                    // 5 the month and bits 4 to 0 the day. Its largest value, (127 << 9) + (15 <<
                    // 5) + 31, is 0xFFFF, so it always fits the two bytes sent.
                    int iDate = ((iYear & 0x7f) << 9) + ((iMonth & 0x0f) << 5) + (iDay & 0x1f);
                    // iTime puts the hour in the high byte and the minute in the low byte; 9:30
                    // gives 0x091E.
                    int iTime = ((iHour & 0xff) << 8) + (iMinute & 0xff);
                    // Only the low 8 bits of the millisecond survive the mask, so 300 ms is sent
                    // as 44 (0x2C), with the second in the high byte.
                    int iTimeS = ((iSecond & 0xff) << 8) + (iMSecond & 0xff);

                    // The date and time go to 0x1A106 as iDate and then iTime, each low byte
                    // first. The 0x42 frame below puts iTimeS at 0x1A10A, right after those four
                    // bytes.
                    buffer[0] = 0x43;	// Command
                    buffer[1] = 0x01;
                    buffer[2] = 0xA1;
                    buffer[3] = 0x06;
                    buffer[4] = System.Convert.ToByte(iDate % 256);
                    buffer[5] = System.Convert.ToByte((iDate/256) % 256);
                    buffer[6] = System.Convert.ToByte(iTime % 256);
                    buffer[7] = System.Convert.ToByte((iTime/256) % 256);
                    readbuffer = CommandwithAck(buffer, 4, "");
                    Application.DoEvents();
                    ProcessAck(readbuffer[1], readbuffer[0]);
                    buffer[0] = 0x42;	// Command
                    buffer[1] = 0x01;
                    buffer[2] = 0xA1;
                    buffer[3] = 0x0A;
                    buffer[4] = System.Convert.ToByte(iTimeS % 256);
                    buffer[5] = System.Convert.ToByte((iTimeS / 256) % 256);
                    buffer[6] = 0;
                    buffer[7] = 0;
                    readbuffer = CommandwithAck(buffer, 4, "");
                    Application.DoEvents();
                    ProcessAck(readbuffer[1], readbuffer[0]);

                    // The serial tables are written only when chkBxSerialNo is ticked and
                    // chkBox_BlankCheck is not; otherwise the flow goes straight to the 0x24
                    // frame.
                    if (( chkBxSerialNo.Checked) && (!chkBox_BlankCheck.Checked))
                    {
                        
                        // The bar switches to a 0 to 100 scale here, replacing the step-based
                        // maximum set earlier.
                        ProgressBar1.Minimum = 0;
                        ProgressBar1.Maximum = 100;
                        ProgressBar1.Value = 0;
                        ProgressStatus1.Text = "Serial Updating";
                        

                        // Write dataflash buffer from mcu
                        buffer[0] = 0x43;	// Command
                        buffer[1] = 0x01;
                        buffer[2] = 0xA2;
                        buffer[3] = 0x00;
                        buffer[4] = 0x00;
                        // The header at 0x1A200 is 0x00, the low byte of rollingword, 0x06 and
                        // 0x00. The read-back below expects exactly these four bytes.
                        buffer[5] = System.Convert.ToByte(rollingword % 256);
                        buffer[6] = 0x06;
                        buffer[7] = 0x00;
                        readbuffer = CommandwithAck(buffer, 4, "");
                        Application.DoEvents();
                        ProcessAck(readbuffer[1], readbuffer[0]);
                        buffer[0] = 0x43;	// Command
                        buffer[1] = 0x01;
                        buffer[2] = 0xA2;
                        buffer[3] = 0x04;
                        // The serial count is rolling_stop - rolling_start + 1, inclusive of both
                        // ends, sent high byte first across four bytes. For example, start 1 and
                        // stop 300 gives 300, sent as 0x00 0x00 0x01 0x2C.
                        buffer[4] = System.Convert.ToByte(((rolling_stop - rolling_start + 1) / 16777216) % 256);
                        // If rolling_stop is below rolling_start - 1, the count is negative and
                        // the modulo keeps it negative. Convert.ToByte then throws
                        // OverflowException, which ends the update in the catch.
                        buffer[5] = System.Convert.ToByte(((rolling_stop - rolling_start + 1) / 65536) % 256);
                        buffer[6] = System.Convert.ToByte(((rolling_stop - rolling_start + 1) / 256) % 256);
                        buffer[7] = System.Convert.ToByte(((rolling_stop - rolling_start + 1) % 256));
                        readbuffer = CommandwithAck(buffer, 4, "");
                        Application.DoEvents();
                        ProcessAck(readbuffer[1], readbuffer[0]);
                        //set writing reference memory 64+(1K)+(1K)+(A)+(A).. max (A) = 16
                        buffer[0] = 0x41;	// Command
                        buffer[1] = 0x01;
                        buffer[2] = 0xA2;
                        buffer[3] = 0x00;
                        buffer[4] = 0x08;
                        buffer[5] = 0;
                        buffer[6] = 0;
                        buffer[7] = 0;
                        // This 0x41 frame reads 8 bytes back from 0x1A200. The data sits at
                        // positions 0 to 7, and the pair for ProcessAck sits at 8 and 9.
                        readbuffer = CommandwithAck(buffer, 11, "");
                        Application.DoEvents();
                        ProcessAck(readbuffer[9], readbuffer[8]);
                        // Any byte that differs from the header or the big-endian count written
                        // above throws ApplicationException. The steps below therefore run only
                        // when all eight bytes read back as written.
                        if ((readbuffer[0] != 0) || (readbuffer[1] != rollingword) || (readbuffer[2] != 0x06) || (readbuffer[3] != 0x00))
                            throw new System.ApplicationException();
                        if ((readbuffer[4] != System.Convert.ToByte(((rolling_stop - rolling_start + 1) / 16777216) % 256)) ||(readbuffer[5] != System.Convert.ToByte(((rolling_stop - rolling_start + 1) / 65536) % 256)) || (readbuffer[6] != System.Convert.ToByte(((rolling_stop - rolling_start + 1) / 256) % 256)) || (readbuffer[7] != System.Convert.ToByte(((rolling_stop - rolling_start + 1) % 256))))
                            throw new System.ApplicationException();

                        //set reference memory address 
                        buffer[0] = 0x43;	// Command
                        buffer[1] = 0x01;
                        buffer[2] = 0xA3;
                        buffer[3] = 0x00;
                        // rollingaddr1 to rollingaddr4 go to 0x1A300 to 0x1A307 as 16-bit values,
                        // high byte first, two per frame; for example, 0x012C is sent as 0x01
                        // 0x2C.
                        buffer[4] = System.Convert.ToByte((rollingaddr1/256) % 256);
                        buffer[5] = System.Convert.ToByte(rollingaddr1 % 256);
                        buffer[6] = System.Convert.ToByte((rollingaddr2 / 256) % 256);
                        buffer[7] = System.Convert.ToByte(rollingaddr2 % 256);
                        readbuffer = CommandwithAck(buffer, 4, "");
                        Application.DoEvents();
                        ProcessAck(readbuffer[1], readbuffer[0]);
                        buffer[0] = 0x43;	// Command
                        buffer[1] = 0x01;
                        buffer[2] = 0xA3;
                        buffer[3] = 0x04;
                        buffer[4] = System.Convert.ToByte((rollingaddr3 / 256) % 256);
                        buffer[5] = System.Convert.ToByte(rollingaddr3 % 256);
                        buffer[6] = System.Convert.ToByte((rollingaddr4 / 256) % 256);
                        buffer[7] = System.Convert.ToByte(rollingaddr4 % 256);
                        readbuffer = CommandwithAck(buffer, 4, "");
                        Application.DoEvents();
                        ProcessAck(readbuffer[1], readbuffer[0]);

                        buffer[0] = 0x43;	// Command
                        buffer[1] = 0x01;
                        buffer[2] = 0xA3;
                        buffer[3] = 0x08;
                        // The next eight bytes, at 0x1A308 to 0x1A30F, are fixed: 08 00 0A 00 and
                        // 0C 00 0E 00.
                        buffer[4] = 0x08;
                        buffer[5] = 0x00;
                        buffer[6] = 0x0A;
                        buffer[7] = 0x00;
                        readbuffer = CommandwithAck(buffer, 4, "");
                        Application.DoEvents();
                        ProcessAck(readbuffer[1], readbuffer[0]); 
                        buffer[0] = 0x43;	// Command
                        buffer[1] = 0x01;
                        buffer[2] = 0xA3;
                        buffer[3] = 0x0C;
                        buffer[4] = 0x0C;
                        buffer[5] = 0x00;
                        buffer[6] = 0x0E;
                        buffer[7] = 0x00;
                        readbuffer = CommandwithAck(buffer, 4, "");
                        Application.DoEvents();
                        ProcessAck(readbuffer[1], readbuffer[0]); 

                        // verify status
                        buffer[0] = 0x41;	// Command
                        buffer[1] = 0x01;
                        buffer[2] = 0xA3;
                        buffer[3] = 0x00;
                        buffer[4] = 0x10;
                        buffer[5] = 0x00;
                        buffer[6] = 0x00;
                        buffer[7] = 0x00;
                        // Reads back all 16 bytes from 0x1A300, with the ProcessAck pair following
                        // at 16 and 17. Each group of four is compared with what was just written,
                        // and any difference throws.
                        readbuffer = CommandwithAck(buffer, 20, "");
                        Application.DoEvents();
                        ProcessAck(readbuffer[17], readbuffer[16]);
                        if ((readbuffer[0] != System.Convert.ToByte((rollingaddr1 / 256) % 256)) ||(readbuffer[1] != System.Convert.ToByte(rollingaddr1 % 256)) ||(readbuffer[2] != System.Convert.ToByte((rollingaddr2 / 256) % 256)) || (readbuffer[3] != System.Convert.ToByte(rollingaddr2 % 256)))
							throw new System.ApplicationException();
						if ((readbuffer[4] != System.Convert.ToByte((rollingaddr3 / 256) % 256)) || (readbuffer[5] != System.Convert.ToByte(rollingaddr3 % 256)) || (readbuffer[6] != System.Convert.ToByte((rollingaddr4 / 256) % 256)) || (readbuffer[7] != System.Convert.ToByte(rollingaddr4 % 256)))
							throw new System.ApplicationException();
						if ((readbuffer[8] != 0x08) || (readbuffer[9] != 0x00) || (readbuffer[10] != 0x0A) || (readbuffer[11] != 0x00))
							throw new System.ApplicationException();
						if ((readbuffer[12] != 0x0C) || (readbuffer[13] != 0x00) || (readbuffer[14] != 0x0E) || (readbuffer[15] != 0x00))
							throw new System.ApplicationException();

                        //writing rolling serial array
                        buffer[0] = 0x28;	// Command
                        // Five 0x28 frames follow, with byte 1 set to 0x06, 0x08, 0x0A, 0x0C and
                        // 0x0E in turn. These are the same values stored at 0x1A202 and in the
                        // fixed bytes from 0x1A308, and each frame goes out only after the
                        // previous response has passed through ProcessAck.
                        buffer[1] = 0x06;
                        buffer[2] = 0x00;
                        buffer[3] = 0x00;
                        buffer[4] = 0;
                        buffer[5] = 0;
                        buffer[6] = 0;
                        buffer[7] = 0;
                        readbuffer = CommandwithAck(buffer, 4, "");
                        Application.DoEvents();
                        ProcessAck(readbuffer[1], readbuffer[0]);

                        buffer[0] = 0x28;	// Command
                        buffer[1] = 0x08;
                        buffer[2] = 0x00;
                        buffer[3] = 0x00;
                        buffer[4] = 0;
                        buffer[5] = 0;
                        buffer[6] = 0;
                        buffer[7] = 0;
                        readbuffer = CommandwithAck(buffer, 4, "");
                        Application.DoEvents();
                        ProcessAck(readbuffer[1], readbuffer[0]);

                        buffer[0] = 0x28;	// Command
                        buffer[1] = 0x0A;
                        buffer[2] = 0x00;
                        buffer[3] = 0x00;
                        buffer[4] = 0;
                        buffer[5] = 0;
                        buffer[6] = 0;
                        buffer[7] = 0;
                        readbuffer = CommandwithAck(buffer, 4, "");
                        Application.DoEvents();
                        ProcessAck(readbuffer[1], readbuffer[0]);

                        buffer[0] = 0x28;	// Command
                        buffer[1] = 0x0C;
                        buffer[2] = 0x00;
                        buffer[3] = 0x00;
                        buffer[4] = 0;
                        buffer[5] = 0;
                        buffer[6] = 0;
                        buffer[7] = 0;
                        readbuffer = CommandwithAck(buffer, 4, "");
                        Application.DoEvents();
                        ProcessAck(readbuffer[1], readbuffer[0]);

                        buffer[0] = 0x28;	// Command
                        buffer[1] = 0x0E;
                        buffer[2] = 0x00;
                        buffer[3] = 0x00;
                        buffer[4] = 0;
                        buffer[5] = 0;
                        buffer[6] = 0;
                        buffer[7] = 0;
                        readbuffer = CommandwithAck(buffer, 4, "");
                        Application.DoEvents();
                        ProcessAck(readbuffer[1], readbuffer[0]);

                        // Progress restarts at 1 on the 0 to 100 scale before the tables are sent.
                        ProgressBar1.Value = 1;

                        // trim area1
                        address = 0x80000;

                        // rollingword sets how many of the four tables are sent: table k, from
                        // rolling_buffer[k - 1], goes out only when rollingword is above k - 1, so
                        // 0 sends none and 4 or more sends all four. Each table starts 0x20000
                        // above the previous one, at 0x80000, 0xA0000, 0xC0000 and 0xE0000.
                        if (rollingword > 0)
                        {

                            // The loop walks rolling_buffer indices rolling_start - 1 to
                            // rolling_stop - 1, two values per pass. With start 1 and stop 5, i2
                            // takes 0, 2 and 4: the pairs (0,1) and (2,3) go in 0x43 frames, and
                            // index 4, the last, goes alone in a 0x42 frame. With stop 4 there is
                            // no lone value, because i2 stops at 2.
                            for (int i2= rolling_start - 1; i2 < rolling_stop; i2 += 2)
                            {
                                if (i2 != (rolling_stop - 1))
                                {
                                    buffer[0] = 0x43;	// Command
                                    buffer[1] = System.Convert.ToByte((address / 65536) % 256);
                                    buffer[2] = System.Convert.ToByte((address / 256) % 256);
                                    buffer[3] = System.Convert.ToByte(address % 256);
									// Each 16-bit value goes high byte first, so 0x1234 becomes
									// 0x12 0x34, and two values fill bytes 4 to 7.
									buffer[4] = System.Convert.ToByte((rolling_buffer[0][i2] / 256) % 256);
									buffer[5] = System.Convert.ToByte(rolling_buffer[0][i2] % 256);
									buffer[6] = System.Convert.ToByte((rolling_buffer[0][i2+1] / 256) % 256);
									buffer[7] = System.Convert.ToByte(rolling_buffer[0][i2+1] % 256);
                                    readbuffer = CommandwithAck(buffer, 4, "");
                                    Application.DoEvents();
                                    ProcessAck(readbuffer[1], readbuffer[0]);
                                    // address moves 4 bytes per pair. The lone last value needs no
                                    // advance, since nothing follows it in this table.
                                    address += 4;
                                }
                                else
                                {
                                    buffer[0] = 0x42;	// Command
                                    buffer[1] = System.Convert.ToByte((address / 65536) % 256);
                                    buffer[2] = System.Convert.ToByte((address / 256) % 256);
                                    buffer[3] = System.Convert.ToByte(address % 256);
                                    buffer[4] = System.Convert.ToByte((rolling_buffer[0][i2] / 256) % 256);
                                    buffer[5] = System.Convert.ToByte(rolling_buffer[0][i2] % 256);
                                    buffer[6] = 0;
                                    buffer[7] = 0;
                                    readbuffer = CommandwithAck(buffer, 4, "");
                                    Application.DoEvents();
                                    ProcessAck(readbuffer[1], readbuffer[0]);
                                }
                                // Progress within table k takes a 100 / rollingword share, offset
                                // by (k - 1) * 100 / rollingword, using integer division. With
                                // rollingword 2, a 1000-entry rolling_buffer[0] and i2 500, table
                                // 1 shows 50000 / 1000 / 2 = 25. All four tables scale by
                                // rolling_buffer[0].Length.
                                ProgressBar1.Value =( ( i2 * 100) / rolling_buffer[0].Length/rollingword) + ((0) / rollingword);
                            }
                        }
                        // trim area2
                        address = 0xA0000;

                        // The second table repeats the first one's framing, using
                        // rolling_buffer[1] and starting at 0xA0000, and is sent only when
                        // rollingword is at least 2.
                        if (rollingword > 1)
                        {

                            for (int i2 = rolling_start - 1; i2 < rolling_stop; i2 += 2)
                            {
                                if (i2 != (rolling_stop - 1))
                                {
                                    buffer[0] = 0x43;	// Command
                                    buffer[1] = System.Convert.ToByte((address / 65536) % 256);
                                    buffer[2] = System.Convert.ToByte((address / 256) % 256);
                                    buffer[3] = System.Convert.ToByte(address % 256);
									buffer[4] = System.Convert.ToByte((rolling_buffer[1][i2] / 256) % 256);
									buffer[5] = System.Convert.ToByte(rolling_buffer[1][i2] % 256);
									buffer[6] = System.Convert.ToByte((rolling_buffer[1][i2 + 1] / 256) % 256);
									buffer[7] = System.Convert.ToByte(rolling_buffer[1][i2 + 1] % 256);
                                    readbuffer = CommandwithAck(buffer, 4, "");
                                    Application.DoEvents();
                                    ProcessAck(readbuffer[1], readbuffer[0]);
                                    address += 4;
                                }
                                else
                                {
                                    buffer[0] = 0x42;	// Command
                                    buffer[1] = System.Convert.ToByte((address / 65536) % 256);
                                    buffer[2] = System.Convert.ToByte((address / 256) % 256);
                                    buffer[3] = System.Convert.ToByte(address % 256);
                                    buffer[4] = System.Convert.ToByte((rolling_buffer[1][i2] / 256) % 256);	//high first
                                    buffer[5] = System.Convert.ToByte(rolling_buffer[1][i2] % 256);
                                    buffer[6] = 0;
                                    buffer[7] = 0;
                                    readbuffer = CommandwithAck(buffer, 4, "");
                                    Application.DoEvents();
                                    ProcessAck(readbuffer[1], readbuffer[0]);
                                }
                                // The 100 / rollingword offset places this table's progress after
                                // the first; with rollingword 2 and the same i2 500, the bar shows
                                // 25 + 50 = 75.
                                ProgressBar1.Value = ((i2 * 100) / rolling_buffer[0].Length / rollingword) + ((100) / rollingword);
                            }
                        }
                        // trim area3
                        address = 0xC0000;

                        // The third table uses rolling_buffer[2] from 0xC0000 and is sent only
                        // when rollingword is at least 3.
                        if (rollingword > 2)
                        {

                            for (int i2 = rolling_start - 1; i2 < rolling_stop; i2 += 2)
                            {
                                if (i2 != (rolling_stop - 1))
                                {
                                    buffer[0] = 0x43;	// Command
                                    buffer[1] = System.Convert.ToByte((address / 65536) % 256);
                                    buffer[2] = System.Convert.ToByte((address / 256) % 256);
                                    buffer[3] = System.Convert.ToByte(address % 256);
									buffer[4] = System.Convert.ToByte((rolling_buffer[2][i2] / 256) % 256);
									buffer[5] = System.Convert.ToByte(rolling_buffer[2][i2] % 256);
									buffer[6] = System.Convert.ToByte((rolling_buffer[2][i2 + 1] / 256) % 256);
									buffer[7] = System.Convert.ToByte(rolling_buffer[2][i2 + 1] % 256);
                                    readbuffer = CommandwithAck(buffer, 4, "");
                                    Application.DoEvents();
                                    ProcessAck(readbuffer[1], readbuffer[0]);
                                    address += 4;
                                }
                                else
                                {
                                    buffer[0] = 0x42;	// Command
                                    buffer[1] = System.Convert.ToByte((address / 65536) % 256);
                                    buffer[2] = System.Convert.ToByte((address / 256) % 256);
                                    buffer[3] = System.Convert.ToByte(address % 256);
                                    buffer[4] = System.Convert.ToByte((rolling_buffer[2][i2] / 256) % 256);	//high first
                                    buffer[5] = System.Convert.ToByte(rolling_buffer[2][i2] % 256);
                                    buffer[6] = 0;
                                    buffer[7] = 0;
                                    readbuffer = CommandwithAck(buffer, 4, "");
                                    Application.DoEvents();
                                    ProcessAck(readbuffer[1], readbuffer[0]);
                                }
                                // The offset is 200 / rollingword, so with rollingword 4 this
                                // table moves the bar from 50 toward 75.
                                ProgressBar1.Value = ((i2 * 100) / rolling_buffer[0].Length / rollingword) + ((200) / rollingword);
                            }
                        }
                        // trim area4
                        address = 0xE0000;

                        // The fourth table uses rolling_buffer[3] from 0xE0000 and is sent only
                        // when rollingword is at least 4.
                        if (rollingword > 3)
                        {

                            for (int i2 = rolling_start - 1; i2 < rolling_stop; i2 += 2)
                            {
                                if (i2 != (rolling_stop - 1))
                                {
                                    buffer[0] = 0x43;	// Command
                                    buffer[1] = System.Convert.ToByte((address / 65536) % 256);
                                    buffer[2] = System.Convert.ToByte((address / 256) % 256);
                                    buffer[3] = System.Convert.ToByte(address % 256);
									buffer[4] = System.Convert.ToByte((rolling_buffer[3][i2] / 256) % 256);
									buffer[5] = System.Convert.ToByte(rolling_buffer[3][i2] % 256);
									buffer[6] = System.Convert.ToByte((rolling_buffer[3][i2+1] / 256) % 256);
									buffer[7] = System.Convert.ToByte(rolling_buffer[3][i2+1] % 256);
                                    readbuffer = CommandwithAck(buffer, 4, "");
                                    Application.DoEvents();
                                    ProcessAck(readbuffer[1], readbuffer[0]);
                                    address += 4;
                                }
                                else
                                {
                                    buffer[0] = 0x42;	// Command
                                    buffer[1] = System.Convert.ToByte((address / 65536) % 256);
                                    buffer[2] = System.Convert.ToByte((address / 256) % 256);
                                    buffer[3] = System.Convert.ToByte(address % 256);
                                    buffer[4] = System.Convert.ToByte((rolling_buffer[3][i2] / 256) % 256);	//high first
                                    buffer[5] = System.Convert.ToByte(rolling_buffer[3][i2] % 256);
                                    buffer[6] = 0;
                                    buffer[7] = 0;
                                    readbuffer = CommandwithAck(buffer, 4, "");
                                    Application.DoEvents();
                                    ProcessAck(readbuffer[1], readbuffer[0]);
                                }
                                // The offset is 300 / rollingword, so with rollingword 4 this
                                // table moves the bar from 75 toward 100.
                                ProgressBar1.Value = ((i2 * 100) / rolling_buffer[0].Length / rollingword) + ((300) / rollingword);
                            }
                        }
                    }

                    // outputs reset
                    buffer[0] = 0x24;	// Command
                    buffer[1] = 0;
                    buffer[2] = 0;
                    buffer[3] = 0;
                    buffer[4] = 0;
                    buffer[5] = 0;
                    buffer[6] = 0;
                    buffer[7] = 0;
                    // This 0x24 frame asks for an 8-byte response, yet, like the 4-byte ones, it
                    // hands readbuffer[1] and readbuffer[0] to ProcessAck.
                    readbuffer = CommandwithAck(buffer, 8, "");
                    Application.DoEvents();
                    ProgressBar1.PerformStep();
                    ProcessAck(readbuffer[1], readbuffer[0]);

                    // Runs with the writer_type and writer_type_pin just written, before the
                    // read-back starts.
                    writer_type_get_from_e5(writer_type, writer_type_pin);

                    // btnVerify_Click resets the device and reads back the type bytes and, unless
                    // blank check is ticked, the image and the test block. It reports its result
                    // through its own messages and catches its own errors.
                    btnVerify_Click(sender, e);
                    // btnVerify_Click sets its own, smaller Maximum, so the bar is filled to
                    // whatever maximum is current.
                    ProgressBar1.Value = ProgressBar1.Maximum;
                    ProgressStatus1.Text = "Update Success";
                    LogAMessage("Update Success.");
                    // timer1 is started only on this success path; the catch does not start it.
                    timer1.Start();
                    Cursor.Current = Cursors.Default;
                    Button_end();
                }
                catch (Exception err)
                {
                    // A failed acknowledgement step, a read-back mismatch or a Convert.ToByte
                    // overflow all end here. Frames already sent stay written, and the exception's
                    // message goes to the log.
                    MessageBox.Show("Update Fail");
                    LogAMessage(err.Message);
                    ProgressStatus1.Text = "Update Fail";
                }
            }
            // Button_end runs whether or not usbconnection was set, so it also runs when no frame
            // was sent.
            Button_end();
        }

        /// <summary>
        /// Reads the writer back and compares it with what btnUpdate_Click wrote: the type and pin,
        /// and, unless blank check is ticked, the image and the test block with its config word.
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            // filebuffer is the image in hexTextBox1, the same buffer btnUpdate_Click writes from.
            byte[] filebuffer = hexTextBox1.GetBuffer();

            if (usbconnection)
            {
                Button_start();
                ProgressStatus1.Text = "Verifying...";
                // The maximum is one step per 32-byte read of the image plus 4, since verify_flash
                // steps once per chunk; a 4096-byte image gives 128 + 4 = 132.
                ProgressBar1.Maximum = filebuffer.Length / 32 + 4;
                try
                {
                    Reset_PIC();
                    // writer_type and writer_type_pin are compared at 0x1a103 and 0x1a104, where
                    // both update branches place them, and only their low bytes are compared.
                    verify_flash(0x1a103, new byte[] { System.Convert.ToByte(writer_type % 256), System.Convert.ToByte(writer_type_pin % 256) });
                    if (!chkBox_BlankCheck.Checked)
                    {
                        verify_flash(intial_flash_address, filebuffer);
                        // testrom is compared from 0x1a000 in full, so its bytes 64 and 65 are
                        // checked at 0x1a040 and 0x1a041, where the config word was written.
                        verify_flash(0x1a000, testrom);
                    }
                    ProgressStatus1.Text = "Verify Success";
                    LogAMessage("Verify Success");
                }
                catch (Exception)
                {
                    // Every failure is caught here and shown, so callers, btnUpdate_Click
                    // included, see no exception from this handler.
                    LogAMessage("Verify Fail");
                    MessageBox.Show("Verify Fail");
                    ProgressStatus1.Text = "Verify Fail";
                }
            }
            Button_end();
        }

        /// <summary>
        /// Reads the writer's flash from address with 0x41 frames, 32 bytes at a time, and throws
        /// at the first byte that differs from data.
        /// </summary>
        private void verify_flash(int address, byte[] data)
        {
            byte[] buffer = new byte[8];
            // Reads in chunks of at most 32 bytes; for 66 bytes of data the reads are 32, 32 and 2
            // bytes at address, address + 32 and address + 64. An empty data array sends no frame.
            for (int i = 0; i < data.Length; i += 32)
            {
                int count = Math.Min(32, data.Length - i);
                buffer[0] = 0x41;	// Command
                // Unlike the 0x29 write frames, these 0x41 reads carry the full 24-bit address,
                // high byte first.
                buffer[1] = System.Convert.ToByte(((address + i) / 65536) % 256);
                buffer[2] = System.Convert.ToByte(((address + i) / 256) % 256);
                buffer[3] = System.Convert.ToByte((address + i) % 256);
                // count is at most 32 and at least 1, since i stays below data.Length, so it
                // always fits one byte.
                buffer[4] = System.Convert.ToByte(count);
                buffer[5] = 0;
                buffer[6] = 0;
                buffer[7] = 0;
                // The data comes first, so the ack bytes follow at count and count + 1.
                byte[] readbuffer = CommandwithAck(buffer, count + 2, "");
                Application.DoEvents();
                ProcessAck(readbuffer[count + 1], readbuffer[count]);
                for (int k = 0; k < count; k++)
                {
                    // The first differing byte throws ApplicationException with no message,
                    // leaving the caller to report the failure.
                    if (readbuffer[k] != data[i + k])
                        throw new System.ApplicationException();
                }
                // One progress step per chunk, matching the length / 32 term in btnVerify_Click's
                // maximum.
                ProgressBar1.PerformStep();
            }
        }

        /// <summary>
        /// Reads the writer's serial counters with one 0x67 frame and fills the lbRolling labels,
        /// showing N/A for each value the response marks as absent. The 26-byte response holds
        /// 16-bit fields low byte first: the count at 0 and 1, the maximum at 4 and 5, values at 6
        /// to 13 and addresses at 14 to 17, with the ProcessAck pair at 22 and 23. Errors are
        /// swallowed, so on failure the labels keep their previous text.
        /// </summary>
        private void get_rolling_buffer()
        {
            byte[] buffer = new byte[8];

            if (usbconnection)
            {
                try
                {
                    buffer[0] = 0x67;	// Command
                    buffer[1] = 0;
                    buffer[2] = 0;
                    buffer[3] = 0;
                    buffer[4] = 0;
                    buffer[5] = 0;
                    buffer[6] = 0;
                    buffer[7] = 0;
                    byte[] readbuffer = CommandwithAck(buffer, 26, "");
                    Application.DoEvents();
                    ProcessAck(readbuffer[23], readbuffer[22]);

                    // Byte 2 must be 0 for any figure to be shown; any other value sets every
                    // label to N/A.
                    if (readbuffer[2] == 0)
                    {
                        bool full = false;
                        // The maximum is bytes 4 and 5, low byte first, so 0x2C, 0x01 reads as
                        // 300.
                        lbRolling_maxcnt.Text = ((readbuffer[5] * 256  +  readbuffer[4]).ToString("D"));

                        // While below the maximum, the count is shown one higher than stored, so
                        // stored 41 of 300 shows 42. Once the stored value reaches the maximum,
                        // FULL is shown and the value labels below turn to N/A.
                        if ((readbuffer[5] * 256 + readbuffer[4]) > (readbuffer[1] * 256 + readbuffer[0]))
                        {
                            lbRolling_cnt.Text = (readbuffer[1] * 256 + readbuffer[0] + 1).ToString("D");
                        }
                        else
                        {
                            lbRolling_cnt.Text = "FULL";
                            full = true;
                        }

                        // Byte 3 gives how many values are present. Each value label is filled
                        // only when byte 3 exceeds its index, else it shows N/A, and only the
                        // first two addresses have labels.
                        if (readbuffer[3] > 0)
                        {
                            if (full)
                            {
                                lbRolling_value1.Text = "N/A";
                            }
                            else if (e5_writer_type <= 3 || e5_writer_type == 19 || e5_writer_type == 22)
                            {
                                // For e5_writer_type up to 3, 19 or 22 the format is X2, which
                                // pads to at least two hex digits but never cuts, so 0x1234 still
                                // shows 1234H. Other types use X4, so 0x12 shows 0012H.
                                lbRolling_value1.Text = (readbuffer[7] * 256 + readbuffer[6]).ToString("X2") + "H";
                            }
                            else
                            {
                                lbRolling_value1.Text = (readbuffer[7] * 256 + readbuffer[6]).ToString("X4") + "H";
                            }
                            // The first address, bytes 14 and 15, always uses X2, whatever the
                            // type.
                            lbRolling_addr1.Text = (readbuffer[15] * 256 + readbuffer[14]).ToString("X2") + "H";

                            if (readbuffer[3] > 1)
                            {
                                if (full)
                                {
                                    lbRolling_value2.Text = "N/A";
                                }
                                else if (e5_writer_type <= 3 || e5_writer_type == 19 || e5_writer_type == 22)
                                {
                                    lbRolling_value2.Text = (readbuffer[9] * 256 + readbuffer[8]).ToString("X2") + "H";
                                }
                                else
                                {
                                    lbRolling_value2.Text = (readbuffer[9] * 256 + readbuffer[8]).ToString("X4") + "H";
                                }
                                // The second address, bytes 16 and 17, also uses X2.
                                lbRolling_addr2.Text = (readbuffer[17] * 256 + readbuffer[16]).ToString("X2") + "H";
                            }
                            else
                            {
                                lbRolling_value2.Text = "N/A";
                                lbRolling_addr2.Text = "N/A";
                            }

                            if (readbuffer[3] > 2)
                            {
                                if (full)
                                {
                                    lbRolling_value3.Text = "N/A";
                                }
                                else if (e5_writer_type <= 3 || e5_writer_type == 19 || e5_writer_type == 22)
                                {
                                    lbRolling_value3.Text = (readbuffer[11] * 256 + readbuffer[10]).ToString("X2") + "H";
                                }
                                else
                                {
                                    lbRolling_value3.Text = (readbuffer[11] * 256 + readbuffer[10]).ToString("X4") + "H";
                                }
                            }
                            else
                            {
                                lbRolling_value3.Text = "N/A";
                            }

                            if (readbuffer[3] > 3)
                            {
                                if (full)
                                {
                                    lbRolling_value4.Text = "N/A";
                                }
                                else if (e5_writer_type <= 3 || e5_writer_type == 19 || e5_writer_type == 22)
                                {
                                    lbRolling_value4.Text = (readbuffer[13] * 256 + readbuffer[12]).ToString("X2") + "H";
                                }
                                else
                                {
                                    lbRolling_value4.Text = (readbuffer[13] * 256 + readbuffer[12]).ToString("X4") + "H";
                                }
                            }
                            else
                            {
                                lbRolling_value4.Text = "N/A";
                            }
                        }
                        else
                        {
                            // With no values present, the maximum and count keep the figures set
                            // above, while all values and addresses show N/A.
                            lbRolling_value1.Text = "N/A";
                            lbRolling_value2.Text = "N/A";
                            lbRolling_value3.Text = "N/A";
                            lbRolling_value4.Text = "N/A";
                            lbRolling_addr1.Text = "N/A";
                            lbRolling_addr2.Text = "N/A";
                        }
                    }
                    else
                    {
                        // Here even the maximum and the count show N/A.
                        lbRolling_maxcnt.Text = "N/A";
                        lbRolling_cnt.Text = "N/A";
                        lbRolling_value1.Text = "N/A";
                        lbRolling_value2.Text = "N/A";
                        lbRolling_value3.Text = "N/A";
                        lbRolling_value4.Text = "N/A";
                        lbRolling_addr1.Text = "N/A";
                        lbRolling_addr2.Text = "N/A";
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Edits the configuration word that btnUpdate_Click writes at 0x1a040.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            Config epcform = new Config();
            // The current word goes in as low byte testrom[64] and high byte testrom[65], with the
            // last argument true.
            epcform.config_value_get(writer_type, testrom[64], testrom[65], true);
            if (epcform.ShowDialog() == DialogResult.OK)
            {
                // The new word is stored only on OK, low byte at 64 and high byte at 65, so 0x3F7A
                // becomes 0x7A and 0x3F. It is sent on the next btnUpdate_Click unless a later
                // load_hex_file replaces it with the word from a file.
                int config = epcform.config_value_give();
                testrom[64] = Convert.ToByte(config % 256);
                testrom[65] = Convert.ToByte((config / 256) % 256);
            }
            // ShowDialog does not dispose the form when it closes, so the form is disposed
            // explicitly here.
            epcform.Dispose();
        }

        /// <summary>
        /// Shows e5_config split into low and high bytes, with the last argument false. The dialog
        /// result is ignored, and this method stores nothing back.
        /// </summary>
        private void btnE5Config_Click(object sender, EventArgs e)
        {
            Config epcform = new Config();
            epcform.config_value_get(e5_writer_type, Convert.ToByte(e5_config % 256), Convert.ToByte((e5_config / 256) % 256), false);
            epcform.ShowDialog();
            epcform.Dispose();
        }
    }
}
