/*
 * Lets the user pick the target chip family and package, saves that choice, reads status back from
 * the writer and flashes a .rom image through ProgramPic. The two selection handlers work as a
 * pair. comboBox1 fills listBox1 and sets writer_type before it selects an entry. That selection
 * fires listBox1's handler, which derives writer_type_pin, and both handlers end by writing the
 * pair to MyTest.txt through write_type_save_file. writer_type_get_from_e5 sends two commands with
 * CommandwithAck and copies the replies into shared fields such as PIC_version, e5_writer_type and
 * e5_config, then into labels and the buzzer radio buttons. The update handler parses and checks
 * the file, loads it into hexTextBox2, and drives prog_pic through erase, write, verify and
 * protect steps while timer1 is stopped.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Threading;
using System.IO;
using T_USB;

namespace Writer
{
    public partial class Test_Com : Form
    {
        #region Writer control
        /// <summary>
        /// Replaces MyTest.txt, resolved against the current working directory, with two decimal
        /// lines: writer_type first, then writer_type_pin. Both selection handlers call it, so the
        /// file holds the pair as of the last selection change.
        /// </summary>
        private void write_type_save_file()
        {
            string path = "MyTest.txt";
            // Delete the file if it exists.
            if (File.Exists(path))
            {
                File.Delete(path);
            }

            using (StreamWriter sw = File.CreateText(path))
            {
                sw.WriteLine(Convert.ToString(writer_type));
                sw.WriteLine(Convert.ToString(writer_type_pin));
            }
        }

        private void writer_type_sent(int w_type, int w_type_pin)
        {
        }

        /// <summary>
        /// Does nothing when usbconnection is false. Otherwise it stops timer1, calls Reset_PIC and
        /// sends two 8-byte commands: action 0x11, which carries the requested type and pin and is
        /// answered with 32 bytes, then action 0x2b, answered with 6 bytes. Any exception in the
        /// exchange lands in the catch below, including a reply shorter than the indexes read.
        /// </summary>
        private void writer_type_get_from_e5(int w_type, int w_type_pin)
        {
            byte[] txtmp = new byte[8];
            int[] StatusByte;
            byte[] rxdata;
            if (usbconnection)
            {
                // A stopped timer1 cannot raise Tick while the Application.DoEvents calls below
                // pump messages in the middle of the exchange.
                timer1.Stop();
                StatusByte = new int[32];
                try
                {
                    Reset_PIC();

                    txtmp[0] = 0x11;//ACtion 0x11 get type
                    // Only the low byte of each argument is sent, so a type of 258 goes out as 2.
                    // A negative argument leaves a negative remainder, which Convert.ToByte
                    // rejects with an exception.
                    txtmp[1] = Convert.ToByte(w_type % 256);
                    txtmp[2] = Convert.ToByte(w_type_pin % 256);
                    txtmp[3] = 0x00;
                    txtmp[4] = 0x00;
                    txtmp[5] = 0x00;
                    txtmp[6] = 0x00;
                    txtmp[7] = 0x00;
                    // The reply is read as bytes 2-3 PIC_version, 4 type, 5 pin, 6-7 the
                    // e5_checksum16 value, 8-9 PCB_version, 10-11 Serial_No, 12 the buzzer
                    // selector and 13 Err. Bytes 1 and 0 go to ProcessAck.
                    rxdata = CommandwithAck(txtmp, 32, "");
                    Application.DoEvents();
                    ProcessAck(rxdata[1], rxdata[0]);

                    // Two-byte fields are little-endian: bytes 0x39 then 0x03 give PIC_version
                    // 0x0339.
                    PIC_version = rxdata[2] + rxdata[3] * 256;
                    PCB_version = rxdata[8] + rxdata[9] * 256;
                    Serial_No = rxdata[10] + rxdata[11] * 256;
                    StatusByte[0] = rxdata[4];
                    StatusByte[1] = rxdata[5];
                    StatusByte[2] = rxdata[6] + rxdata[7] * 256;
                    // For type codes up to 3 only the low 14 bits of the 16-bit value are kept, so
                    // 0xC123 becomes 0x0123.
                    if (StatusByte[0] <= 3)
                    {
                        StatusByte[2] &= 0x3FFF;
                    }
                    StatusByte[3] = rxdata[12];
                    StatusByte[5] = rxdata[13];

                    txtmp[0] = 0x2b;//ACtion
                    txtmp[1] = 1;
                    txtmp[2] = 0xA0;
                    txtmp[3] = 0x40;
                    txtmp[4] = 2;
                    txtmp[5] = 0;
                    txtmp[6] = 0x00;
                    txtmp[7] = 0x00;
                    // This reply has the opposite layout to the first: bytes 3 and 2 go to
                    // ProcessAck, and bytes 0 and 1 form the little-endian value kept in
                    // StatusByte[4].
                    rxdata = CommandwithAck(txtmp, 6, "");
                    Application.DoEvents();
                    ProcessAck(rxdata[3], rxdata[2]);
                    StatusByte[4] = rxdata[0] + rxdata[1] * 256;
                    // PIC_version is shown as two hex fields split at the byte boundary. Values of
                    // 0x1000 and above get a two-digit major part, so 0x1234 shows as 12.34 and
                    // 0x0339 as 3.39.
                    if ((PIC_version / 0x1000) > 0)
                    {
                        lb_pic_version.Text =
                            ((PIC_version / 0x100) % 0x100).ToString("X2") + "." +
                            (PIC_version % 0x100).ToString("X2");
                    }
                    else
                    {
                        lb_pic_version.Text =
                            ((PIC_version / 0x100) % 0x100).ToString("X1") + "." +
                            (PIC_version % 0x100).ToString("X2");
                    }
                    // PCB_version is read as decimal instead. 1203 shows as 12.03, and 203 shows
                    // as 2.03 because its major part is taken modulo 10.
                    if ((PCB_version / 1000) > 0)
                    {
                        lb_pcb_version.Text =
                            ((PCB_version / 100) % 100).ToString("D2") + "." +
                            (PCB_version % 100).ToString("D2");
                    }
                    else
                    {
                        lb_pcb_version.Text =
                            ((PCB_version / 100) % 10).ToString("D1") + "." +
                            (PCB_version % 100).ToString("D2");
                    }
                    // Serial_No comes from two bytes, so it is at most 0xFFFF, and it prints as
                    // four hex digits: 0x00AB prints as 00AB.
                    lb_serial_no.Text = (Serial_No % 0x10000).ToString("X4");
                    // Bits 4 to 15 must equal 0x033 and the low nibble must be 9 or more. For a
                    // two-byte value this accepts only 0x0339 to 0x033F; 0x0338 and 0x0340 both
                    // fall through to the update prompt.
                    if ((PIC_version / 0x10) % 0x1000 == 0x33 &
                        PIC_version % 0x10 >= 0x09)
                    {
                        // The e5_ fields, Err and the buzzer buttons change only on this accepted
                        // path. The other branch only reports and logs.
                        Err = StatusByte[5];
                        e5_writer_type = StatusByte[0];
                        e5_writer_type_pin = StatusByte[1];
                        e5_checksum16 = StatusByte[2];
                        e5_config = StatusByte[4];
                        // Buzzer values 0, 1 and 2 each select their own button; any other value
                        // selects radioBuzz3.
                        if (StatusByte[3] == 0)
                        {
                            radioBuzOFF.Checked = true;
                        }
                        else if (StatusByte[3] == 1)
                        {
                            radioBuzz1.Checked = true;
                        }
                        else if (StatusByte[3] == 2)
                        {
                            radioBuzz2.Checked = true;
                        }
                        else
                        {
                            radioBuzz3.Checked = true;
                        }
                        // Bit 1 of writer_status is set before status_display_update and
                        // get_rolling_buffer run, so both see it set.
                        writer_status |= 2;
                        status_display_update();
                        get_rolling_buffer();

                    }
                    else
                    {
                        MessageBox.Show("Please Update New Writer-E5 firmware");
                        LogAMessage("Writer-E5 is not supported.");
                        ProgressStatus1.Text = "E5.Error";
                    }
                }
                catch (Exception ex)
                {
                    // Every failure in the exchange, whatever its cause, is reported as a
                    // time-out, and the exception message is logged.
                    MessageBox.Show("Communication E5 TimeOut.");
                    LogAMessage(ex.Message);
                    ProgressStatus1.Text = "E5.Error";
                }
            }
        }
        #endregion
        private void timer3_Tick(object sender, EventArgs e)
        {

        }
        #region updates
        /// <summary>
        /// Reads a .rom text laid out as a four-hex-digit length, a header of that length, another
        /// four-hex-digit length, an MD5 string of that length, and then the 3DES-encrypted hex
        /// image. For example, if the text starts "0003ABC002F", the header is "ABC", the MD5
        /// length 0x002F (47) is read from index 7, and the MD5 text starts at index 11 (3 + 8).
        /// </summary>
        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProgramPic prog_pic = new ProgramPic(t_USB1);
            FileStream fs1 = null;
            string content = "";
            string header = "";
            string md5 = "";
            string hexstr;

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "rom file (*.rom)|*.rom";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (openFileDialog1.CheckFileExists)
                {
                    fs1 = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read);
                    StreamReader sr = new StreamReader(fs1);
                    content = sr.ReadToEnd();
                    fs1.Close();
                }
            }

            // A cancelled dialog leaves content empty, so this check also ends the handler, before
            // timer1 is stopped.
            if (content.Length < 16)
            {
                return;
            }
            try
            {
                // The header offset is fixed at 4. The second length field sits right after the
                // header, and the payload starts after both lengths, both strings and 8 digits of
                // length fields.
                header = content.Substring(4, Convert.ToInt32(content.Substring(0, 4), 16));
                md5 = content.Substring((header.Length + 8), Convert.ToInt32(content.Substring(header.Length + 4, 4), 16));
                hexstr = Crypto.decrypt3des(content.Substring(header.Length + 8 + md5.Length), "FIRMWARE_KEY_PLACEHOLDER");//hex
            }
            catch (Exception)
            {
                // A malformed file changes nothing, as a short one does.
                return;
            }
            MD5 md5_hasher = new MD5CryptoServiceProvider();
            ASCIIEncoding ascii = new ASCIIEncoding();
            // The hash covers the ASCII bytes of the still-encrypted remainder, not the decrypted
            // hex.
            byte[] hash = md5_hasher.ComputeHash(ascii.GetBytes(content.Substring(header.Length + 8 + md5.Length)));

            // BitConverter.ToString yields uppercase hex pairs joined by hyphens, such as
            // 9E-10-..., so the stored MD5 must be in exactly that 47-character form. Any mismatch
            // returns before anything reaches the chip.
            if (BitConverter.ToString(hash) == md5)
            {
                hexTextBox2.LoadStringINHex(hexstr);
            }
            else
            {
                return;
            }

            // Each chip word is two image bytes, low byte first, so 0x4400 bytes hold 0x2200
            // words. Words 0x0000-0x1FFF go through LoadProgramC, 0x2000-0x20FF follow
            // LoadConfiguration, and 0x2100-0x21FF go through LoadDataC.
            byte[] data = hexTextBox2.GetBuffer();
            // timer1 stays stopped through erase, write, verify and protect. It is started again
            // after the finally block, on success or error.
            timer1.Stop();
            try
            {
                ProgressBar1.Minimum = 0;
                ProgressBar1.Maximum = 100;
                ProgressBar1.Value = 0;
                // An image of the wrong size is refused before the chip is erased.
                if (data.Length != 0x4400)
                {
                    throw new Exception();
                }
                #region Erasing
                // Erasing walks seven steps from LoadConfiguration before ChipErase, the same walk
                // the code-protect section repeats. It then waits 8 ms before the program pin is
                // cleared.
                ProgressStatus1.Text = "Erasing...";
                prog_pic.SetProgramPin();
                prog_pic.LoadConfiguration(0x7FFE);
                prog_pic.IncrementAddress(); //0
                prog_pic.IncrementAddress(); //1
                prog_pic.IncrementAddress(); //2
                prog_pic.IncrementAddress(); //3
                prog_pic.IncrementAddress(); //4
                prog_pic.IncrementAddress(); //5
                prog_pic.IncrementAddress(); //6
                prog_pic.ChipErase(); //7
                System.Threading.Thread.Sleep(8);
                prog_pic.ClrProgramPin();
                #endregion
                #region Writing..
                ProgressStatus1.Text = "Writing...";
                prog_pic.SetProgramPin();
                prog_pic.LoadConfiguration(0x7FFE);
                // These 256 steps only advance the address across the 0x2000-0x20FF words so that
                // the next loop loads the 0x2100 region; nothing is loaded here.
                for (int address = 0x2000; address < 0x2100; address++)
                {
                    prog_pic.IncrementAddress();
                }

                
                // Data words use only the low image byte, shifted left one bit. Each word is
                // loaded, erase-programmed with an 8 ms pause, then the address advances. Progress
                // only reaches (0xFF*100)/0x2200 = 2 percent in this pass.
                for (int address = 0x2100; address < 0x2200; address++)
                {
                    prog_pic.LoadDataC();
                    prog_pic.Load((data[address * 2 + 0] << 1));
                    prog_pic.BeginEraseProgram();
                    System.Threading.Thread.Sleep(8);
                    prog_pic.IncrementAddress();
                    Application.DoEvents();
                    ProgressBar1.Value = ((address - 0x2100) * 100) / 0x2200;
                }
                // The program pin is dropped for 2 ms and raised again between the data pass and
                // the program pass.
                prog_pic.ClrProgramPin();
                System.Threading.Thread.Sleep(2);
                prog_pic.SetProgramPin();
                //程序储存区
                for (int address = 0; address < 0x2000; address++)
                {
                    prog_pic.LoadProgramC();
                    // Builds the 16-bit word from its two bytes and shifts it left one bit. Bytes
                    // 0x34 and 0x12 give (0x34<<1)+(0x12<<9) = 0x68+0x2400 = 0x2468, which is
                    // 0x1234<<1.
                    prog_pic.Load((data[address * 2 + 0] << 1) + (data[address * 2 + 1] << 9));
                    // Words are latched one at a time and programmed in blocks of eight, at each
                    // address ending in 7 (7, 15, ...). Because 0x2000 is a multiple of 8, the
                    // last block closes at 0x1FFF.
                    if (address % 8 == 7)
                    {
                        prog_pic.BeginProgram();
                        System.Threading.Thread.Sleep(1);
                        prog_pic.EndProgram();
                    }
                    prog_pic.IncrementAddress();
                    Application.DoEvents();
                    // Progress is offset by 0x100 words: address 0 shows 2 percent and 0x1FFF
                    // shows (0x20FF*100)/0x2200 = 97.
                    ProgressBar1.Value = ((address + 0x100) * 100) / 0x2200;
                }
                // After re-entering the configuration region, words 0x2000-0x2003 are latched and
                // programmed together once, at 0x2003.
                prog_pic.LoadConfiguration(0x7FFE);
                for (int address = 0x2000; address < 0x2004; address++)
                {
                    prog_pic.LoadProgramC();
                    prog_pic.Load((data[address * 2 + 0] << 1) + (data[address * 2 + 1] << 9));
                    if (address % 4 == 3)
                    {
                        prog_pic.BeginProgram();
                        System.Threading.Thread.Sleep(1);
                        prog_pic.EndProgram();
                    }
                    prog_pic.IncrementAddress();
                    Application.DoEvents();
                    ProgressBar1.Value = ((address + 0x100) * 100) / 0x2200;
                }

                // Three more steps reach the position seven steps past LoadConfiguration, the one
                // the code-protect section also reaches. It receives image word 0x2005. Since +
                // binds before |, the shifted word is built first and then ORed with 0x4000.
                prog_pic.IncrementAddress();
                prog_pic.IncrementAddress();
                prog_pic.IncrementAddress();
                prog_pic.LoadProgramC();
                prog_pic.Load((data[0x2005 * 2 + 0] << 1) + (data[0x2005 * 2 + 1] << 9) | 0x4000);
                prog_pic.BeginEraseProgram();
                System.Threading.Thread.Sleep(8);
                prog_pic.ClrProgramPin();
                #endregion
                #region Verifying..
                ProgressStatus1.Text = "Verifying...";
                // A failed size check here still goes to the catch, so verification never starts
                // on a wrong-sized image.
                if (data.Length != 0x4400)
                {
                    throw new Exception();
                }
                int data_word;
                prog_pic.SetProgramPin();
                // Each program word is read back and compared byte by byte with the image. The
                // first mismatch throws, so the code-protect section is skipped.
                for (int address = 0; address < 0x2000; address++)
                {
                    data_word = prog_pic.ReadProgram();
                    // data_word & 0xff is the low byte and (data_word / 256) & 0xff the next one,
                    // so a read of 0x1234 must match image bytes 0x34 then 0x12.
                    if (data[address * 2 + 0] != Convert.ToByte(data_word & 0xff))
                    {
                        throw new Exception();
                    }
                    else if (data[address * 2 + 1] != Convert.ToByte((data_word / 256) & 0xff))
                    {
                        throw new Exception();
                    }
                    Application.DoEvents();
                    ProgressBar1.Value = (address * 100) / 0x2200;
                }
                prog_pic.LoadConfiguration(0x7FFE);
                // All 256 words of this region are read, but a mismatch fails only for
                // 0x2000-0x2003, the four words programmed in the loop above. Later words are read
                // and their result ignored.
                for (int address = 0x2000; address < 0x2100; address++)
                {
                    data_word = prog_pic.ReadProgram();
                    if (data[address * 2 + 0] != Convert.ToByte(data_word & 0xff))
                    {
                        if (address < 0x2004)
                            throw new Exception();
                    }
                    else if (data[address * 2 + 1] != Convert.ToByte((data_word / 256) & 0xff))
                    {
                        if (address < 0x2004)
                            throw new Exception();
                    }
                    Application.DoEvents();
                    ProgressBar1.Value = (address * 100) / 0x2200;
                }
                // Data words are checked on their low byte only, the byte the data pass loaded.
                for (int address = 0x2100; address < 0x2200; address++)
                {
                    data_word = prog_pic.ReadData();
                    if (data[address * 2 + 0] != Convert.ToByte(data_word & 0xff))
                    {
                        throw new Exception();
                    }
                    Application.DoEvents();
                    ProgressBar1.Value = (address * 100) / 0x2200;                
                }

                prog_pic.ClrProgramPin();
                #endregion
                #region Setting code protect
                if (data.Length != 0x4400)
                {
                    throw new Exception();
                }
                prog_pic.SetProgramPin();
                prog_pic.LoadConfiguration(0x7FFE);
                prog_pic.IncrementAddress(); //0
                prog_pic.IncrementAddress(); //1
                prog_pic.IncrementAddress(); //2
                prog_pic.IncrementAddress(); //3
                prog_pic.IncrementAddress(); //4
                prog_pic.IncrementAddress(); //5
                prog_pic.IncrementAddress(); //6
                prog_pic.LoadProgramC();
                // Precedence makes this ((lo<<1)+(hi<<9)) & ~0x4000 | 0x0100. The word from the
                // writing section is reloaded at the same position, this time with bit 0x4000
                // cleared and bit 0x0100 set.
                prog_pic.Load((data[0x2005 * 2 + 0] << 1) + (data[0x2005 * 2 + 1] << 9) & ~0x4000 | 0x0100);
                prog_pic.BeginEraseProgram();
                System.Threading.Thread.Sleep(8);

                // The read-back word is compared with the unshifted image word, both masked with
                // ~0xF100, so bits 8 and 12-15 are ignored. For example, image 0x3FFF and read
                // 0x0EFF both reduce to 0x0EFF and pass.
                data_word = prog_pic.ReadProgram();
                if ((data[0x2005 * 2 + 0] + (data[0x2005 * 2 + 1] << 8) & ~0xF100) != (data_word & ~0xF100))
                {
                    throw new Exception();
                }

                #endregion
                ProgressStatus1.Text = "Done.";
                LogAMessage("Firmware Updated Success.");
            }
            catch
            {
                // Every exception raised in the try, whether from a size check, a ProgramPic call
                // or a mismatch, ends here. The chip stays in whatever state the failing step left
                // it.
                ProgressStatus1.Text = "Error.";
                LogAMessage("Firmware Updated Error.");
                MessageBox.Show("Error");
            }
            finally
            {
                // The program pin is released on every exit from the try, including the error
                // path, but only while usbconnection is true.
                if (usbconnection == true)
                {
                    prog_pic.ClrProgramPin();
                }
            }
            timer1.Start();
        }


        #endregion

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form's title text serves as the about message.
            MessageBox.Show(this.Text);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rebuilds listBox1 for the family chosen in comboBox1 and sets writer_type to that
        /// family's code. If the code was already the same, the stored writer_type_pin picks the
        /// package entry; otherwise the first entry is chosen. Setting SelectedIndex raises
        /// listBox1_SelectedIndexChanged, which rewrites writer_type_pin from the index, so
        /// writer_type is assigned before each selection to make that handler take the right
        /// branch. Text matching no listed family falls to the last branch, code 11.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the code from before this change so that a switch of family can be detected at
            // the end.
            int type_changed = writer_type;
            listBox1.Items.Clear();
            if (comboBox1.Text == "MK7A10P")
            {
                listBox1.Items.Add("MK7A10P-Die");
                listBox1.Items.Add("MK7A10PS14C");
                listBox1.Items.Add("MK7A10PS18C");
                // With the code already 1, pin 3 selects index 2 and pin 2 selects index 1. Any
                // other pin selects index 0, which the list handler then turns back into pin 1.
                if (writer_type == 1)
                {
                    if (writer_type_pin == 3)
                    {
                        listBox1.SelectedIndex = 2;
                    }
                    else
                        if (writer_type_pin == 2)
                    {
                        listBox1.SelectedIndex = 1;
                    }
                    else
                    {
                        listBox1.SelectedIndex = 0;
                    }
                }
                else
                {
                    writer_type = 1;
                    listBox1.SelectedIndex = 0;
                }
                writer_type = 1;
                ic_model = ic_name.MK7A10P;
            }
            else
                if (comboBox1.Text == "MK7A11P")
                {
                    listBox1.Items.Add("MK7A11PS8C / Die");
                    listBox1.Items.Add("MK7A11PS14C");
                    // Two-entry families (codes 3, 22 and 19) follow one pattern: pin 2 selects
                    // index 1 and every other pin selects index 0.
                    if (writer_type == 3)
                    {
                        if (writer_type_pin == 2)
                        {
                            listBox1.SelectedIndex = 1;
                        }
                        else
                        {
                            listBox1.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        writer_type = 3;
                        listBox1.SelectedIndex = 0;
                    }
                    writer_type = 3;
                    ic_model = ic_name.MK7A11P;
                }
                else
                    if (comboBox1.Text == "MK6A12P")
                    {
                        listBox1.Items.Add("MK6A12PS8C / Die");
                        listBox1.Items.Add("MK6A12PS14C");
                        if (writer_type == 22)
                        {
                            if (writer_type_pin == 2)
                            {
                                listBox1.SelectedIndex = 1;
                            }
                            else
                            {
                                listBox1.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            writer_type = 22;
                            listBox1.SelectedIndex = 0;
                        }
                        writer_type = 22;
                        ic_model = ic_name.MK6A12P;
                    }
                    else
                        if (comboBox1.Text == "MK6A11P")
                        {
                            listBox1.Items.Add("MK6A11PS8C / Die");
                            listBox1.Items.Add("MK6A11PS14C");
                            if (writer_type == 19)
                            {
                                if (writer_type_pin == 2)
                                {
                                    listBox1.SelectedIndex = 1;
                                }
                                else
                                {
                                    listBox1.SelectedIndex = 0;
                                }
                            }
                            else
                            {
                                writer_type = 19;
                                listBox1.SelectedIndex = 0;
                            }
                            writer_type = 19;
                            ic_model = ic_name.MK6A11P;
                        }
                        else
                            if (comboBox1.Text == "MK7A20P")
                            {
                                listBox1.Items.Add("MK7A20P-Die");
                                listBox1.Items.Add("MK7A20PS18C");
                                listBox1.Items.Add("MK7A20PS20C");
                                listBox1.Items.Add("MK7A20PS28C");
                                // For code 2, pins 4, 3 and 2 select indexes 3, 2 and 1; any other
                                // pin selects index 0.
                                if (writer_type == 2)
                                {
                                    if (writer_type_pin == 4)
                                    {
                                        listBox1.SelectedIndex = 3;
                                    }
                                    else
                                        if (writer_type_pin == 3)
                                        {
                                            listBox1.SelectedIndex = 2;
                                        }
                                        else
                                            if (writer_type_pin == 2)
                                            {
                                                listBox1.SelectedIndex = 1;
                                            }
                                            else
                                            {
                                                listBox1.SelectedIndex = 0;
                                            }
                                }
                                else
                                {
                                    writer_type = 2;
                                    listBox1.SelectedIndex = 0;
                                }
                                writer_type = 2;
                                ic_model = ic_name.MK7A20P;
                            }
                            else
                                if (comboBox1.Text == "MK7A21P")
                                {
                                    listBox1.Items.Add("MK7A21PS8C / Die");
                                    listBox1.Items.Add("MK7A21PS14C");
                                    listBox1.Items.Add("MK7A21PS18C");
                                    if (writer_type == 4)
                                    {
                                        if (writer_type_pin == 3)
                                        {
                                            listBox1.SelectedIndex = 2;
                                        }
                                        else
                                            if (writer_type_pin == 2)
                                            {
                                                listBox1.SelectedIndex = 1;
                                            }
                                            else
                                            {
                                                listBox1.SelectedIndex = 0;
                                            }
                                    }
                                    else
                                    {
                                        writer_type = 4;
                                        listBox1.SelectedIndex = 0;
                                    }
                                    writer_type = 4;
                                    ic_model = ic_name.MK7A21P;
                                }
                                else
                                    if (comboBox1.Text == "MK7A25P")
                                    {
                                        listBox1.Items.Add("MK7A25PS8C / Die");
                                        listBox1.Items.Add("MK7A25PS14C");
                                        listBox1.Items.Add("MK7A25PS18C");
                                        if (writer_type == 18)
                                        {
                                            if (writer_type_pin == 3)
                                            {
                                                listBox1.SelectedIndex = 2;
                                            }
                                            else
                                                if (writer_type_pin == 2)
                                                {
                                                    listBox1.SelectedIndex = 1;
                                                }
                                                else
                                                {
                                                    listBox1.SelectedIndex = 0;
                                                }
                                        }
                                        else
                                        {
                                            writer_type = 18;
                                            listBox1.SelectedIndex = 0;
                                        }
                                        writer_type = 18;
                                        ic_model = ic_name.MK7A25P;
                                    }
                                    else
                                        if (comboBox1.Text == "MK7A22P")
                                        {
                                            listBox1.Items.Add("MK7A22PS8C / Die");
                                            listBox1.Items.Add("MK7A22PS14C");
                                            listBox1.Items.Add("MK7A22PS20C");
                                            listBox1.Items.Add("MK7A22PS24C");
                                            listBox1.Items.Add("MK7A22PD24C");
                                            listBox1.Items.Add("MK7A22PS28C");
                                            listBox1.Items.Add("MK7A22PS32C");
                                            if (writer_type == 8)
                                            {
                                                // Pins 1 to 7 map straight to indexes 0 to 6. A pin
                                                // outside that range is reset to 1 first, so pin 5
                                                // selects index 4 and pin 9 selects index 0.
                                                if (writer_type_pin > 7 || writer_type_pin < 1)
                                                {
                                                    writer_type_pin = 1;
                                                    listBox1.SelectedIndex = 0;
                                                }
                                                else
                                                {
                                                    listBox1.SelectedIndex = writer_type_pin - 1;
                                                }
                                            }
                                            else
                                            {
                                                writer_type = 8;
                                                listBox1.SelectedIndex = 0;
                                            }
                                            writer_type = 8;
                                            ic_model = ic_name.MK7A22P;
                                        }
                                        else
                                            if (comboBox1.Text == "MK7A23P")
                                            {
                                                listBox1.Items.Add("MK7A23PS8C / Die");
                                                listBox1.Items.Add("MK7A23PS14C");
                                                listBox1.Items.Add("MK7A23PS20C");
                                                listBox1.Items.Add("MK7A23PS24C");
                                                listBox1.Items.Add("MK7A23PD24C");
                                                listBox1.Items.Add("MK7A23PS28C");
                                                listBox1.Items.Add("MK7A23PS32C");
                                                if (writer_type == 12)
                                                {
                                                    if (writer_type_pin > 7 || writer_type_pin < 1)
                                                    {
                                                        writer_type_pin = 1;
                                                        listBox1.SelectedIndex = 0;
                                                    }
                                                    else
                                                    {
                                                        listBox1.SelectedIndex = writer_type_pin - 1;
                                                    }
                                                }
                                                else
                                                {
                                                    writer_type = 12;
                                                    listBox1.SelectedIndex = 0;
                                                }
                                                writer_type = 12;
                                                ic_model = ic_name.MK7A23P;
                                            }
                                            else
                                                if (comboBox1.Text == "MK9A120P")
                                                {
                                                    // Single-entry families get one item and no pin
                                                    // lookup. Selecting index 0 makes the list handler
                                                    // set pin 1.
                                                    listBox1.Items.Add("MK9A120P-Die");
                                                    writer_type = 6;
                                                    listBox1.SelectedIndex = 0;
                                                    ic_model = ic_name.MK9A120P;
                                                }
                                                else
                                                    if (comboBox1.Text == "MK8A03P")
                                                    {
                                                        listBox1.Items.Add("MK8A03P-Die");
                                                        writer_type = 10;
                                                        listBox1.SelectedIndex = 0;
                                                        ic_model = ic_name.MK8A03P;
                                                    }
                                                    else
                                                        if (comboBox1.Text == "MK9A50P")
                                                        {
                                                            listBox1.Items.Add("MK9A50P-Die");
                                                            writer_type = 13;
                                                            listBox1.SelectedIndex = 0;
                                                            ic_model = ic_name.MK9A50P;
                                                        }
                                                        else
                                                            if (comboBox1.Text == "MK9A35BP/EP")
                                                            {
                                                                listBox1.Items.Add("MK9A35BP/EP-Die");
                                                                writer_type = 14;
                                                                listBox1.SelectedIndex = 0;
                                                                ic_model = ic_name.MK9A35BP;
                                                            }
                                                            else
                                                                if (comboBox1.Text == "MK9A80P")
                                                                {
                                                                    listBox1.Items.Add("MK9A80P-Die");
                                                                    writer_type = 5;
                                                                    listBox1.SelectedIndex = 0;
                                                                    ic_model = ic_name.MK9A80P;
                                                                }
                                                                else
                                                                {
                                                                    listBox1.Items.Add("MK9A35P-Die");
                                                                    writer_type = 11;
                                                                    listBox1.SelectedIndex = 0;
                                                                    ic_model = ic_name.MK9A35P;
                                                                }
            // Only a switch to a different family clears the blank-check and serial checkboxes,
            // the open-file labels and bit 0 of writer_status; re-picking the same family keeps
            // them. The 0xFFFE mask also clears any bits above 15.
            if (type_changed != writer_type)
            {
                chkBox_BlankCheck.Checked = false;
                chkBxSerialNo.Checked = false;
                writer_status &= 0xFFFE;
                label2.Text = "Filename: ";
                txBxOpenfile.Text = "";
                label_w_checksum.Text = "";
                EnableButton();
            }
            // Saves on every call, changed or not. The list handler has also saved whenever the
            // selection above raised it.
            write_type_save_file();
        }

        /// <summary>
        /// Turns the selected package index into writer_type_pin for the current writer_type and
        /// shows the entry in label1. Index 0 always gives pin 1. Otherwise the pin grows with the
        /// index up to the family's entry count: 3 for codes 1, 4 and 18, 2 for codes 3, 19 and 22,
        /// 4 for code 2 and 7 for codes 8 and 12.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (writer_type == 1)
            {
                label1.Text = "Device: " + listBox1.Items[listBox1.SelectedIndex].ToString();
                if (listBox1.SelectedIndex == 0)
                {
                    writer_type_pin = 1;
                }
                else
                    if (listBox1.SelectedIndex == 1)
                    {
                        writer_type_pin = 2;
                    }
                    else
                    {
                        writer_type_pin = 3;
                    }
            }
            else
                if (writer_type == 3 || writer_type == 19 || writer_type == 22)
                {
                    label1.Text = "Device: " + listBox1.Items[listBox1.SelectedIndex].ToString();
                    if (listBox1.SelectedIndex == 0)
                    {
                        writer_type_pin = 1;
                    }
                    else
                    {
                        writer_type_pin = 2;
                    }
                }
                else
                    if (writer_type == 2) //MK7A20P
                    {
                        label1.Text = "Device: " + listBox1.Items[listBox1.SelectedIndex].ToString();
                        if (listBox1.SelectedIndex == 0)
                        {
                            writer_type_pin = 1;
                        }
                        else
                            if (listBox1.SelectedIndex == 1)
                            {
                                writer_type_pin = 2;
                            }
                            else
                                if (listBox1.SelectedIndex == 2)
                                {
                                    writer_type_pin = 3;
                                }
                                else
                                {
                                    writer_type_pin = 4;
                                }
                    }
                    else
                        if (writer_type == 4)
                        {
                            label1.Text = "Device: " + listBox1.Items[listBox1.SelectedIndex].ToString();
                            if (listBox1.SelectedIndex == 0)
                            {
                                writer_type_pin = 1;
                            }
                            else
                                if (listBox1.SelectedIndex == 1)
                                {
                                    writer_type_pin = 2;
                                }
                                else
                                {
                                    writer_type_pin = 3;
                                }
                        }
                        else
                            if (writer_type == 18)
                            {
                                label1.Text = "Device: " + listBox1.Items[listBox1.SelectedIndex].ToString();
                                if (listBox1.SelectedIndex == 0)
                                {
                                    writer_type_pin = 1;
                                }
                                else
                                    if (listBox1.SelectedIndex == 1)
                                    {
                                        writer_type_pin = 2;
                                    }
                                    else
                                    {
                                        writer_type_pin = 3;
                                    }
                            }
                            else
                                if (writer_type == 8 || writer_type == 12)
                                {
                                    label1.Text = "Device: " + listBox1.Items[listBox1.SelectedIndex].ToString();
                                    // Here the pin is simply index + 1, the inverse of the
                                    // writer_type_pin - 1 that comboBox1 uses to restore the
                                    // selection.
                                    writer_type_pin = listBox1.SelectedIndex + 1;
                                }
                                else
                                {
                                    // Single-entry families and any code not listed above use pin
                                    // 1.
                                    label1.Text = "Device: " + listBox1.Items[listBox1.SelectedIndex].ToString();
                                    writer_type_pin = 1;
                                }
            // Writes the new pin to MyTest.txt together with the current writer_type.
            write_type_save_file();
        }
    }
}
