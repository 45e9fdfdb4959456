/*
 * A dialog whose four check boxes map to the low four bits of one option byte.
 * transfer_checkbox_status packs the boxes into the byte, and get_checkbox_status checks boxes
 * from it.
 */
using System.Windows.Forms;

namespace Writer
{
    public partial class Program_Option : Form
    {
        public Program_Option()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Packs insertion as 0x01, BlankCheck as 0x02, Program as 0x04 and Verify as 0x08. For
        /// example, BlankCheck and Verify checked gives 0x0A, and the higher bits stay 0.
        /// </summary>
        public byte transfer_checkbox_status()
        {
            byte program_option_r = 0;//この変数のビットごとにオプションが設定される
            if (this.ckBxInsertion.Checked == true)
            {
                program_option_r |= 0x01;
            }
            if (this.ckBxBlankcheck.Checked == true)
            {
                program_option_r |= 0x02;
            }
            if (this.ckBxProgram.Checked == true)
            {
                program_option_r |= 0x04;
            }
            if (this.ckBxVerify.Checked == true)
            {
                program_option_r |= 0x08;
            }
            return program_option_r;
        }

        /// <summary>
        /// Only ever checks boxes: a clear bit leaves its box as it was, and bits above 0x08 are
        /// ignored. It can check the boxes that InitializeComponent disables.
        /// </summary>
        public void get_checkbox_status(byte program_option_r)
        {
            byte i;
            i = program_option_r;
            i &= 0x01;
            if (i != 0) this.ckBxInsertion.Checked = true;

            i = program_option_r;
            i &= 0x02;
            if (i != 0) this.ckBxBlankcheck.Checked = true;

            i = program_option_r;
            i &= 0x04;
            if (i != 0) this.ckBxProgram.Checked = true;

            i = program_option_r;
            i &= 0x08;
            if (i != 0) this.ckBxVerify.Checked = true;
        }
    }
}
