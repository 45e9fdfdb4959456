/*
 * Handles the form's serial-number file, its rolling-buffer range, single device commands, the
 * buzzer level and the blank-check flag. Text numbers are read by char2int, decimal by default or
 * hex with an 'h' suffix, and -1 means failure. load_serial_file fills rolling_buffer,
 * rollingaddr1 to rollingaddr4, rolling_start and rolling_stop; OnValidating later narrows that
 * range. Most device handlers call GetBuffer, stop timer1, check usbconnection, then run
 * Button_start and Reset_PIC, send an 8-byte packet, check or show the reply, and finish with
 * Button_end. writer_type and writer_type_pin go into many packets, and writer_status bit 0 holds
 * the blank-check choice.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO.Ports;
using System.Reflection;
using System.Drawing.Printing;
namespace Writer
{
	public partial class Test_Com : System.Windows.Forms.Form
	{
        /// <summary>
        /// Reads text as a non-negative number: decimal by default, or hexadecimal when it ends in
        /// 'h' or 'H', with letters in either case. Any failure, including a character that is not
        /// a digit of the chosen base, returns -1. Example: "1Ah" becomes "1a" in hex, giving 10*1
        /// + 1*16 = 26; "12" gives 2 + 1*10 = 12; "1a" without the suffix returns -1. An empty
        /// string, or "h" alone, runs no digits and returns 0.
        /// </summary>
        private int char2int(String string_value)
        {
            try
            {
                Boolean hex_value = false;
                // Lower-casing here lets both the 'H' suffix and upper-case hex letters match the
                // lower-case tests below.
                string_value = string_value.ToLower();

                if (string_value.EndsWith("h"))
                {
                    // Drops the suffix so only digits reach the loop.
                    string_value = string_value.Substring(0, string_value.Length - 1);
                    hex_value = true;
                }


                int return_result = 0;

                // i counts digit positions from the right, so i = 0 is the least significant
                // digit.
                for (int i = 0; i < string_value.Length; ++i)
                {
                    // Builds base to the power i by repeated multiplication; in hex with i = 2
                    // this gives 16*16 = 256.
                    int multipler = 1;

                    for (int j = i; j != 0; --j)
                    {
                        if (hex_value == true)
                        {
                            multipler = multipler * 16;
                        }
                        else
                        {
                            multipler = multipler * 10;
                        }
                    }


                    int int_value = 0;
                    // Takes the character i places from the end, which pairs it with the
                    // multiplier just built.
                    char char_value = Convert.ToChar(string_value.Substring(string_value.Length - 1 - i, 1).ToLower());

                    //0
                    if (char_value == '0')
                        int_value = 0;
                    //1
                    else if (char_value == '1')
                        int_value = 1;
                    //2
                    else if (char_value == '2')
                        int_value = 2;
                    //3
                    else if (char_value == '3')
                        int_value = 3;
                    //4
                    else if (char_value == '4')
                        int_value = 4;
                    //5
                    else if (char_value == '5')
                        int_value = 5;
                    //6
                    else if (char_value == '6')
                        int_value = 6;
                    //7
                    else if (char_value == '7')
                        int_value = 7;
                    //8
                    else if (char_value == '8')
                        int_value = 8;
                    //9
                    else if (char_value == '9')
                        int_value = 9;
                    //a
                    else if (char_value == 'a' && hex_value != false)
                        int_value = 10;
                    //b
                    else if (char_value == 'b' && hex_value != false)
                        int_value = 11;
                    //c
                    else if (char_value == 'c' && hex_value != false)
                        int_value = 12;
                    //d
                    else if (char_value == 'd' && hex_value != false)
                        int_value = 13;
                    //e
                    else if (char_value == 'e' && hex_value != false)
                        int_value = 14;
                    //f
                    else if (char_value == 'f' && hex_value != false)
                        int_value = 15;
                    else
                        throw new System.ApplicationException();


                    // Adds digit times base^i; for "2f" in hex, i = 0 adds 15 and i = 1 adds 2*16
                    // = 32, giving 47.
                    return_result = return_result + (int_value * multipler);
                }

                return return_result;
            }
            catch (Exception)
            {
                // Every exception lands here, including the one thrown for a character that is not
                // a valid digit, so -1 is the only failure signal callers get.
                return -1;
            }
        }



        /// <summary>
        /// Ticking picks a serial file and loads it; cancelling the dialog unticks the box.
        /// </summary>
        private void chkBxSerialNo_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBxSerialNo.Checked == true)
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Filter = "serial file (*.txt)|*.txt";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    load_serial_file(openFileDialog1.FileName);
                }
                else
                {
                    // Unticking from inside this handler raises CheckedChanged again, which takes
                    // the else branch, so a cancelled dialog still ends with EnableButton run.
                    this.chkBxSerialNo.Checked = false;
                }
            }
            else
            {
                // Unticking leaves the loaded table and range in place; only the button states are
                // worked out again.
                this.EnableButton();
            }
        }

        /// <summary>
        /// Loads a serial file: the first line gives 1 to 4 reference addresses, each further line
        /// one entry with one value per address, all read with char2int. The range becomes the
        /// whole table.
        /// </summary>
        private void load_serial_file(string path)
        {
            char[] separator = new char[] { ' ' };
            // The whole file is read at once. lines[0] must exist, so an empty file throws here,
            // and this method does not catch it.
            string[] lines = System.IO.File.ReadAllLines(path);
            // Addresses are split on spaces; RemoveEmptyEntries stops runs of spaces from giving
            // empty tokens.
            string[] addresses = lines[0].Split(separator, StringSplitOptions.RemoveEmptyEntries);
            int entries = 0;
            // The first pass counts non-blank data lines so that each column array can be sized
            // before it is filled. Blank lines are not counted.
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim() != "")
                {
                    entries++;
                }
            }

            // The number of address tokens sets how many values, or rolling words, each entry
            // holds.
            this.rollingword = addresses.Length;
            // Slots not named in the file keep 0xFFFF: with one address, rollingaddr2 to
            // rollingaddr4 all stay 0xFFFF. The array has four slots, so at most four addresses
            // fit.
            int[] rollingaddr = new int[] { 0xFfff, 0xFfff, 0xFfff, 0xFfff };
            // The table is indexed [column][entry]: one array per address, each holding one value
            // per data line.
            this.rolling_buffer = new int[this.rollingword][];
            for (int k = 0; k < this.rollingword; k++)
            {
                // Each address goes through char2int, so "1000h" gives 0x1000, "1000" gives
                // decimal 1000, and a token it cannot read gives -1.
                rollingaddr[k] = char2int(addresses[k]);
                this.rolling_buffer[k] = new int[entries];
            }
            this.rollingaddr1 = rollingaddr[0];
            this.rollingaddr2 = rollingaddr[1];
            this.rollingaddr3 = rollingaddr[2];
            this.rollingaddr4 = rollingaddr[3];

            int entry = 0;
            // The second pass fills the table. entry advances only for lines that split into at
            // least one token, in step with the count from the first pass.
            for (int i = 1; i < lines.Length; i++)
            {
                string[] values = lines[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                if (values.Length == 0)
                {
                    continue;
                }
                for (int k = 0; k < this.rollingword; k++)
                {
                    // Each data line must have at least as many tokens as there are addresses;
                    // extra tokens are ignored. A token that char2int cannot read is stored as -1.
                    this.rolling_buffer[k][entry] = char2int(values[k]);
                }
                entry++;
            }

            this.txtBxSerialFile.Text = path;
            // The range is one-based: with five data lines, start is 1 and stop is 5, covering the
            // whole table.
            this.rolling_start = 1;
            this.rolling_stop = entries;
            this.txtBx_start_rolling_buffer.Text = Convert.ToString(this.rolling_start);
            this.txtBx_end_rolling_buffer.Text = Convert.ToString(this.rolling_stop);
            this.EnableButton();
        }

        private void lblSerialFile_Click(object sender, EventArgs e)
        {

        }

        private void txtBxSerialFile_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends the verify command 0x52 with the writer type and passes the reply bytes to
        /// ProcessAck. An exception anywhere in the exchange is reported as a failed verify.
        /// </summary>
        private void BtnDevice_Verify_Click(object sender, EventArgs e)
        {
            //先把讀到的Hex Reader Buffer轉到Buffer Array
            hexTextBox1.GetBuffer();
            //先取得目前寫入器長度
            int writer_buffer_length = getwritertypelength(writer_type);
            //先把送出的Local Buffer建立起來
            byte[] Write_Local_Buffer = new byte[8];
            //停止Timer
            timer1.Stop();

           // With no connection, nothing is sent and the handler goes straight to Button_end.
           if (usbconnection == true)
            {
                try
                {
                    Button_start();
                    ProgressStatus1.Text = "Device Verify";
                    // The bar maximum is half the writer length in blocks of 256, kept below 256:
                    // a length of 8192 gives 4096 / 256 = 16.
                    ProgressBar1.Maximum = (writer_buffer_length / 2) / 256 % 256;
                    //先做Reset PIC流程
                    Reset_PIC();


                    // The 8-byte packet holds the opcode in byte 0 and the low byte of writer_type
                    // in byte 1; the other bytes are zero.
                    Write_Local_Buffer[0] = 0x52;
                    Write_Local_Buffer[1] = Convert.ToByte(writer_type % 256);
                    Write_Local_Buffer[2] = 0x00;
                    Write_Local_Buffer[3] = 0x00;
                    Write_Local_Buffer[4] = 0x00;
                    Write_Local_Buffer[5] = 0x00;
                    Write_Local_Buffer[6] = 0x00;
                    Write_Local_Buffer[7] = 0x00;
                    // 16 is passed to CommandwithAck2, yet only bytes 0 and 1 of the returned
                    // reply are read afterwards.
                    byte[] Write_Local_Buffer_Ack = CommandwithAck2(Write_Local_Buffer, 16, "");
                    // Lets the form handle pending messages after the exchange, so the status and
                    // progress controls can repaint.
                    Application.DoEvents();


                    // ProcessAck receives the reply bytes in reverse order, [1] first and then
                    // [0]. If it throws, the catch below reports failure; otherwise the success
                    // text follows.
                    ProcessAck(Write_Local_Buffer_Ack[1], Write_Local_Buffer_Ack[0]);
                    ProgressStatus1.Text = "Device Verify Success";
                    LogAMessage("Device Verify Success");
                    ProgressBar1.Value = ProgressBar1.Maximum;

                }

                catch (Exception)
                {
                    // Any exception from the packet build, the exchange or ProcessAck ends up
                    // here.
                    LogAMessage("Device Verify Fail");
                    MessageBox.Show("Device Verify Fail");
                    ProgressStatus1.Text = "Device Verify Fail";
                }
            }

            // This also runs when there was no connection and Button_start was never called.
            Button_end();
        }

        /// <summary>
        /// Sends command 0x3E with the flash start address, then reloads the rolling buffer from
        /// the writer. Unlike the verify handler, it does not stop timer1 or call Button_start or
        /// Reset_PIC before sending.
        /// </summary>
        private void btnDevice_Program_Click(object sender, EventArgs e)
        {
            //先把讀到的Hex Reader Buffer轉到Buffer Array
            hexTextBox1.GetBuffer();

            //先把送出的Local Buffer建立起來
            byte[] Write_Local_Buffer = new byte[8];
            if (usbconnection == true)
            {
                try
                {
                    int start_address = intial_flash_address;     //起始位置
                    Write_Local_Buffer[0] = 0x3E;
                    // The start address goes out as three bytes, high byte first: 0x012345 gives
                    // 0x01, 0x23, 0x45. Bits above 24 are dropped by the % 256 on the top byte.
                    Write_Local_Buffer[1] = Convert.ToByte((start_address / 65536) % 256);
                    Write_Local_Buffer[2] = Convert.ToByte((start_address / 256) % 256);
                    Write_Local_Buffer[3] = Convert.ToByte(start_address % 256);
                    Write_Local_Buffer[4] = 0x00;
                    Write_Local_Buffer[5] = 0x00;
                    Write_Local_Buffer[6] = 0x00;
                    Write_Local_Buffer[7] = 0x00;
                    byte[] Write_Local_Buffer_Ack = CommandwithAck2(Write_Local_Buffer, 16, "");
                    Application.DoEvents();

                    //完成燒錄動作
                    ProcessAck(Write_Local_Buffer_Ack[1], Write_Local_Buffer_Ack[0]);
                    // This is reached only if ProcessAck returned without throwing.
                    ProgressStatus1.Text = "Device Program Success";
                    LogAMessage("Device Program Success");
                    // ProgressBar1.Maximum is not set in this handler, so the bar fills to
                    // whatever maximum was set before.
                    ProgressBar1.Value = ProgressBar1.Maximum;

                }
                catch (Exception)
                {
                    LogAMessage("Device Program Fail");
                    MessageBox.Show("Device Program Fail");
                    ProgressStatus1.Text = "Device Program Fail";
                }
            }
            //獲得目前燒錄器的Rolling Buffer
            get_rolling_buffer();
            // get_rolling_buffer has already run by this point, even when the command failed or
            // there was no connection.
            Button_end();
        }
        /// <summary>
        /// Checks the start and stop range boxes. Both are read with char2int, so "20" is decimal
        /// and "14h" is 20. The range is accepted only when 1 &lt;= start &lt;= stop &lt;= the
        /// number of loaded entries and stop - start &lt;= 32000; only then are rolling_start and
        /// rolling_stop replaced. On any error both boxes get the last accepted values back.
        /// e.Cancel is never set, so focus still moves on.
        /// </summary>
        private void OnValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // update preference
            try {
                // Both texts are read before any check, so one message covers either box.
                int temp_start_rolling_buffer = char2int(this.txtBx_start_rolling_buffer.Text);
                int temp_end_rolling_buffer = char2int(this.txtBx_end_rolling_buffer.Text);
                //檢查開始rolling
                if (temp_start_rolling_buffer == -1 || temp_end_rolling_buffer == -1 
                    || temp_start_rolling_buffer < 1 || temp_end_rolling_buffer>this.rolling_buffer[0].Length)
                    throw new System.ApplicationException("Invaild Start/Stop Rolling Pointer");
                else if (temp_start_rolling_buffer > temp_end_rolling_buffer)
                    throw new System.ApplicationException("Stop Pointer is smaller than Start Pointer");
                else if (temp_end_rolling_buffer - temp_start_rolling_buffer > 32000)
                    throw new System.ApplicationException("Rolling Buffer is too large. No. of Max buffer is 32000");
                else
                {
					// Both fields are set together, which keeps start <= stop.
					this.rolling_start=temp_start_rolling_buffer;
					this.rolling_stop=temp_end_rolling_buffer;
                }

			}
            catch (Exception Err) {
                // Any exception from the checks reaches here, and its message is added to the
                // prompt. Example: start 1 and stop 32002 fail the size check, while 1 and 32001
                // pass.
                MessageBox.Show("Invaild Start/Stop Rolling Pointer - " + Err.Message);
                // Putting back the stored values undoes the edit in both boxes, not only in the
                // one that failed.
                txtBx_start_rolling_buffer.Text = Convert.ToString(this.rolling_start);
                txtBx_end_rolling_buffer.Text = Convert.ToString(this.rolling_stop);
                

			}
        }

        private void OnLeave(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Writes one 16-bit value to a 16-bit address with command 0x93, reading both from text
        /// boxes as hex. A parse error or a failed exchange is reported through the catch.
        /// </summary>
        private void btn_testing_prog_Click(object sender, EventArgs e)
        {
            //先把讀到的Hex Reader Buffer轉到Buffer Array
            hexTextBox1.GetBuffer();
            //先取得目前寫入器長度
            int writer_buffer_length = getwritertypelength(writer_type);
            //先把送出的Local Buffer建立起來
            byte[] Write_Local_Buffer = new byte[8];
            //停止Timer
            timer1.Stop();

            if (usbconnection == true)
            {
                try
                {
                    Button_start();
                    ProgressStatus1.Text = "Device Verify";
                    ProgressBar1.Maximum = (writer_buffer_length / 2) / 256 % 256;

		            // get address
		            int write_adress = 0;
                    // Reads exactly the first four characters as hex, rightmost first. Text
                    // shorter than four characters, or a character that is not hex, throws and is
                    // reported as a failure. Extra characters are ignored.
                    for (int i = 0; i < 4; ++i)
                    {
                        int multipler = 1;

                        for (int j = i; j != 0; --j)
                        {
                                multipler = multipler * 16;
                        }


                        int int_value = 0;
                        // The character at index 3 - i is paired with 16^i: "1A2B" gives 11 + 2*16
                        // + 10*256 + 1*4096 = 6699, which is 0x1A2B.
                        char char_value = Convert.ToChar(txtBx_prog_addr.Text.Substring(3-i, 1).ToLower());

                        //0
                        if (char_value == '0')
                            int_value = 0;
                        //1
                        else if (char_value == '1')
                            int_value = 1;
                        //2
                        else if (char_value == '2')
                            int_value = 2;
                        //3
                        else if (char_value == '3')
                            int_value = 3;
                        //4
                        else if (char_value == '4')
                            int_value = 4;
                        //5
                        else if (char_value == '5')
                            int_value = 5;
                        //6
                        else if (char_value == '6')
                            int_value = 6;
                        //7
                        else if (char_value == '7')
                            int_value = 7;
                        //8
                        else if (char_value == '8')
                            int_value = 8;
                        //9
                        else if (char_value == '9')
                            int_value = 9;
                        //a
                        else if (char_value == 'a')
                            int_value = 10;
                        //b
                        else if (char_value == 'b')
                            int_value = 11;
                        //c
                        else if (char_value == 'c')
                            int_value = 12;
                        //d
                        else if (char_value == 'd')
                            int_value = 13;
                        //e
                        else if (char_value == 'e')
                            int_value = 14;
                        //f
                        else if (char_value == 'f')
                            int_value = 15;
                        //not hex
                        else
                            throw new Exception();


                        write_adress = write_adress + (int_value * multipler);
                    }

                    // get value
                    int write_value = 0;
                    // The value box is read the same way as the address: exactly four hex
                    // characters.
                    for (int i = 0; i < 4; ++i)
                    {
                        int multipler = 1;

                        for (int j = i; j != 0; --j)
                        {
                            multipler = multipler * 16;
                        }


                        int int_value = 0;
                        char char_value = Convert.ToChar(txtBx_prog_value.Text.Substring(3 - i, 1).ToLower());

                        //0
                        if (char_value == '0')
                            int_value = 0;
                        //1
                        else if (char_value == '1')
                            int_value = 1;
                        //2
                        else if (char_value == '2')
                            int_value = 2;
                        //3
                        else if (char_value == '3')
                            int_value = 3;
                        //4
                        else if (char_value == '4')
                            int_value = 4;
                        //5
                        else if (char_value == '5')
                            int_value = 5;
                        //6
                        else if (char_value == '6')
                            int_value = 6;
                        //7
                        else if (char_value == '7')
                            int_value = 7;
                        //8
                        else if (char_value == '8')
                            int_value = 8;
                        //9
                        else if (char_value == '9')
                            int_value = 9;
                        //a
                        else if (char_value == 'a')
                            int_value = 10;
                        //b
                        else if (char_value == 'b')
                            int_value = 11;
                        //c
                        else if (char_value == 'c')
                            int_value = 12;
                        //d
                        else if (char_value == 'd')
                            int_value = 13;
                        //e
                        else if (char_value == 'e')
                            int_value = 14;
                        //f
                        else if (char_value == 'f')
                            int_value = 15;
                        //not hex
                        else
                            throw new Exception();


                        write_value = write_value + (int_value * multipler);
                    }

                    //先做Reset PIC流程
                    Reset_PIC();

                    // Packet layout: opcode, writer type, writer pin, address high and low, value
                    // high and low, then zero. Example: address 0x1A2B and value 0x00FF put 0x1A,
                    // 0x2B, 0x00, 0xFF in bytes 3 to 6.
                    Write_Local_Buffer[0] = 0x93;   // 0x93
                    Write_Local_Buffer[1] = Convert.ToByte(writer_type % 256);
                    Write_Local_Buffer[2] = Convert.ToByte(writer_type_pin % 256);
                    Write_Local_Buffer[3] = Convert.ToByte(write_adress / 256 % 256);
                    Write_Local_Buffer[4] = Convert.ToByte(write_adress % 256);
                    Write_Local_Buffer[5] = Convert.ToByte(write_value / 256 % 256);
                    Write_Local_Buffer[6] = Convert.ToByte(write_value % 256);
                    Write_Local_Buffer[7] = 0x00;
                    // The reply length asked for here is 4, against 16 for verify and program.
                    byte[] Write_Local_Buffer_Ack = CommandwithAck2(Write_Local_Buffer, 4, "");
                    Application.DoEvents();

                    //完成燒錄動作
                    ProcessAck(Write_Local_Buffer_Ack[1], Write_Local_Buffer_Ack[0]);
                    // The success text is set only after ProcessAck returns.
                    ProgressStatus1.Text = "Read Prog Success";
                    LogAMessage("Read Prog Success");
                    ProgressBar1.Value = ProgressBar1.Maximum;
                }

                catch (Exception)
                {
                    LogAMessage("Read Prog Fail");
                    MessageBox.Show("Read Prog Fail");
                    ProgressStatus1.Text = "Read Prog Fail";
                }
            }

            Button_end();
        }

        /// <summary>
        /// Reads one 16-bit word at a hex address with command 0x92 and shows it as four hex
        /// digits.
        /// </summary>
        private void btn_testing_Read_Click(object sender, EventArgs e)
        {
            //先把讀到的Hex Reader Buffer轉到Buffer Array
            hexTextBox1.GetBuffer();
            //先取得目前寫入器長度
            int writer_buffer_length = getwritertypelength(writer_type);
            //先把送出的Local Buffer建立起來
            byte[] Write_Local_Buffer = new byte[8];
            //停止Timer
            timer1.Stop();

            if (usbconnection == true)
            {
                try
                {
                    Button_start();
                    ProgressStatus1.Text = "Device Verify";
                    ProgressBar1.Maximum = (writer_buffer_length / 2) / 256 % 256;

                    // get address
                    int read_address = 0;
                    for (int i = 0; i < 4; ++i)
                    {
                        int multipler = 1;

                        for (int j = i; j != 0; --j)
                        {
                            multipler = multipler * 16;
                        }


                        int int_value = 0;
                        // Parsing follows the write handler: four hex characters, and any non-hex
                        // character is a failure.
                        char char_value = Convert.ToChar(txtBx_read_addr.Text.Substring(3 - i, 1).ToLower());

                        //0
                        if (char_value == '0')
                            int_value = 0;
                        //1
                        else if (char_value == '1')
                            int_value = 1;
                        //2
                        else if (char_value == '2')
                            int_value = 2;
                        //3
                        else if (char_value == '3')
                            int_value = 3;
                        //4
                        else if (char_value == '4')
                            int_value = 4;
                        //5
                        else if (char_value == '5')
                            int_value = 5;
                        //6
                        else if (char_value == '6')
                            int_value = 6;
                        //7
                        else if (char_value == '7')
                            int_value = 7;
                        //8
                        else if (char_value == '8')
                            int_value = 8;
                        //9
                        else if (char_value == '9')
                            int_value = 9;
                        //a
                        else if (char_value == 'a')
                            int_value = 10;
                        //b
                        else if (char_value == 'b')
                            int_value = 11;
                        //c
                        else if (char_value == 'c')
                            int_value = 12;
                        //d
                        else if (char_value == 'd')
                            int_value = 13;
                        //e
                        else if (char_value == 'e')
                            int_value = 14;
                        //f
                        else if (char_value == 'f')
                            int_value = 15;
                        //not hex
                        else
                            throw new Exception();


                        read_address = read_address + (int_value * multipler);
                    }

                    //先做Reset PIC流程
                    Reset_PIC();

                    Write_Local_Buffer[0] = 0x92;   // 0x92  Read Data Memory
                    Write_Local_Buffer[1] = Convert.ToByte(writer_type % 256);
                    Write_Local_Buffer[2] = Convert.ToByte(writer_type_pin % 256);
                    // The address goes out high byte first, as in the write command.
                    Write_Local_Buffer[3] = Convert.ToByte(read_address / 256 % 256);
                    Write_Local_Buffer[4] = Convert.ToByte(read_address % 256);
                    Write_Local_Buffer[5] = 0x00;
                    Write_Local_Buffer[6] = 0x00;
                    Write_Local_Buffer[7] = 0x00;
                    byte[] Write_Local_Buffer_Ack = CommandwithAck2(Write_Local_Buffer, 4, "");
                    Application.DoEvents();

                    // complete.  display message
                    // The reply is little-endian, low byte at [1] and high at [2], although the
                    // request address is sent high byte first. Example: [1]=0xAB, [2]=0x12 shows
                    // "12AB".
                    int current_read_value = Write_Local_Buffer_Ack[2] * 256 + Write_Local_Buffer_Ack[1];
                    // "X4" pads to four upper-case digits, so a value of 0xAB shows as "00AB".
                    this.txtBx_Read_value.Text = current_read_value.ToString("X4");
                    ProgressStatus1.Text = "Read data Success";
                    LogAMessage("Read data Success");
                    ProgressBar1.Value = ProgressBar1.Maximum;
                }

                catch (Exception)
                {
                    LogAMessage("Read data Fail");
                    MessageBox.Show("Read data Fail");
                    ProgressStatus1.Text = "Read data Fail";
                }
            }

            Button_end();
        }

        /// <summary>
        /// Enters programming mode with command 0x90, which carries writer_type and
        /// writer_type_pin. No reply bytes are expected; an error is logged and shown.
        /// </summary>
        private void btn_start_mode_Click(object sender, EventArgs e)
        {
            //先把讀到的Hex Reader Buffer轉到Buffer Array
            hexTextBox1.GetBuffer();
            //先取得目前寫入器長度
            int writer_buffer_length = getwritertypelength(writer_type);
            //先把送出的Local Buffer建立起來
            byte[] Write_Local_Buffer = new byte[8];
            //停止Timer
            timer1.Stop();

            if (usbconnection == true)
            {
                try
                {
                    Button_start();
                    // Uses the same progress maximum as verify, although this handler never moves
                    // the bar.
                    ProgressBar1.Maximum = (writer_buffer_length / 2) / 256 % 256;
                    //先做Reset PIC流程
                    Reset_PIC();


                    // Enter Program mode
                    Write_Local_Buffer[0] = 0x90;   // 0x90
                    Write_Local_Buffer[1] = Convert.ToByte(writer_type % 256);
                    Write_Local_Buffer[2] = Convert.ToByte(writer_type_pin % 256);
                    Write_Local_Buffer[3] = 0x00;
                    Write_Local_Buffer[4] = 0x00;
                    Write_Local_Buffer[5] = 0x00;
                    Write_Local_Buffer[6] = 0x00;
                    Write_Local_Buffer[7] = 0x00;
                    CommandwithAck2(Write_Local_Buffer, 0, "");
                    // No success text is set, so on success the status line keeps its earlier
                    // message.
                    Application.DoEvents();
                }

                catch (Exception)
                {
                    LogAMessage("Start Mode Fail");
                    MessageBox.Show("Start Mode Fail");
                    ProgressStatus1.Text = "Start Mode Fail";
                }
            }

            // Restores the buttons whichever way the command ended.
            Button_end();
        }

        /// <summary>
        /// Leaves programming mode with command 0x91. Unlike 0x90 it sends no pin byte; an error is
        /// logged and shown.
        /// </summary>
        private void btn_end_mode_Click(object sender, EventArgs e)
        {
            //先把讀到的Hex Reader Buffer轉到Buffer Array
            hexTextBox1.GetBuffer();
            //先取得目前寫入器長度
            int writer_buffer_length = getwritertypelength(writer_type);
            //先把送出的Local Buffer建立起來
            byte[] Write_Local_Buffer = new byte[8];
            //停止Timer
            timer1.Stop();

            if (usbconnection == true)
            {
                try
                {
                    Button_start();
                    ProgressBar1.Maximum = (writer_buffer_length / 2) / 256 % 256;
                    //先做Reset PIC流程
                    Reset_PIC();


                    Write_Local_Buffer[0] = 0x91;
                    Write_Local_Buffer[1] = Convert.ToByte(writer_type % 256);
                    Write_Local_Buffer[2] = 0x00;
                    Write_Local_Buffer[3] = 0x00;
                    Write_Local_Buffer[4] = 0x00;
                    Write_Local_Buffer[5] = 0x00;
                    Write_Local_Buffer[6] = 0x00;
                    Write_Local_Buffer[7] = 0x00;
                    // The returned reply is discarded, so only an exception marks failure.
                    CommandwithAck2(Write_Local_Buffer, 0, "");
                    Application.DoEvents();
                }

                catch (Exception)
                {
                    LogAMessage("End Mode Fail");
                    MessageBox.Show("End Mode Fail");
                    ProgressStatus1.Text = "End Mode Fail";
                }
            }

            Button_end();
        }

  

        /// <summary>
        /// Each radio handler runs both when its button is cleared and when it is selected. The
        /// Checked test limits the command to the newly selected button, and the Enabled and
        /// usbconnection tests stop a disabled button, or no connection, from sending.
        /// </summary>
        private void radioBuzOFF_CheckedChanged(object sender, EventArgs e)
        {
            if (this.usbconnection == true && radioBuzOFF.Checked == true && radioBuzOFF.Enabled == true)
            {
              radioBuzzer_buttonChanged(0);
            }
        }

        private void radioBuzz1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.usbconnection == true && radioBuzz1.Checked == true && radioBuzz1.Enabled == true)
            {
                radioBuzzer_buttonChanged(1);
            }
        }

        private void radioBuzz2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.usbconnection == true && radioBuzz2.Checked == true && radioBuzz2.Enabled == true)
            {
                radioBuzzer_buttonChanged(2);
            }
        }

        private void radioBuzz3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.usbconnection == true && radioBuzz3.Checked == true && radioBuzz3.Enabled == true)
            {
                // This button sends level 4.
                radioBuzzer_buttonChanged(4);
            }
        }

        /// <summary>
        /// Sends command 0x15 with the level in byte 1. It does no connection check of its own and
        /// relies on the callers' usbconnection test. Exceptions are swallowed with no message, so
        /// a failed change gives no feedback.
        /// </summary>
        private void radioBuzzer_buttonChanged(int level)
        {
            //先把送出的Local Buffer建立起來
            byte[] Write_Local_Buffer = new byte[8];
            //停止Timer
            timer1.Stop();

            try
            {
                Button_start();

                //先做Reset PIC流程
                Reset_PIC();

                Write_Local_Buffer[0] = 0x15;
                Write_Local_Buffer[1] = Convert.ToByte(level % 256);
                Write_Local_Buffer[2] = 0x00;
                Write_Local_Buffer[3] = 0x00;
                Write_Local_Buffer[4] = 0x00;
                Write_Local_Buffer[5] = 0x00;
                Write_Local_Buffer[6] = 0x00;
                Write_Local_Buffer[7] = 0x00;
                // Uses CommandwithAck with 0x08, where the other commands here use
                // CommandwithAck2.
                CommandwithAck(Write_Local_Buffer, 0x08, "");
                Application.DoEvents();
            }

            catch (Exception)
            {
            }

            // Runs after success and after a swallowed exception alike.
            Button_end();
        }

        /// <summary>
        /// Keeps the blank-check choice in bit 0 of writer_status. Ticking it also clears the
        /// serial option and the file name and checksum labels.
        /// </summary>
        private void chkBox_BlankCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBox_BlankCheck.Checked == true)
            {
                // Unticking the serial box raises its own handler first, which calls EnableButton
                // before writer_status changes; the EnableButton below runs again with the new
                // bit.
                this.chkBxSerialNo.Checked = false;
                // Sets bit 0 and keeps the other bits as they are.
                this.writer_status = this.writer_status | 0x0001;
                this.label2.Text = "Filename: ";
                this.txBxOpenfile.Text = "";
                this.label_w_checksum.Text = "";

                this.EnableButton();
            }
            else
            {
                // The mask 0xFFFE clears bit 0 and keeps bits 1 to 15; any bits above 15 are
                // cleared as well.
                this.writer_status = this.writer_status & 0xFFFE;

                this.EnableButton();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not from a
            // finalizer, and base.Dispose then releases the form itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
