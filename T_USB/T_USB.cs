using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace T_USB
{
    public class T_USB : System.ComponentModel.Component
    {
        // USB RESULT CODE
        private const UInt32 USB_RXCHAR = 0x01;         // RxChar 발생시에 Set 되는 비트 값
        private const UInt32 USB_TXREADY = 0x02;        // TxReady 발생시에 Set 되는 비트 값
        private const UInt32 USB_DEVOPEN = 0x04;        // Open 발생시에 Set 되는 비트 값
        private const UInt32 USB_DEVCLOSE = 0x08;       // Close 발생시에 Set 되는 비트 값
        private const UInt32 USB_CLOSING = 0x10;        // Close 과정이 진행되고 있음 0x10
        private const UInt32 USB_CLOSED = 0x20;         // 이미 Close 가 수행된 0x20
        private const UInt32 USB_TXTIMEOUT = 0x40;      // Sending Time Out 발생시에 Set 되는 비트 값
        private const UInt32 USB_RXBUFOVRF = 0x80;      // 입력 버퍼가 넘칠 경우 Set 되는 비트 값
        private const UInt32 USB_RXOVRF = 0x100;		// UART Rx Buffer Overrun.
        private const UInt32 USB_RXOVRF1 = 0x200;       // 입력 버퍼가 넘칠 경우 Set 되는 비트 값
        private const UInt32 USB_RXPARITYERR = 0x400;   // 패러티 Error 발생시에 Set 되는 비트 값
        private const UInt32 USB_TXERROR = 0x800;       // 전송 Error 발생시에 Set 되는 비트 값
        private const UInt32 USB_RXCUSTOM = 0x1000;

        private const UInt32 POLLING_INTERVAL = 50;     // 50ms periodic tick event

        private System.ComponentModel.IContainer components;
        private UInt32 hUsb;
        private System.Windows.Forms.Timer eventTimer;
        public UInt32 nVendor;

        public UInt32 nProductID;

        /// <summary>
        /// The default is 64 * 1024 = 65536 bytes, sent to USBOpen as the read buffer size.
        /// </summary>
        public UInt32 nReadBuffer = 64 * 1024;

        public UInt32 nWriteBuffer = 64 * 1024;


        // How to call this DLL from VB.NET or C#.NET.
        [DllImport("T_API_USB.dll", SetLastError = true, EntryPoint = "USBOpen")]
        static extern UInt32 USBOpen(UInt32 nVendor, UInt32 nProductID, UInt32 nReadBuffer, UInt32 nWriteBuffer);

        [DllImport("T_API_USB.dll", SetLastError = true, EntryPoint = "USBCheck")]
        static extern Boolean USBCheck(UInt32 TUSB);

        [DllImport("T_API_USB.dll", SetLastError = true, EntryPoint = "USBRead")]
        static extern UInt32 USBRead(UInt32 TUSB, Byte[] Buffer, UInt32 nNumByte);

        [DllImport("T_API_USB.dll", SetLastError = true, EntryPoint = "USBWrite")]
        static extern UInt32 USBWrite(UInt32 TUSB, Byte[] Buffer, UInt32 nNumByte, UInt32 WaitSec);

        [DllImport("T_API_USB.dll", SetLastError = true, EntryPoint = "USBClose")]
        static extern UInt32 USBClose(UInt32 TUSB);

        [DllImport("T_API_USB.dll", SetLastError = true, EntryPoint = "USBReadBufferSize")]
        static extern UInt32 USBReadBufferSize(UInt32 TUSB);

        [DllImport("T_API_USB.dll", SetLastError = true, EntryPoint = "USBWriteBufferSize")]
        static extern UInt32 USBWriteBufferSize(UInt32 hUSB);

        [DllImport("T_API_USB.dll", SetLastError = true, EntryPoint = "USBInit")]
        static extern UInt32 USBInit();

        [DllImport("T_API_USB.dll", SetLastError = true, EntryPoint = "USBCommand")]
        static extern UInt32 USBCommand(UInt32 TUSB, Byte[] Buffer, UInt32 nNumByte);

        [DllImport("T_API_USB.dll", SetLastError = true, EntryPoint = "USBReturnTest")]
        static extern UInt32 USBReturnTest();


		[DllImport("T_API_USB.dll", SetLastError = true, EntryPoint = "USBGetStatus")]
		static extern UInt32 USBGetStatus(UInt32 TUSB);

		[DllImport("T_API_USB.dll", SetLastError = true, EntryPoint = "USBReset")]
		static extern UInt32 USBReset(UInt32 TUSB);

        #region Dispose

        /// <summary>
        /// Disposing closes the device link and the timer that Init opened. Dispose suppresses the
        /// finalizer, which closes the link otherwise.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (this.eventTimer != null))
            {
                this.eventTimer.Dispose();
            }
            if (disposing && (this.hUsb != 0))
            {
                USBClose(this.hUsb);
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary>
        /// Only stores the settings. The device is not opened until Init or IsConnected.
        /// </summary>
        public T_USB(UInt32 nVendor, UInt32 nProductID, UInt32 nReadBuffer, UInt32 nWriteBuffer)
        {
            this.nVendor = nVendor;
            this.nProductID = nProductID;
            this.nReadBuffer = nReadBuffer;
            this.nWriteBuffer = nWriteBuffer;

            this.InitializeComponent();
        }

        /// <summary>
        /// Leaves nVendor and nProductID at 0 and both buffers at 64 * 1024 = 65536 bytes, so set
        /// them before Init.
        /// </summary>
        public T_USB(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }
        
        // Deconstructor
        ~T_USB()
        {
            // This runs on the finalizer thread and passes the fixed value 0xFFFFFFFF, not hUsb.
            USBClose(0xFFFFFFFF);
        }

        public UInt32 Vendor
        {
            set
            {
                nVendor = value;
            }
            get
            {
                return nVendor;
            }
        }

        public UInt32 ProductID
        {

            set
            {
                nProductID = value;
            }
            get
            {
                return nProductID;
            }
        }

        public UInt32 ReadBuffer
        {

            set
            {
                nReadBuffer = value;
            }
            get
            {
                return nReadBuffer;
            }
        }

        public UInt32 WriteBuffer
        {

            set
            {
                nWriteBuffer = value;
            }
            get
            {
                return nWriteBuffer;
            }
        }

        /// <summary>
        /// Every get asks the driver again for the size. It is not the nReadBuffer value requested
        /// at open.
        /// </summary>
        public UInt32 ReadBufferSize
        {
            get
            {
				return USBReadBufferSize(this.hUsb);
            }
        }

        /// <summary>
        /// Every get asks the driver again for the size. It is not the nWriteBuffer value requested
        /// at open.
        /// </summary>
        public UInt32 WriteBufferSize
        {
            get
            {
				return USBWriteBufferSize(this.hUsb);
            }
        }
        public Boolean Init()
        {
            // A second Init first closes what the last one opened.
            if (this.eventTimer != null)
            {
                this.eventTimer.Dispose();
            }
            if (this.hUsb != 0)
            {
                USBClose(this.hUsb);
            }

            // USBInit runs before USBOpen on every Init call, and its return value is not looked
            // at.
            USBInit();
            
            // The handle is stored exactly as USBOpen returns it. Init returns true even when this
            // is 0, so callers learn the open result from IsConnected.
            this.hUsb = USBOpen(this.nVendor, this.nProductID, this.nReadBuffer, this.nWriteBuffer);

            // Each Init call creates and enables a new Windows Forms timer. Its ticks are raised
            // on the thread that runs the message loop.
            this.eventTimer = new System.Windows.Forms.Timer();
            // The tick period is twice the constant: 50 * 2 = 100 ms.
            this.eventTimer.Interval = (int)POLLING_INTERVAL * 2;
            this.eventTimer.Enabled = true;
            // The handler is attached after Enabled is set. A Forms timer only raises Tick from
            // the message loop, so no tick can run before this line on the same thread.
            this.eventTimer.Tick += new EventHandler(eventTimer_Tick);

            return true;
        }


        // To check the connection with T_USB. 
        // TRUE: yes / FALSE: no
        public Boolean IsConnected()
        {
            // A hUsb of 0 counts as "not open", so each call retries USBOpen until it returns a
            // nonzero handle. After that, only USBCheck decides the answer and no reopen is tried.
            if (this.hUsb == 0)
            {
                this.hUsb = USBOpen(this.nVendor, this.nProductID, this.nReadBuffer, this.nWriteBuffer);
                if (this.hUsb != 0)
                    return true;
                else
                    return false;
            }
            else
                return USBCheck(this.hUsb);
        }

        // To send/write to T_USB with Byte data array
        // In:
        // Byte[]   Buffer      :Byte data you want to send. 
        // UInt32   nNumByte    :Length of the data Buffer. 
        // UInt32   WaitSec     :Data Sending Time Out in millisecond. 
        // Out:
        // UInt32               :Byte Sent (Number of Sended Byte).
        public UInt32 Send(Byte[] Buffer, UInt32 nNumByte, UInt32 WaitSec)
        {
            // The same length rule applies: Buffer must hold at least nNumByte bytes.
            return USBWrite(this.hUsb, Buffer, nNumByte, WaitSec);
        }

        // To send/write to T_USB with Byte data array
        // In:
        // Byte[]   Buffer      :Byte data you want to send. 
        // UInt32   nNumByte    :Length of the data Buffer. 
        // Out:
        // UInt32               :Byte Sent (Number of Sended Byte).
        public UInt32 Send(Byte[] Buffer, UInt32 nNumByte)
        {
            // This is the same call with a WaitSec of 0.
            return USBWrite(this.hUsb, Buffer, nNumByte, 0);
        }


        // To read data from T_USB
        // In:
        // Byte[]   Buffer      :Received data buffer.
        // UInt32   nNumByte    :Length of the data in Buffer.
        // Out:
        // UInt32               :Byte Received (Number of Received Byte).
        public UInt32 Read(Byte[] Buffer, UInt32 nNumByte)
        {
            // The managed array is passed to the driver as a pointer. Buffer must hold at least
            // nNumByte bytes, or the native side writes past its end.
            return USBRead(this.hUsb, Buffer, nNumByte);
        }
		
        public UInt32 ReturnTest()
        {
            return USBReturnTest();
        }

		public UInt32 GetStatus()
		{
			return USBGetStatus(this.hUsb);
		}

		public UInt32 Reset()
		{
			return USBReset(this.hUsb);
		}

        public UInt32 Command(Byte[] Buffer, UInt32 nNumByte)
        {
			// Uses the current hUsb, which is 0 before Init or a successful IsConnected.
			return USBCommand(this.hUsb, Buffer, nNumByte);
        }

        // event handler - on tick
        private void eventTimer_Tick(Object sender, EventArgs e)
        {
        }
    }
}
