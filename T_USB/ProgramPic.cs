using System;

namespace T_USB
{
    /// <summary>
    /// In-circuit serial programming of the writer's own PIC through T_USB.Command. Each call is
    /// one step: buffer[0] is 1 for the programming pin, 2 for a 6-bit command, 3 for a 16-bit
    /// data frame sent and 4 for a 16-bit data frame read back through the read queue.
    /// </summary>
    public class ProgramPic
    {
        private const byte PIN = 1;
        private const byte COMMAND = 2;
        private const byte DATA_OUT = 3;
        private const byte DATA_IN = 4;
        private const int READ_TIMEOUT = 1000;

        private T_USB usb;

        public ProgramPic(T_USB usb)
        {
            this.usb = usb;
        }

        private void Send(byte kind, int value, int length)
        {
            byte[] buffer = new byte[] { kind, Convert.ToByte(value & 0xff), Convert.ToByte((value >> 8) & 0xff) };
            usb.Command(buffer, (UInt32)length);
        }

        private void Command(int command)
        {
            Send(COMMAND, command, 2);
        }

        public void SetProgramPin()
        {
            Send(PIN, 1, 2);
        }

        public void ClrProgramPin()
        {
            Send(PIN, 0, 2);
        }

        /// <summary>
        /// Sends one 16-bit data frame: the caller gives the data already shifted past the start
        /// bit (value << 1).
        /// </summary>
        public void Load(int frame)
        {
            Send(DATA_OUT, frame, 3);
        }

        public void LoadConfiguration(int frame)
        {
            Command(0x00);
            Load(frame);
        }

        public void LoadProgramC()
        {
            Command(0x02);
        }

        public void LoadDataC()
        {
            Command(0x03);
        }

        public void IncrementAddress()
        {
            Command(0x06);
        }

        public void BeginEraseProgram()
        {
            Command(0x08);
        }

        public void BeginProgram()
        {
            Command(0x18);
        }

        public void EndProgram()
        {
            Command(0x17);
        }

        public void ChipErase()
        {
            Command(0x1F);
        }

        /// <summary>
        /// Reads the 14-bit program word at the PC, then steps the PC.
        /// </summary>
        public int ReadProgram()
        {
            Command(0x04);
            int word = Read() & 0x3FFF;
            IncrementAddress();
            return word;
        }

        /// <summary>
        /// Reads the data memory byte at the PC, then steps the PC.
        /// </summary>
        public int ReadData()
        {
            Command(0x05);
            int data = Read() & 0xFF;
            IncrementAddress();
            return data;
        }

        private int Read()
        {
            byte[] frame = new byte[2];
            // What is still waiting belongs to earlier commands.
            UInt32 waiting = usb.ReadBufferSize;
            if (waiting != 0)
            {
                usb.Read(new byte[waiting], waiting);
            }
            Send(DATA_IN, 0, 1);
            DateTime limit = DateTime.Now.AddMilliseconds(READ_TIMEOUT);
            while (usb.ReadBufferSize < 2)
            {
                if (DateTime.Now > limit)
                {
                    throw new TimeoutException("PIC read time out");
                }
                System.Threading.Thread.Sleep(1);
            }
            usb.Read(frame, 2);
            return (frame[0] + frame[1] * 256) >> 1;
        }
    }
}
