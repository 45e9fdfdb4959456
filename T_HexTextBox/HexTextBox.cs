/*
 * Shows binary data as an editable hex dump in a RichTextBox. Each row holds an address,
 * nData_per_Row groups of 1, 2 or 4 bytes, and a character column. The loaders take a file stream,
 * a byte array, spaced hex text or Intel HEX text, and all of them build the same row text from
 * the shared grouping and endian fields. GetBuffer parses the hex column of that text back into
 * bytes, so it must run with the same settings the rows were built with. Editing only overwrites:
 * OnKeyDown filters keys, OnKeyPress replaces the character under the caret, RecalString mirrors
 * the change into the other column, and DetectInvlidPlace moves the caret off the address,
 * separator and padding columns.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace T_HexTextBox
{
    /// <summary>
    /// Every row has a fixed shape: 8 address digits, "h: ", each group followed by a space, "; ",
    /// then one character per byte. All caret, edit and GetBuffer logic computes columns from that
    /// shape and the current settings.
    /// </summary>
    [ToolboxBitmap(typeof(HexTextBox),"T_HexTextBox.HexTextBox.bmp")]
    public class HexTextBox : System.Windows.Forms.UserControl
    {
        #region 定义变量
        /// <summary>
        /// Little writes each group's bytes last-to-first in the hex column, so a Word holding 01
        /// 02 shows as 0201, while Big shows 0102. The character column is in memory order either
        /// way.
        /// </summary>
        public enum Endian_Mode
        {
            Little,
            Big
        }
        /// <summary>
        /// Each value is the number of hex digits in one group; the nNibble setter halves it to get
        /// the bytes per group (2 gives 1, 4 gives 2, 8 gives 4).
        /// </summary>
        public enum Data_type
        {
            Byte = 2,
            Word = 4,
            DWord = 8
        }

        /// <summary>
        /// Chunk size for LoadFile. Row starts are tested on the offset in the file, so rows run on
        /// across chunks; a group must not straddle two chunks (2048 is a multiple of 1, 2 and 4).
        /// </summary>
        private const int c_ReadSize = 2048;
        /// <summary>
        /// Address width in hex digits. With the "h: " suffix every line's data begins at column
        /// c_AddrSize + 3 = 11, which the caret logic depends on.
        /// </summary>
        private const int c_AddrSize = 8;
        /// <summary>
        /// Hex digits per group; it must stay twice _nByte, which the nNibble setter keeps in step.
        /// </summary>
        private int _nNibble = 2;
        /// <summary>
        /// Bytes per group: the step through the data and the width of one group in the character
        /// column.
        /// </summary>
        private int _nByte = 1;
        /// <summary>
        /// Groups per row. A row holds _nData_per_Row * _nByte bytes, and the address counts
        /// groups, so with Word and 8 per row the second row is labelled 00000008h. It must be
        /// positive, because the loaders take offsets modulo it.
        /// </summary>
        private int _nData_per_Row = 8;

        /// <summary>
        /// Byte count of the data last loaded; AppendBin trims the parsed buffer to it, which drops
        /// the zeros shown in a short last group.
        /// </summary>
        private long _filesize;
        /// <summary>
        /// When false, OnKeyDown suppresses every editing key in both columns.
        /// </summary>
        private bool _forceoverwrite = true;

        /// <summary>
        /// Checked only in OnKeyDown; the load methods still replace the text while it is set.
        /// </summary>
        private bool _ReadOnly = false;
        private Endian_Mode _Endian;
        /// <summary>
        /// True when the last KeyDown was Left. KeyPress and KeyUp pass its inverse to
        /// DetectInvlidPlace as the direction, so typing and every other key push the caret
        /// rightwards past separators.
        /// </summary>
        private bool gotleftkey = false;
        #endregion

        #region 组件设计
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// WordWrap is off so each row stays one display line, because the caret code takes columns
        /// from GetFirstCharIndexOfCurrentLine, which counts display lines.
        /// </summary>
        private System.Windows.Forms.RichTextBox TextBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks a borderless RichTextBox in Courier New so rows line up, and wires the mouse and
        /// key handlers that keep the caret and the two columns in step.
        /// </summary>
        private void InitializeComponent()
        {
            this.TextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // TextBox1
            // 
            this.TextBox1.AutoWordSelection = true;
            this.TextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBox1.DetectUrls = false;
            this.TextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBox1.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBox1.Location = new System.Drawing.Point(0, 0);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(427, 334);
            this.TextBox1.TabIndex = 0;
            this.TextBox1.Text = "";
            this.TextBox1.WordWrap = false;
            this.TextBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            this.TextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.TextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            this.TextBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            // 
            // HexTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TextBox1);
            this.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Name = "HexTextBox";
            this.Size = new System.Drawing.Size(427, 334);
            this.ResumeLayout(false);
        }
        #endregion

        #region 构造与函数
        public HexTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载二进制文件
        /// </summary>
        /// <param name="fs">打开的二进制文件指针</param>
        public void LoadFile(FileStream fs)
        {
            // Closing this reader at the end also closes fs, so the stream cannot be used after
            // the call.
            BinaryReader b = new BinaryReader(fs);
            byte[] binout = new byte[c_ReadSize];
            _filesize = fs.Length;
            long readAll = 0;
            int readSize = 0;
            String hexpart, charpart;
            hexpart = "";
            charpart = "";

            // The file length must fit in an int, or Convert.ToInt32 throws OverflowException
            // before anything is read; it also sets the builder's starting capacity.
            System.Text.StringBuilder tempstr = new StringBuilder(Convert.ToInt32(_filesize));
            long i = 0;

            // Each pass reads a full chunk, or for the last one what is left of _filesize, so
            // readAll ends equal to the file length.
            while (b.BaseStream.Position != b.BaseStream.Length)
            {
                if (_filesize - readAll > c_ReadSize)
                    readSize = c_ReadSize;
                else
                    readSize = Convert.ToInt32(_filesize - readAll);
                binout = b.ReadBytes(readSize);

                i = 0;
                while (i < readSize)
                {
                    // 地址行
                    if ((readAll + i) % (_nData_per_Row * _nByte) == 0)
                    {
                        // A row starts whenever the file offset is a multiple of the row's byte
                        // count; for Byte with 8 per row that is offsets 0, 8 and 16. The first
                        // row has nothing to flush, while each later one appends the finished row
                        // first.
                        if (readAll + i == 0)
                        {
                            hexpart = ((readAll + i) / _nByte).ToString("X" + c_AddrSize) + "h: ";
                        }
                        else
                        {
                            tempstr.AppendLine(hexpart + "; " + charpart);
                            hexpart = ((readAll + i) / _nByte).ToString("X" + c_AddrSize) + "h: ";
                        }
                        charpart = "";
                    }

                    // 输出数据
                    if (_Endian == Endian_Mode.Big)
                    {
                        // Big appends the group's bytes in file order; a group running past the
                        // end of the chunk is filled with "00".
                        for (int j = 0; j < _nByte; j++)
                        {
                            if ((i + j) < binout.Length)
                            {
                                hexpart = hexpart + binout[i + j].ToString("X2");
                            }
                            else
                            {
                                hexpart += "00";
                            }
                        }
                    }
                    else
                    {
                        // Little walks the group backwards, so bytes 01 02 in a Word come out as
                        // "0201".
                        for (int j = _nByte - 1; j >= 0; j--)
                        {
                            if ((i + j) < binout.Length)
                            {
                                hexpart = hexpart + binout[i + j].ToString("X2");
                            }
                            else
                            {
                                hexpart += "00";
                            }
                        }
                    }

                    // 输出字符
                    for (int j = 0; j < _nByte; j++)
                    {
                        if ((i + j) < binout.Length)
                        {
                            // Control bytes below 32 show as a space. Any other byte becomes the
                            // char with the same code (0 to 255), which RecalString turns back
                            // into the byte with Convert.ToByte.
                            if (binout[i + j] < 32)
                            {
                                charpart += " ";
                            }
                            else
                            {
                                charpart = charpart + Convert.ToChar(binout[i + j]);
                            }
                        }
                        else
                        {
                            // Past the data, the character column still gets one space per byte so
                            // the columns stay aligned.
                            charpart += " ";
                        }
                    }

                    // Together with the increment two lines below, this steps i by one whole
                    // group, e.g. by 4 for DWord.
                    i = i + _nByte - 1;
                    hexpart += " ";
                    i++;
                }

                // readAll now holds the file offset of the next chunk, which the row-start test
                // uses.
                readAll += readSize;
            }

            // 填充未对齐
            if (_filesize != 0)
            {
                // Pads the last row with blank groups so the "; " separator and char column stay
                // at the same column as on full rows. The loop does nothing when the data ends on
                // a row boundary. i counts from the start of the file here.
                i += readAll - readSize;
                while (((i / _nByte) % _nData_per_Row) != 0)
                {
                    hexpart = hexpart + new string(' ', _nNibble) + " ";
                    charpart += new string(' ', _nByte);
                    i += _nByte;
                }
                tempstr.AppendLine(hexpart + "; " + charpart);
            }                             
            TextBox1.Text = tempstr.ToString();
            // Column c_AddrSize + 3 is the first hex digit of the first row.
            TextBox1.Select(c_AddrSize + 3, 0);
            b.Close();
        }

        /// <summary>
        /// Opens the file for reading and shows it as a hex dump: with hex true it is parsed as
        /// Intel HEX text, otherwise it is shown as raw bytes.
        /// </summary>
        public void LoadFile(string path, bool hex)
        {
            // Opened for reading only, so a read-only file loads too.
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            if (hex)
            {
                // Reads the whole file as text, letting a byte order mark pick the encoding when
                // there is one; parse errors are swallowed inside LoadStringINHex.
                StreamReader st = new StreamReader(fs, true);
                string s = st.ReadToEnd();
                LoadStringINHex(s);
                st.Close();
            }
            else
            {
                LoadFile(fs);
            }
            fs.Close();
        }

        /// <summary>
        /// 增加二进制文件到尾部
        /// </summary>
        /// <param name="data">要打开的数据</param>
        public void AppendBin(byte[] data)
        {
            // Round-trips through the displayed text, so the current endian and grouping settings
            // must match those the text was built with.
            // The zeros that pad the last group are not data: only _filesize bytes are kept.
            byte[] lastbuff = GetBuffer();
            int lastlenth = (int)Math.Min(lastbuff.Length, _filesize);
            Array.Resize(ref lastbuff, lastlenth + data.Length);
            Array.Copy(data, 0, lastbuff, lastlenth, data.Length);
            // LoadBin rebuilds the whole view and sets _filesize to the combined length, so the
            // trimming in later appends stays correct.
            LoadBin(lastbuff);
        }

        /// <summary>
        /// 清除当前信息
        /// </summary>
        public void Clear()
        {
            // Only the text is cleared; _filesize keeps the old length.
            TextBox1.Clear();
        }

        /// <summary>
        /// 加载二进制数据
        /// </summary>
        /// <param name="data">要打开的数据</param>
        public void LoadBin(byte[] data)
        {
            // Builds the same row text as LoadFile(FileStream) in a single pass over the array; an
            // empty array leaves the text empty.
            _filesize = data.Length;
            string hexpart, charpart;
            hexpart = "";
            charpart = "";

            System.Text.StringBuilder tempstr = new StringBuilder(Convert.ToInt32(_filesize));
            int i;

            for (i = 0; i < data.Length; i++)
            {
                // 地址行
                if (i % (_nData_per_Row * _nByte) == 0)
                {
                    if (i == 0)
                    {
                        hexpart = (i / _nByte).ToString("X" + c_AddrSize) + "h: ";
                    }
                    else
                    {
                        tempstr.AppendLine(hexpart + "; " + charpart);
                        hexpart = (i / _nByte).ToString("X" + c_AddrSize) + "h: ";
                    }
                    charpart = "";
                }
                // 输出数据
                if (_Endian == Endian_Mode.Big)
                {
                    // Same byte order as LoadFile: Big in memory order, Little reversed within the
                    // group, "00" past the end.
                    for (int j = 0; j < _nByte; j++)
                    {
                        if ((i + j) < data.Length)
                        {
                            hexpart = hexpart + data[i + j].ToString("X2");
                        }
                        else
                        {
                            hexpart += "00";
                        }
                    }
                }
                else
                {
                    for (int j = _nByte - 1; j >= 0; j--)
                    {
                        if ((i + j) < data.Length)
                        {
                            hexpart = hexpart + data[i + j].ToString("X2");
                        }
                        else
                        {
                            hexpart += "00";
                        }
                    }
                }


                // 输出字符
                for (int j = 0; j < _nByte; j++)
                {
                    if ((i + j) < data.Length)
                    {
                        if (data[i + j] < 32)
                        {
                            charpart += " ";
                        }
                        else
                        {
                            charpart += Convert.ToChar(data[i + j]).ToString();
                        }
                    }
                    else
                    {
                        charpart += " ";
                    }
                }

                // _nNibble / 2 is _nByte, so together with the loop's own increment i advances one
                // group.
                i += _nNibble / 2 - 1;
                hexpart += " ";
            }

            // 填充未对齐
            if (_filesize != 0)
            {
                // After the loop, i is the first group boundary at or past the end. For example,
                // Word with 8 per row and 5 bytes leaves i = 6 (group 3), so five blank groups are
                // added until i = 16.
                while (((i / _nByte) % _nData_per_Row) != 0)
                {
                    hexpart = hexpart + new string(' ', _nNibble) + " ";
                    charpart += new string(' ', _nByte);
                    i += _nByte;
                }
                tempstr.AppendLine(hexpart + "; " + charpart);
            }
            TextBox1.Text = tempstr.ToString();
            TextBox1.Select(c_AddrSize + 3, 0);
        }

        /// <summary>
        /// 加载INTEL-HEX格式的数据
        /// </summary>
        /// <param name="text">要打开的数据</param>
        public void LoadStringINHex(string text)
        {
            // Scans the Intel HEX text twice, at every ':'. A record is :LLAAAATT followed by
            // data, with the count LL at +1, the address AAAA at +3, the type TT at +7 and the
            // data from +9. Only types 00 (data) and 04 (upper 16 address bits) are used, any
            // other type is passed over, and checksums are not read.
            int fpos = 0;
            int maxaddr = 0;
            int fbase = 0;
            int b = 1;
            try
            {
                fpos = 0;
                fbase = 0;
                // The first pass finds the highest end address so the buffer can be sized. For
                // example, :04001000 holds 4 bytes at 0x0010, so its end is 0x14 = 20.
                while (fpos != -1)
                {
                    // 这种写法有点低效
                    fpos = text.IndexOf(":", fpos);
                    if ((fpos != -1) && ((fpos + 8) < text.Length))
                    {
                        if (text.Substring(fpos + 7, 2) == "00")
                        {
                            int endaddr = Convert.ToInt32(text.Substring(fpos + 1, 2), 16) + Convert.ToInt32(text.Substring(fpos + 3, 4), 16) * b + fbase * 65536;
                            if (endaddr > maxaddr) maxaddr = endaddr;
                        }
                        else if ((text.Substring(fpos + 7, 2) == "04") && (fbase <= (Convert.ToInt32(text.Substring(fpos + 9, 4), 16) * b)))
                        {
                            // In this pass fbase holds the raw 04 value and is scaled by 65536
                            // where it is used. A 04 record lower than the current base is
                            // ignored, which can only make the computed size larger.
                            fbase = Convert.ToInt32(text.Substring(fpos + 9, 4), 16) * b;
                        }
                    }

                    // Stepping past the colon lets IndexOf find the next record; -1 ends the loop.
                    if (fpos != -1)
                    {
                        fpos = fpos + 1;
                    }
                }

                byte[] buff = new byte[maxaddr];
                // Bytes that no record covers stay 0xFF.
                for (int k = 0; k < buff.Length; k++) buff[k] = 0xFF;

                // The second pass copies each data record's bytes to base + address; here fbase is
                // already multiplied by 65536.
                fpos = 0;
                fbase = 0;
                while (fpos != -1 && fpos < text.Length)
                {
                    // 这种写法有点低效
                    fpos = text.IndexOf(":", fpos);
                    if ((fpos != -1) && ((fpos + 6) < text.Length))
                    {
                        if (text.Substring(fpos + 7, 2) == "00")
                        {
                            int size = Convert.ToInt32(text.Substring(fpos + 1, 2), 16);
                            int addr = Convert.ToInt32(text.Substring(fpos + 3, 4), 16) * b;
                            for (int k = 0; k < size; k++)
                            {
                                if (b == 1)
                                {
                                    // Each data byte is two hex digits, starting at +9.
                                    buff[fbase + addr + k] = Convert.ToByte(Convert.ToInt32(text.Substring(fpos + 9 + k * 2, 2), 16));
                                }
                                else if (b == 2)
                                {
                                    buff[fbase + addr + k * 2] = Convert.ToByte(Convert.ToInt32(text.Substring(fpos + 9 + k * 4 + 2, 2), 16));
                                    buff[fbase + addr + k * 2 + 1] = Convert.ToByte(Convert.ToInt32(text.Substring(fpos + 9 + k * 4, 2), 16));
                                }
                                else if (b == 4)
                                {
                                    buff[fbase + addr + k * 4] = Convert.ToByte(Convert.ToInt32(text.Substring(fpos + 9 + k * 8 + 6, 2), 16));
                                    buff[fbase + addr + k * 4 + 1] = Convert.ToByte(Convert.ToInt32(text.Substring(fpos + 9 + k * 8 + 4, 2), 16));
                                    buff[fbase + addr + k * 4 + 2] = Convert.ToByte(Convert.ToInt32(text.Substring(fpos + 9 + k * 8 + 2, 2), 16));
                                    buff[fbase + addr + k * 4 + 3] = Convert.ToByte(Convert.ToInt32(text.Substring(fpos + 9 + k * 8, 2), 16));
                                }
                            }
                        }
                        else if (text.Substring(fpos + 7, 2) == "04")
                        {
                            fbase = Convert.ToInt32(text.Substring(fpos + 9, 4), 16) * b * 65536;
                        }
                    }

                    if (fpos != -1)
                    {
                        fpos = fpos + 1;
                    }
                }
                // Any exception in either pass, such as a short record, a non-hex digit or an
                // address beyond the buffer, lands in the empty catch below, and the view stays as
                // it was.
                LoadBin(buff);
            }
            catch
            {
                /*忽略错误*/
            }
        }

        /// <summary>
        /// 加载十六进制格式的数据
        /// 例如 "00 11 22 44 ff"
        /// </summary>
        /// <param name="text">要打开的数据</param>
        public void LoadStringHex(string text)
        {
            //去掉空白符与空格
            text = text.Replace("\n", "");
            text = text.Replace("\r", "");
            text = text.Replace("\t", "");
            text = text.Replace(" ", "");
            //以上去除多余字符
            // Each two hex digits are one byte; the rest of the layout reads one char per byte.
            char[] bytes = new char[text.Length / 2];
            // A lone digit left at the end is dropped by the halving. A non-hex pair makes
            // Convert.ToByte throw FormatException before the view changes.
            for (int k = 0; k < bytes.Length; k++) bytes[k] = (char)Convert.ToByte(text.Substring(k * 2, 2), 16);
            text = new string(bytes);
            _filesize = text.Length;
            string hexpart, charpart;
            hexpart = "";
            charpart = "";

            System.Text.StringBuilder tempstr = new StringBuilder(Convert.ToInt32(_filesize));
            int i;

            // From here the layout matches LoadBin, with each char holding one byte value.
            for (i = 0; i < text.Length; i++)
            {
                // 地址行
                if (i % (_nData_per_Row * _nByte) == 0)
                {
                    if (i == 0)
                    {
                        hexpart = (i / _nByte).ToString("X" + c_AddrSize) + "h: ";
                    }
                    else
                    {
                        tempstr.AppendLine(hexpart + "; " + charpart);
                        hexpart = (i / _nByte).ToString("X" + c_AddrSize) + "h: ";
                    }
                    charpart = "";
                }

                // 输出数据
                if (_Endian == Endian_Mode.Big)
                {
                    for (int j = 0; j < _nByte; j++)
                    {
                        if ((i + j) < text.Length)
                        {
                            // Convert.ToByte always fits here, because every char was made from a
                            // byte above.
                            hexpart += Convert.ToByte(Convert.ToChar(text[i + j])).ToString("X2");
                        }
                        else
                        {
                            hexpart += "00";
                        }
                    }
                }
                else
                {
                    for (int j = _nByte - 1; j >= 0; j--)
                    {
                        if ((i + j) < text.Length)
                        {
                            hexpart += Convert.ToByte(Convert.ToChar(text[i + j])).ToString("X2");
                        }
                        else
                        {
                            hexpart += "00";
                        }
                    }
                }


                // 输出字符
                for (int j = 0; j < _nByte; j++)
                {
                    if ((i + j) < text.Length)
                    {
                        if (text[i + j] < 32)
                        {
                            charpart += " ";
                        }
                        else
                        {
                            charpart += Convert.ToChar(text[i + j]);
                        }
                    }
                    else
                    {
                        charpart += " ";
                    }
                }

                // Moves i to the last byte of the group, so the loop's increment lands on the next
                // group.
                i += _nByte - 1;
                hexpart += " ";
            }

            // 填充未对齐
            if (_filesize != 0)
            {
                // Pads the last row in the same way LoadBin does.
                while (((i / _nByte) % _nData_per_Row) != 0)
                {
                    hexpart = hexpart + new string(' ', _nNibble) + " ";
                    charpart += new string(' ', _nByte);
                    i += _nByte;
                }
                tempstr.AppendLine(hexpart + "; " + charpart);
            }
            TextBox1.Text = tempstr.ToString();
            TextBox1.Select(c_AddrSize + 3, 0);
        }
        #endregion

        #region 属性值
        /// <summary>
        /// 每行个数
        /// </summary>
        [Bindable(true)]
        public int nData_per_Row
        {
            get { return _nData_per_Row; }
            // Takes effect at the next load. Until then, GetBuffer and the caret logic read the
            // existing rows with the new value.
            set { _nData_per_Row = value; }
        }

        /// <summary>
        /// 数据模式
        /// </summary>
        [Bindable(true)]
        public Data_type nNibble
        {
            get { return (Data_type)_nNibble; }
            set
            {
                // Byte, Word and DWord give 1, 2 and 4 bytes per group; like nData_per_Row, the
                // change applies from the next load.
                _nByte = (int)value / 2;
                _nNibble = (int)value;
            }
        }

        /// <summary>
        /// 字节序模式
        /// </summary>
        [Bindable(true)]
        public Endian_Mode Endian
        {
            get { return _Endian; }
            // Read afresh by the loaders, GetBuffer and RecalString. GetBuffer gives back the
            // loaded bytes only when it matches the setting the rows were built with.
            set { _Endian = value; }
        }

        /// <summary>
        /// 是否允许修改
        /// </summary>
        [Bindable(true)]
        public bool ReadOnly
        {
            get { return _ReadOnly; }
            // Enforced in OnKeyDown by suppressing the key press; arrow and paging keys still move
            // the caret.
            set { _ReadOnly = value; }
        }
        #endregion

        /// <summary>
        /// 输出缓存
        /// </summary>
        public byte[] GetBuffer()
        {

            // Text length divided by digits per group is an upper bound on the byte count; the
            // array is cut to the bytes actually read at the end.
            byte[] temparray = new Byte[TextBox1.Text.Length / _nNibble];
            string[] tempstr, tempsub;
            int j, k, l, m;
            tempstr = TextBox1.Text.Split('\n');
            j = 0;
            foreach (string s in tempstr)
            {
                tempsub = s.Split(' ');
                // A data row splits on spaces into the address, the groups, ";" and the character
                // tokens, so it has more than nData_per_Row + 1 tokens. Shorter lines, such as the
                // empty one after the last newline, are skipped.
                if (tempsub.GetUpperBound(0) > _nData_per_Row)//至少应该满足
                {
                    // 取出数据部分，忽略行头
                    for (k = 1; k < (_nData_per_Row + 1); k++) //数据个数
                    {
                        // Blank padding groups split into empty tokens and are skipped. The zeros
                        // shown inside a short last group are still read, which is why AppendBin
                        // trims to _filesize.
                        if (tempsub[k] != "")
                        {
                            if (_Endian == Endian_Mode.Big)
                            {
                                // Big reads the digit pairs left to right, and Little reads them
                                // from the last pair back, undoing the reversal made at load.
                                // Lowercase digits typed by the user parse the same as uppercase.
                                for (l = 0; l < _nNibble; l += 2) //半字节个数
                                {
                                    temparray[j] = Convert.ToByte(tempsub[k].Substring(l, 2), 16);
                                    j++;
                                }
                            }
                            else
                            {
                                for (m = _nNibble - 2; m >= 0; m -= 2) //半字节个数
                                {
                                    temparray[j] = Convert.ToByte(tempsub[k].Substring(m, 2), 16);
                                    j++;
                                }
                            }
                        }
                    }
                }
            }
            // 有数据则重算大小
            if (temparray.Length > 0)
            {
                // Trims the array to j, the number of bytes parsed.
                Array.Resize(ref temparray, j);
            }
            else
            {
                Array.Resize(ref temparray, 0);
            } 
            return temparray;
        }

        #region 处理函数

        /// <summary>
        /// 修改字符框内容命中回调
        /// 认为是修改操作，未修改每行最后一个字符无法选中的
        /// </summary>
        private void OnMouseClick(object sender, MouseEventArgs e)
        {
            // Runs after the click has placed the caret, so DetectInvlidPlace can move it off an
            // address or separator column.
            DetectInvlidPlace(new Point(e.X, e.Y));
        }

        /// <summary>
        /// 回推坐标位置是否当前焦点安置在无效位置
        /// </summary>
        /// <param name="pt">鼠标坐标位置</param>
        private void DetectInvlidPlace(Point pt)
        {
            int a;
            // Column of the clicked character within the caret's line. With Byte and 8 per row,
            // the hex groups take columns 11 to 34, ";" is at 35, and the characters run from 37
            // to 44.
            a = TextBox1.GetCharIndexFromPosition(pt) - TextBox1.GetFirstCharIndexOfCurrentLine();
            // 鼠标选中地址行时，安置2入地址行
            if (a < c_AddrSize + 3)
            {
                // A click on the address or on "h: " goes to the first hex digit of the row.
                TextBox1.Select(TextBox1.GetFirstCharIndexOfCurrentLine() + c_AddrSize + 3, 0);
            }
            // 鼠标选中空格行时，安置数据行
            else if (a > c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row && a < (c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row + 2))
            {
                // In that example only column 36, the space after ";", matches here; it moves to
                // the first character.
                TextBox1.Select(TextBox1.GetFirstCharIndexOfCurrentLine() + c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row + 2, 0);
            }
            // 鼠标选中数据末尾，安置末位后第一数
            else if (a >= c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row + 2 + _nData_per_Row * _nByte)
            {
                // A click past the last character (45 and beyond) puts the caret at 44, before the
                // last character, so a typed key still overwrites one.
                TextBox1.Select(TextBox1.GetFirstCharIndexOfCurrentLine() + c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row + 1 + _nData_per_Row * _nByte, 0);
            }
            // 鼠标选中每行最后一位末尾，安置下一行地址行后一位
            else if (a == c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row || a == (c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row - 1))
            {
                // The last group's trailing space and the ";" (34 and 35) send the caret to the
                // first hex digit of the next row.
                TextBox1.Select(TextBox1.GetFirstCharIndexFromLine(TextBox1.GetLineFromCharIndex(TextBox1.GetCharIndexFromPosition(pt))+1) + c_AddrSize + 3, 0);
            }
            // 鼠标选中每个字节一对16进制数中间的空格，安置到下一对数前
            else if (a < c_AddrSize + 2 + (_nNibble + 1) * _nData_per_Row && (a - c_AddrSize - 3) % (_nNibble + 1) == _nNibble)
            {
                // On a group separator, such as column 13 where (13 - 11) % 3 == 2, the caret
                // moves to the next group's first digit.
                TextBox1.Select(TextBox1.GetCharIndexFromPosition(pt) + 1, 0);
            }
        }

        /// <summary>
        /// 回推当前焦点是否安置在无效位置
        /// </summary>
        /// <param name="right">是否向右修改</param>
        private void DetectInvlidPlace(bool right)
        {
            // Called from KeyDown before an arrow key moves the caret, and from KeyPress and KeyUp
            // afterwards, with right false only after Left. It places the caret by its column,
            // using the same layout as the click version.
            int a;
            a = TextBox1.SelectionStart;
            int b;
            b = a - TextBox1.GetFirstCharIndexOfCurrentLine();

            // 向左移动安置在每行数据最后一位后
            // 向右移动安置在下一行地址之后1位
            if (b < c_AddrSize + 3)
            {
                TextBox1.Select(TextBox1.GetFirstCharIndexOfCurrentLine() + c_AddrSize + 3, 0);
            }
            // 额外补充地址行
            else if (b == c_AddrSize + 3)
            {
                // At the first hex digit, going right stays put. Going left from a later row jumps
                // to column 34 of the row above, just after its last digit, so on KeyDown the Left
                // key's own move then lands before that digit.
                if (right || TextBox1.GetLineFromCharIndex(a) == 0)
                {
                    TextBox1.Select(TextBox1.GetFirstCharIndexOfCurrentLine() + c_AddrSize + 3, 0);
                }
                else
                {
                    TextBox1.Select(TextBox1.GetFirstCharIndexFromLine(TextBox1.GetLineFromCharIndex(a) - 1) + c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row - 1, 0);
                }
            }
            else if (b == c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row + 1)
            {
                // At column 36, just after ";", going right moves to the first character, and
                // going left moves to column 44 of the row above, next to its last character.
                if (right || TextBox1.GetLineFromCharIndex(a) == 0)
                {
                    TextBox1.Select(TextBox1.GetFirstCharIndexOfCurrentLine() + c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row + 2, 0);
                }
                else
                {
                    TextBox1.Select(TextBox1.GetFirstCharIndexFromLine(TextBox1.GetLineFromCharIndex(a) - 1) + c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row + 1 + _nData_per_Row * _nByte, 0);
                }
            }
            // 安置在空格行时，按照移动方向安置
            else if (b > c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row && b < (c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row + 2))
            {
                TextBox1.Select(TextBox1.GetFirstCharIndexOfCurrentLine() + c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row + 2, 0);
            }
            // 安置到数据末尾
            else if (b >= c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row + 2 + _nData_per_Row * _nByte)
            {
                // Past the character column, going right continues at the first character of the
                // next row.
                if (right)
                {
                    TextBox1.Select(TextBox1.GetFirstCharIndexFromLine(TextBox1.GetLineFromCharIndex(a) + 1) + c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row + 2, 0);
                }
            }
            // 每行数据末尾
            else if (b == c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row || b == (c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row - 1))
            {
                // On the last group's trailing space or on ";", going right continues at the next
                // row's first hex digit.
                if (right)
                {
                    TextBox1.Select(TextBox1.GetFirstCharIndexFromLine(TextBox1.GetLineFromCharIndex(a) + 1) + c_AddrSize + 3, 0);
                }
            }
            // 每个字节16进制后面的空格
            else if (b < c_AddrSize + 2 + (_nNibble + 1) * _nData_per_Row && (b - c_AddrSize - 3) % (_nNibble + 1) == _nNibble)
            {
                // On a separator between groups, going right skips over it, while going left
                // leaves the caret there.
                if (right)
                {
                    TextBox1.Select(a + 1, 0);
                }
            }
        }

        /// <summary>
        /// 根据当前焦点所在位置更新hex字符串
        /// </summary>
        private void RecalString()
        {
            // Called by OnKeyPress after one character has been overwritten, with the caret just
            // past it. It copies that edit into the other column of the same row.
            int CPos = TextBox1.SelectionStart;
            int RPos = CPos - TextBox1.GetFirstCharIndexOfCurrentLine();
            int PosM;
            string tparr, tpbuf;
            int k;
            // ASCII码
            if (RPos >= c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row + 2)
            {
                // Index of the edited byte within the row; the caret is one past it, hence the
                // extra 1 in the 3. With Byte and 8 per row, a key typed at column 37 leaves the
                // caret at 38, giving PosM = 0.
                PosM = RPos - (c_AddrSize + 3) - (_nNibble + 1) * _nData_per_Row - 3;
                TextBox1.Select(TextBox1.SelectionStart - 1, 1);
                tparr = TextBox1.SelectedText;
                if (_Endian == Endian_Mode.Big)
                {
                    // k is the offset of that byte's two digits within its group. Little counts
                    // from the right, so in a Word byte 1 sits at k = 0.
                    k = PosM % (_nNibble / 2) * 2;
                }
                else
                {
                    k = (_nByte - 1 - PosM % _nByte) * 2;
                }
                TextBox1.Select(TextBox1.GetFirstCharIndexOfCurrentLine() + c_AddrSize + 3 + PosM / _nByte * (_nNibble + 1) + k, 2);
                // Replaces the two digits with the character's code as two uppercase hex digits.
                TextBox1.SelectedText = TextBox1.SelectedText.Replace(TextBox1.SelectedText, Convert.ToByte(Convert.ToChar(tparr)).ToString("X" + ((int)Data_type.Byte).ToString()));
                TextBox1.Select(CPos, 0);
            }
            // 数字
            else
            {
                // Group index of the edited digit: typing the second digit of the first group
                // leaves the caret at 13, giving (13 - 11) / 3 = 0.
                PosM = (RPos - (c_AddrSize + 3)) / (_nNibble + 1);
                tparr = TextBox1.Text.Substring(TextBox1.GetFirstCharIndexOfCurrentLine() + c_AddrSize + 3 + PosM * (_nNibble + 1), _nNibble);
                // Selects the group's _nByte characters in the character column, to be rewritten
                // from the group's digits.
                TextBox1.Select(TextBox1.GetFirstCharIndexOfCurrentLine() + c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row + 2 + PosM * _nByte, _nByte);
                tpbuf = "";

                // Bytes below 32 become spaces, as in the loaders. Little reads the pairs from the
                // right, so the characters stay in memory order.
                if (_Endian == Endian_Mode.Big)
                {
                    for (k = 0; k < _nByte; k++)
                    {
                        if (Convert.ToInt32(tparr.Substring(k * 2, 2), 16) >= 32)
                        {
                            tpbuf = tpbuf + Convert.ToChar(Convert.ToInt32(tparr.Substring(k * 2, 2), 16)).ToString();
                        }
                        else
                        {
                            tpbuf = tpbuf + " ";
                        }
                    }
                }
                else
                {
                    for (k = _nByte - 1; k >= 0; k--)
                    {
                        if (Convert.ToInt32(tparr.Substring(k * 2, 2), 16) >= 32)
                        {
                            tpbuf = tpbuf + Convert.ToChar(Convert.ToInt32(tparr.Substring(k * 2, 2), 16)).ToString();
                        }
                        else
                        {
                            tpbuf = tpbuf + " ";
                        }
                    }
                }
                TextBox1.SelectedText = TextBox1.SelectedText.Replace(TextBox1.SelectedText, tpbuf);
                // Puts the caret back where the typed key left it, for the DetectInvlidPlace call
                // that follows.
                TextBox1.Select(CPos, 0);
            } 
        }

        /// <summary>
        /// 自动检测按键是否有效
        /// 16进制需要判定用户键盘输入
        /// </summary>
        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // 检查输入是否为有效 16 进制字符
            int a = TextBox1.SelectionStart;
            int b = a - TextBox1.GetFirstCharIndexOfCurrentLine();
            // Left of column c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row + 2 (37 with Byte
            // and 8 per row) is the hex column, which takes only 0 to 9, A to F and a to f. The
            // character column takes any key that OnKeyDown let through.
            if (b < c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row + 2)
            {
                if (!(e.KeyChar >= '0' && e.KeyChar <= '9'))
                {
                    if (!(e.KeyChar >= 'A' && e.KeyChar <= 'F'))
                    {
                        if (!(e.KeyChar >= 'a' && e.KeyChar <= 'f'))
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                } 
            }

            // Selects the one character at the caret and puts the typed key in its place, so the
            // row keeps its length; lowercase digits stay lowercase in the text.
            TextBox1.Select(TextBox1.SelectionStart, 1);
            TextBox1.SelectedText = TextBox1.SelectedText.Replace(Convert.ToChar(TextBox1.SelectedText), e.KeyChar);
            // Handled stops the box from also inserting the key itself.
            e.Handled = true;
            // RecalString expects the caret just past the new character, which is where the
            // replacement left it.
            RecalString();
            // gotleftkey is false after a typing key's KeyDown, so this skips forward over any
            // separator.
            DetectInvlidPlace(!gotleftkey);
        }

        /// <summary>
        /// 自动检测按键是否有效
        /// 可以输入的按键需要定义
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Cleared first so that only a Left press counts as moving left.
            gotleftkey = false;
            // 光标应该是跳过不可编辑区域的
            if ((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Left) || (e.KeyCode == Keys.Right)
                || (e.KeyCode == Keys.PageUp) || (e.KeyCode == Keys.PageDown) || (e.KeyCode == Keys.Home) || (e.KeyCode == Keys.End))
            {
                gotleftkey = (e.KeyCode == Keys.Left);
                // Fixes the caret before the key's own move and returns without suppressing, so
                // navigation still works when ReadOnly is set.
                DetectInvlidPlace(!gotleftkey);
                return;
            }
            // 总之必须修改
            if (ReadOnly)
            {
                // SuppressKeyPress also stops KeyPress, so no edit happens.
                e.SuppressKeyPress = true;
                return;
            }

            // 如果不允许光标跳到前面吧
            int a = TextBox1.SelectionStart;
            int b = a - TextBox1.GetFirstCharIndexOfCurrentLine();
            // 地址域不修改
            if (b < c_AddrSize)
            {
                // Keys pressed over the 8 address digits do nothing.
                e.SuppressKeyPress = true;
                return;
            }
            else if (b < c_AddrSize + 3 + (_nNibble + 1) * _nData_per_Row + 2)
            {
                // Peeks at the character under the caret: a space there suppresses the key. The
                // zero-length select that follows restores a plain caret.
                TextBox1.Select(TextBox1.SelectionStart, 1);
                if (TextBox1.SelectedText == " ")
                {
                    e.SuppressKeyPress = true;
                }
                TextBox1.Select(TextBox1.SelectionStart, 0);
                // 数据区只能修改16进制数据
                if ((_forceoverwrite && ((e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
                    || (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode >= Keys.A && e.KeyCode <= Keys.F))))
                {

                }
                else
                {
                    // In the hex column only digits, keypad digits and A to F pass; all other keys
                    // are suppressed, Back and Delete among them.
                    e.SuppressKeyPress = true;
                }
            }
            // 最后只能修改字符区所有可见字符
            else if (!_forceoverwrite || !(((e.KeyCode >= Keys.NumPad0 && (e.KeyCode <= Keys.Divide || e.KeyCode == Keys.Return))
                || (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z) || (e.KeyCode > Keys.Delete && e.KeyCode < Keys.Oem8) || (e.KeyCode == Keys.Space))))
            {
                // In the character column, letters, digits, keypad keys, Return, Space and the key
                // codes above Delete pass; anything else is suppressed.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// 按键完成后处理无效区域
        /// </summary>
        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            // Runs after the key's own caret move, so an arrow that landed on a separator or
            // outside the data is corrected.
            DetectInvlidPlace(!gotleftkey);
            return;
        }
        #endregion
    }
}
