/*
 * Shows a chip configuration word as a tree of named fields and lets the user change it by
 * double-clicking a choice. The caller passes a chip family number, two configuration bytes and an
 * edit flag to config_value_get, which joins the bytes into one word, writes it as hex into the
 * label and builds the tree for that family. In editable mode each double-click on a choice clears
 * that field's bits in the shared config word, writes the new value, renames the field node and
 * rewrites the hex label. The caller reads the result back through config_value_give. The tree
 * builder and the double-click handler branch on the same family numbers and rely on the same node
 * indexes, so the two have to change together.
 */
using System;
using System.Windows.Forms;

namespace Writer
{
    public partial class Config : Form
    {
        /// <summary>
        /// Chip family selector. It picks which branch of the tree builder and of the double-click
        /// handler applies. It stays 3 until config_value_get sets it.
        /// </summary>
        private Int32 writer_type = 3;
        /// <summary>
        /// True only when the caller allows editing. The double-click handler changes nothing while
        /// it is false.
        /// </summary>
        private bool file;
        /// <summary>
        /// Starts with every low 16 bits set, so a dialog shown before config_value_get reports
        /// FFFFH.
        /// </summary>
        private Int32 config = 0xffff;
        public Config()
        {
            // Every other member reads or writes treeView1, label1 or btnCancel, so
            // InitializeComponent has to run here before any of them is used. The constructor
            // builds no tree, so a dialog shown straight after construction has no field nodes at
            // all.
            InitializeComponent();
        }

        /// <summary>
        /// Loads the two configuration bytes and the chip family, then builds the tree. Call it
        /// before showing the dialog, because until then the tree is empty and the label still
        /// reads "label1".
        /// </summary>
        public void config_value_get(Int32 temp_writer_type,Byte temp_config0,Byte temp_config1,bool temp_file)
        {
            // The flag is stored before anything else because the double-click handler tests it on
            // every click for the whole life of the dialog. A second call to this method replaces
            // it, together with the family and the word.
            file = temp_file;
            // In read-only mode the Cancel button is hidden and the form is resized. Only OK
            // remains, and it returns the value unchanged.
            if(file == false)
            {
                btnCancel.Visible = false;
                // Width and height are set only in read-only mode. In editable mode the form keeps
                // whatever size it had, so the Cancel button stays visible inside it.
                this.Width = 301;
                this.Height = 265;
            }
            // The family is stored before the masking below and before the tree is built, because
            // both read it. A number that matches no family test still gets a tree, because the
            // builder's final else branch takes every unmatched value, and the handler's final
            // else matches it.
            writer_type = temp_writer_type;
            // Families 0 to 3 and 19 keep only a 14-bit word. For example, bytes FF and FF give
            // 0x3FFF rather than 0xFFFF.
            if ((writer_type <= 3) || (writer_type == 19))
            {
                // The low byte comes first. For example, temp_config0 = 0x34 and temp_config1 =
                // 0x12 give 0x1234.
                config = temp_config0 + temp_config1 * 256;
                // The handler branches for these families only OR in bits up to 0x80, and their
                // masks never set bits 14 or 15, so the 14-bit limit made here still holds after
                // any number of edits.
                config = config & 0x3fff;
            }
            else
            {
                // The other families keep all 16 bits. Family 6, for instance, reads bits 14 and
                // 15 for the LCD option.
                config = temp_config0 + temp_config1 * 256;
            }
            // The modulo keeps the text at four hex digits. A value built from two bytes is at
            // most 0xFFFF, so here it changes nothing.
            label1.Text = "Config data = " + (config % 0x10000).ToString("X4") + "H";
            // The tree is built last, after config and writer_type both hold the new values.
            // Building it before them would show the previous family's layout or the starting
            // FFFFH word, and the node indexes would no longer match the handler branch chosen by
            // the new family.
            treeView1_reflesh();
        }

        /// <summary>
        /// Rebuilds the whole tree from config. Each top-level node shows one field as "NAME =
        /// choice", and its children list the choices in the order of their encoded values. The
        /// double-click handler finds the field by the parent node's index and the choice by the
        /// child's index. The order of Add calls here must therefore match the branches there, or a
        /// click would write the wrong bits.
        /// </summary>
        void treeView1_reflesh()
        {
            // temp holds one extracted field at a time and is overwritten for each field. In
            // family 10 its value from bit 9 is also reused afterwards to decide whether three
            // more nodes follow, so that test must stay directly after the bit 9 block.
            Int32 temp;
            // Clearing first keeps the hard-coded indexes Nodes[0], Nodes[1] and so on aligned
            // with the nodes added in this call.
            treeView1.Nodes.Clear();
            // Families 0 to 2: a 2-bit oscillator field in bits 0 and 1, then single-bit and 2-bit
            // fields up to bit 7.
            if (writer_type <= 2)
            {
                // The value 0 to 3 is also the index of the matching child below. Index 2, for
                // example, means HS.
                temp = config & 3;
                // Each field follows the same pattern: an if chain adds the parent node already
                // labelled with the current choice, then its children are added in a fixed order.
                // A user can therefore read every setting from the collapsed tree without opening
                // any node.
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("FOSC = LS");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("FOSC = NS");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("FOSC = HS");
                }
                else
                {
                    treeView1.Nodes.Add("FOSC = RC");
                }
                // The hard-coded Nodes[0] works because FOSC is always the first node added after
                // Clear. Children are added only after the parent exists, since indexing Nodes[0]
                // before that would fail on an empty collection.
                treeView1.Nodes[0].Nodes.Add("LS");
                treeView1.Nodes[0].Nodes.Add("NS");
                treeView1.Nodes[0].Nodes.Add("HS");
                treeView1.Nodes[0].Nodes.Add("RC");

                // Single-bit fields are tested without shifting: temp is either 0 or the bit's own
                // value, so comparing with 0 is enough. For example config 0x3FFF gives temp = 4,
                // and the node reads WDT = Enable.
                temp = config & 0x4;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("WDT = Disable");
                }
                else
                {
                    treeView1.Nodes.Add("WDT = Enable");
                }
                treeView1.Nodes[1].Nodes.Add("Disable");
                treeView1.Nodes[1].Nodes.Add("Enable");

                // CPT reads inverted in every family: a clear bit shows ON and a set bit shows
                // OFF. With the starting word 0x3FFF, bit 3 is set, so the node reads CPT = OFF,
                // and child 0 in the handler clears the bit to show ON.
                temp = config & 0x8;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("CPT = ON");
                }
                else
                {
                    treeView1.Nodes.Add("CPT = OFF");
                }
                treeView1.Nodes[2].Nodes.Add("ON");
                treeView1.Nodes[2].Nodes.Add("OFF");

                // 2-bit field in bits 4 and 5, shifted down to 0..3. For example, config 0x20
                // gives 2, which shows as 2V. The values 1 and 3 both fall into the last choice.
                temp = (config & 0x30) / 0x10;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("LV = 4V");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("LV = 2V");
                }
                else
                {
                    treeView1.Nodes.Add("LV = Don't use");
                }
                // The child order matches the handler: child 0 clears the field, child 1 writes 2
                // and child 2 writes 3.
                treeView1.Nodes[3].Nodes.Add("4V");
                treeView1.Nodes[3].Nodes.Add("2V");
                treeView1.Nodes[3].Nodes.Add("Don't use");

                // Bit 6: a clear bit shows Timer input only and a set bit shows PA4 input. Child
                // indexes 0 and 1 match these two states in the handler's branch for node 4.
                temp = config & 0x40;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("RTCEN = Timer input only");
                }
                else
                {
                    treeView1.Nodes.Add("RTCEN = PA4 input");
                }
                treeView1.Nodes[4].Nodes.Add("Timer input only");
                treeView1.Nodes[4].Nodes.Add("PA4 input");

                // Bit 7 is the highest field shown for families 0 to 2. Bits 8 to 13 survive the
                // 14-bit mask but have no node, so the handler never changes them and
                // config_value_give returns them exactly as they were loaded.
                temp = config & 0x80;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("Type = PortB has no signal toggle wake up function");
                }
                else
                {
                    treeView1.Nodes.Add("Type = PortB has signal toggle wake up function");

                }
                // Node 5 is the last field for these families, so the tree has six top-level
                // nodes. A double-click on either child changes only bit 7.
                treeView1.Nodes[5].Nodes.Add("PortB has no signal toggle wake up function");
                treeView1.Nodes[5].Nodes.Add("PortB has signal toggle wake up function");
            }
            else if ((writer_type == 3) || (writer_type == 19))
            {
                // Families 3 and 19 share one layout of seven fields from bit 0 to bit 7. The FOSC
                // decode and its four children are the same as in families 0 to 2, so a child
                // index writes the same value into bits 0 and 1 in both layouts.
                temp = config & 3;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("FOSC = LS");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("FOSC = NS");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("FOSC = HS");
                }
                else
                {
                    treeView1.Nodes.Add("FOSC = RC");
                }
                treeView1.Nodes[0].Nodes.Add("LS");
                treeView1.Nodes[0].Nodes.Add("NS");
                treeView1.Nodes[0].Nodes.Add("HS");
                treeView1.Nodes[0].Nodes.Add("RC");

                // Bit 2 is named INRC here, where families 0 to 2 use it for WDT. WDTE sits at bit
                // 4 in this layout instead, so the same word shows different fields depending on
                // the family passed in.
                temp = config & 0x4;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("INRC = OFF");
                }
                else
                {
                    treeView1.Nodes.Add("INRC = ON");
                }
                treeView1.Nodes[1].Nodes.Add("OFF");
                treeView1.Nodes[1].Nodes.Add("ON");

                // Same inverted CPT sense as above: a clear bit 3 shows ON. For example config
                // 0x3FF7 shows CPT = ON.
                temp = config & 0x8;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("CPT = ON");
                }
                else
                {
                    treeView1.Nodes.Add("CPT = OFF");
                }
                treeView1.Nodes[2].Nodes.Add("ON");
                treeView1.Nodes[2].Nodes.Add("OFF");

                // WDTE is bit 4 and node 3. The handler's branch for node 3 clears it with 0xffef
                // and sets it with 0x10, which are this bit's mask and value.
                temp = config & 0x10;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("WDTE = Disable");
                }
                else
                {
                    treeView1.Nodes.Add("WDTE = Enable");
                }
                treeView1.Nodes[3].Nodes.Add("Disable");
                treeView1.Nodes[3].Nodes.Add("Enable");

                // LV is a single bit here, unlike the 2-bit field of families 0 to 2. A clear bit
                // 5 shows Low Voltage Reset ON and a set bit shows Low Voltage Reset OFF, so this
                // field also reads inverted.
                temp = config & 0x20;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("LV = Low Voltage Reset ON");
                }
                else
                {
                    treeView1.Nodes.Add("LV = Low Voltage Reset OFF");
                }
                treeView1.Nodes[4].Nodes.Add("Low Voltage Reset ON");
                treeView1.Nodes[4].Nodes.Add("Low Voltage Reset OFF");

                // Bit 6 picks the RESETB pin role and becomes node 5. A clear bit shows RESETB is
                // normal input pin.
                temp = config & 0x40;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("RESET = RESETB is normal input pin");
                }
                else
                {
                    treeView1.Nodes.Add("RESET = RESETB is system reset pin");
                }
                treeView1.Nodes[5].Nodes.Add("RESETB is normal input pin");
                treeView1.Nodes[5].Nodes.Add("RESETB is system reset pin");

                temp = config & 0x80;
                if (temp == 0x0)
                {
                    // The enable text here is identical to the child text. This lets the handler
                    // copy the child text onto the parent unchanged.
                    treeView1.Nodes.Add("i_WDT wakeup enable (must set WDTE=1,enable");

                }
                else
                {
                    // With bit 7 set, the parent text is the same as child 1's text, so in both
                    // states the parent reads exactly like one of its two children.
                    treeView1.Nodes.Add("i_WDT wakeup disable");

                }
                treeView1.Nodes[6].Nodes.Add("i_WDT wakeup enable (must set WDTE=1,enable");
                treeView1.Nodes[6].Nodes.Add("i_WDT wakeup disable");
            }
            else if (writer_type == 22)
            {
                // Family 22 builds the same first six fields as families 3 and 19, bit for bit.
                // Only node 6 differs: bit 7 here chooses between two power-on reset times.
                // config_value_get does not mask family 22 to 14 bits, so bits 14 and 15 keep
                // their loaded values even though no node shows them.
                temp = config & 3;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("FOSC = LS");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("FOSC = NS");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("FOSC = HS");
                }
                else
                {
                    treeView1.Nodes.Add("FOSC = RC");
                }
                treeView1.Nodes[0].Nodes.Add("LS");
                treeView1.Nodes[0].Nodes.Add("NS");
                treeView1.Nodes[0].Nodes.Add("HS");
                treeView1.Nodes[0].Nodes.Add("RC");

                temp = config & 0x4;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("INRC = OFF");
                }
                else
                {
                    treeView1.Nodes.Add("INRC = ON");
                }
                treeView1.Nodes[1].Nodes.Add("OFF");
                treeView1.Nodes[1].Nodes.Add("ON");

                temp = config & 0x8;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("CPT = ON");
                }
                else
                {
                    treeView1.Nodes.Add("CPT = OFF");
                }
                treeView1.Nodes[2].Nodes.Add("ON");
                treeView1.Nodes[2].Nodes.Add("OFF");

                temp = config & 0x10;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("WDTE = Disable");
                }
                else
                {
                    treeView1.Nodes.Add("WDTE = Enable");
                }
                treeView1.Nodes[3].Nodes.Add("Disable");
                treeView1.Nodes[3].Nodes.Add("Enable");

                temp = config & 0x20;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("LV = Low Voltage Reset ON");
                }
                else
                {
                    treeView1.Nodes.Add("LV = Low Voltage Reset OFF");
                }
                treeView1.Nodes[4].Nodes.Add("Low Voltage Reset ON");
                treeView1.Nodes[4].Nodes.Add("Low Voltage Reset OFF");

                temp = config & 0x40;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("RESET = RESETB is normal input pin");
                }
                else
                {
                    treeView1.Nodes.Add("RESET = RESETB is system reset pin");
                }
                treeView1.Nodes[5].Nodes.Add("RESETB is normal input pin");
                treeView1.Nodes[5].Nodes.Add("RESETB is system reset pin");

                // Bit 7 clear shows 600us and set shows 20ms. For example config 0x80 reads Power
                // On reset time = 20ms.
                temp = config & 0x80;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("Power On reset time = 600us");

                }
                else
                {
                    treeView1.Nodes.Add("Power On reset time = 20ms");

                }
                treeView1.Nodes[6].Nodes.Add("600us");
                treeView1.Nodes[6].Nodes.Add("20ms");
            }
            else if ((writer_type == 4) || (writer_type == 18))
            {
                // Families 4 and 18 use a 3-bit FOSC in bits 0 to 2, so the chain covers all eight
                // values and each value has its own child. For example config 0x5 gives 5, which
                // shows as INRC & NS.
                temp = config & 7;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("FOSC = LP");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("FOSC = NS");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("FOSC = HS");
                }
                else if (temp == 0x3)
                {
                    treeView1.Nodes.Add("FOSC = External RC");
                }
                else if (temp == 0x4)
                {
                    treeView1.Nodes.Add("FOSC = INRC & LP");
                }
                else if (temp == 0x5)
                {
                    treeView1.Nodes.Add("FOSC = INRC & NS");
                }
                else if (temp == 0x6)
                {
                    treeView1.Nodes.Add("FOSC = INRC & HS");
                }
                else
                {
                    treeView1.Nodes.Add("FOSC = INRC");
                }
                // Eight children in value order. The handler ORs the child index straight into
                // bits 0 to 2 after clearing them with 0xfff8, so inserting or reordering a child
                // here would change what each click writes.
                treeView1.Nodes[0].Nodes.Add("LP");
                treeView1.Nodes[0].Nodes.Add("NS");
                treeView1.Nodes[0].Nodes.Add("HS");
                treeView1.Nodes[0].Nodes.Add("External RC");
                treeView1.Nodes[0].Nodes.Add("INRC & LP");
                treeView1.Nodes[0].Nodes.Add("INRC & NS");
                treeView1.Nodes[0].Nodes.Add("INRC & HS");
                treeView1.Nodes[0].Nodes.Add("INRC");

                // CPT stays at bit 3 but becomes node 1, because this layout has no INRC node.
                // WDTE follows at bit 4 as node 2, and the handler's node numbers for these
                // families follow this order.
                temp = config & 0x8;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("CPT = ON");
                }
                else
                {
                    treeView1.Nodes.Add("CPT = OFF");
                }
                treeView1.Nodes[1].Nodes.Add("ON");
                treeView1.Nodes[1].Nodes.Add("OFF");

                temp = config & 0x10;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("WDTE = Disable");
                }
                else
                {
                    treeView1.Nodes.Add("WDTE = Enable");
                }
                treeView1.Nodes[2].Nodes.Add("Disable");
                treeView1.Nodes[2].Nodes.Add("Enable");

                
                // 2-bit field in bits 5 and 6. For example, config 0x40 gives (0x40 / 0x20) = 2,
                // which shows as 2.0V. The values 0 and 3 both show as "Don't use".
                temp = (config & 0x60) / 0x20;
                if (temp == 0x1)
                {
                    treeView1.Nodes.Add("LV = 1.7V");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("LV = 2.0V");

                }
                else
                {
                    treeView1.Nodes.Add("LV = Don't use");

                }
                // The handler maps child 0 to field value 1, child 1 to 2 and child 2 to 3. The
                // child index is therefore one less than the field value here.
                treeView1.Nodes[3].Nodes.Add("1.7V");
                treeView1.Nodes[3].Nodes.Add("2.0V");
                treeView1.Nodes[3].Nodes.Add("Don't use");

                // Bit 7 picks the RESETB pin role and is node 4. EXT_CLK at bit 8 follows as node
                // 5, so these families use bits 0 to 8 and leave bits 9 to 15 alone.
                temp = config & 0x80;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("RST_DEF = RESETB is normal input pin");
                }
                else
                {
                    treeView1.Nodes.Add("RST_DEF = RESETB is system reset pin");
                }
                treeView1.Nodes[4].Nodes.Add("RESETB is normal input pin");
                treeView1.Nodes[4].Nodes.Add("RESETB is system reset pin");

                // Bit 8 lies above the low byte, so this field is bit 0 of temp_config1. For
                // example temp_config0 = 0x00 and temp_config1 = 0x01 give config 0x100, which
                // shows the time source input text.
                temp = config & 0x100;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("EXT_CLK = EXT_CLK(PA4) pin is normal I/O pin");
                }
                else
                {
                    treeView1.Nodes.Add("EXT_CLK = EXT_CLK(PA4) pin is time source input & PA4 input");
                }
                treeView1.Nodes[5].Nodes.Add("EXT_CLK(PA4) pin is normal I/O pin");
                treeView1.Nodes[5].Nodes.Add("EXT_CLK(PA4) pin is time source input & PA4 input");
            }
            else if (writer_type == 6)
            {
                // Family 6 starts with two 2-bit clock fields, SOSC in bits 0 and 1 and FOSC in
                // bits 2 and 3, and spreads nine nodes over all 16 bits. For example config 0x3
                // shows SOSC = Internal RC and FOSC = NT(Normal Speed).
                temp = config & 3;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("SOSC = LP(Low Speed)");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("SOSC = NO");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("SOSC = External RC");
                }
                else
                {
                    treeView1.Nodes.Add("SOSC = Internal RC");
                }
                // The handler writes the child index directly into bits 0 and 1, so this child
                // order is the field encoding: LP(Low Speed) is 0 and Internal RC is 3.
                treeView1.Nodes[0].Nodes.Add("LP(Low Speed)");
                treeView1.Nodes[0].Nodes.Add("NO");
                treeView1.Nodes[0].Nodes.Add("External RC");
                treeView1.Nodes[0].Nodes.Add("Internal RC");

                // Second clock field in bits 2 and 3. For example, config 0x8 gives 2, which shows
                // as External RC.
                temp = (config & 0xC) / 0x4;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("FOSC = NT(Normal Speed)");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("FOSC = NO");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("FOSC = External RC");
                }
                else
                {
                    treeView1.Nodes.Add("FOSC = Internal RC");
                }
                treeView1.Nodes[1].Nodes.Add("NT(Normal Speed)");
                treeView1.Nodes[1].Nodes.Add("NO");
                treeView1.Nodes[1].Nodes.Add("External RC");
                treeView1.Nodes[1].Nodes.Add("Internal RC");

                // Bit 4 is CPT at node 2, with the same inverted sense as in the other families: a
                // clear bit shows ON.
                temp = config & 0x10;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("CPT = ON");
                }
                else
                {
                    treeView1.Nodes.Add("CPT = OFF");
                }
                treeView1.Nodes[2].Nodes.Add("ON");
                treeView1.Nodes[2].Nodes.Add("OFF");

                // Bit 5 is WDTE at node 3. Here CPT comes before WDTE in the tree, and the handler
                // uses the same order.
                temp = config & 0x20;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("WDTE = Disable");
                }
                else
                {
                    treeView1.Nodes.Add("WDTE = Enable");
                }
                treeView1.Nodes[3].Nodes.Add("Disable");
                treeView1.Nodes[3].Nodes.Add("Enable");

                
                // LV in bits 6 and 7. Value 0 shows 3.6V and value 2 shows 2.1V; values 1 and 3
                // both show Don't use. For example config 0x80 gives (0x80 / 0x40) = 2, which
                // shows as 2.1V.
                temp = (config & 0xC0) / 0x40;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("LV = 3.6V");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("LV = 2.1V");

                }
                else
                {
                    treeView1.Nodes.Add("LV = Don't use");

                }
                // Three children. The handler writes 0 for child 0, 2 for child 1 and 3 for child
                // 2, so here the child index is not the field value and the handler holds its own
                // table of values.
                treeView1.Nodes[4].Nodes.Add("3.6V");
                treeView1.Nodes[4].Nodes.Add("2.1V");
                treeView1.Nodes[4].Nodes.Add("Don't use");

                // Bit 8 is node 5. The handler clears it with 0xfeff, which leaves every other
                // bit, including the RSTE12 bits above it, as they were.
                temp = config & 0x100;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("RST_DEF = Normal input pin");
                }
                else
                {
                    treeView1.Nodes.Add("RST_DEF = System reset pin");

                }
                treeView1.Nodes[5].Nodes.Add("Normal input pin");
                treeView1.Nodes[5].Nodes.Add("System reset pin");

                // 2-bit key reset field in bits 9 and 10. For example, config 0x400 gives 2.
                temp = (config & 0x600) / 0x200;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("RSTE12 = No key reset occured");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("RSTE12 = PA[0] and PA[1] 2 keys for key Reset(2 keys depress simultaneously)");

                }
                else if (temp == 0x2)
                {
                    // This choice's parent text has no "RSTE12 = " prefix. After a double-click,
                    // the handler sets the text with the prefix.
                    treeView1.Nodes.Add("PA[0] ~ PA[2] 3 keys for key Reset(3 keys depress simultaneously)");
                }
                else
                {
                    treeView1.Nodes.Add("PA[0] ~ PA[3] 4 keys for key Reset(4 keys depress simultaneously)");

                }
                // Four children in value order, so the handler can put the child index straight
                // into bits 9 and 10 by multiplying it by 0x200.
                treeView1.Nodes[6].Nodes.Add("No key reset occured");
                treeView1.Nodes[6].Nodes.Add("PA[0] and PA[1] 2 keys for key Reset(2 keys depress simultaneously)");
                treeView1.Nodes[6].Nodes.Add("PA[0] ~ PA[2] 3 keys for key Reset(3 keys depress simultaneously)");
                treeView1.Nodes[6].Nodes.Add("PA[0] ~ PA[3] 4 keys for key Reset(4 keys depress simultaneously)");

                // 2-bit field in bits 12 and 13 with two children. Only the value 1 shows as 1/3.
                // The values 0, 2 and 3 all show as 1/4.
                temp = (config & 0x3000) / 0x1000;
                if (temp == 0x1)
                {
                    treeView1.Nodes.Add("BIAS = 1/3 BIAS");
                }
                else
                {
                    treeView1.Nodes.Add("BIAS = 1/4 BIAS");

                }
                // Two children for a 2-bit field. The handler writes value 1 for child 0 and value
                // 2 for child 1, and value 2 reads back as 1/4 BIAS through the else branch above.
                treeView1.Nodes[7].Nodes.Add("1/3 BIAS");
                treeView1.Nodes[7].Nodes.Add("1/4 BIAS");

                // 2-bit field in bits 14 and 15. Any nonzero value shows as EXT mode. The handler
                // writes only 0 or 1 into this field.
                temp = (config & 0xc000) / 0x4000;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("LCD01 = LI mode");
                }
                else
                {
                    treeView1.Nodes.Add("LCD01 = EXT mode");

                }
                // Children for bits 14 and 15. These bits reach the tree only because family 6 is
                // outside the 14-bit group in config_value_get.
                treeView1.Nodes[8].Nodes.Add("LI mode");
                treeView1.Nodes[8].Nodes.Add("Ext mode");
            }
            else if ((writer_type == 8) || (writer_type == 12))
            {
                // Families 8 and 12 share the bit layout of families 4 and 18: a 3-bit FOSC, then
                // CPT, WDTE, LV, RST_DEF and EXT_CLK at bits 3, 4, 5 and 6, 7 and 8. FOSC value 3
                // reads INRC & ExtRC here rather than External RC.
                temp = config & 7;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("FOSC = LP");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("FOSC = NS");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("FOSC = HS");
                }
                else if (temp == 0x3)
                {
                    treeView1.Nodes.Add("FOSC = INRC & ExtRC");
                }
                else if (temp == 0x4)
                {
                    treeView1.Nodes.Add("FOSC = INRC & LP");
                }
                else if (temp == 0x5)
                {
                    treeView1.Nodes.Add("FOSC = INRC & NS");

                }
                else if (temp == 0x6)
                {
                    treeView1.Nodes.Add("FOSC = INRC & HS");
                }
                else
                {
                    treeView1.Nodes.Add("FOSC = INRC");
                }
                treeView1.Nodes[0].Nodes.Add("LP");
                treeView1.Nodes[0].Nodes.Add("NS");
                treeView1.Nodes[0].Nodes.Add("HS");
                treeView1.Nodes[0].Nodes.Add("INRC & ExtRC");
                treeView1.Nodes[0].Nodes.Add("INRC & LP");
                treeView1.Nodes[0].Nodes.Add("INRC & NS");
                treeView1.Nodes[0].Nodes.Add("INRC & HS");
                treeView1.Nodes[0].Nodes.Add("INRC");

                // CPT is bit 3 and node 1; a clear bit shows ON.
                temp = config & 0x8;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("CPT = ON");
                }
                else
                {
                    treeView1.Nodes.Add("CPT = OFF");

                }
                treeView1.Nodes[1].Nodes.Add("ON");
                treeView1.Nodes[1].Nodes.Add("OFF");

                temp = config & 0x10;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("WDTE = Disable");
                }
                else
                {
                    treeView1.Nodes.Add("WDTE = Enable");

                }
                treeView1.Nodes[2].Nodes.Add("Disable");
                treeView1.Nodes[2].Nodes.Add("Enable");

                
                // Here the field value 0 is a real choice. Child 0 clears the field, child 1
                // writes 2 and child 2 writes 3.
                temp = (config & 0x60) / 0x20;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("LV = 4V");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("LV = 2.3V");

                }
                else
                {
                    treeView1.Nodes.Add("LV = Don't use");

                }
                treeView1.Nodes[3].Nodes.Add("4V");
                treeView1.Nodes[3].Nodes.Add("2.3V");
                treeView1.Nodes[3].Nodes.Add("Don't use");

                // Bit 7 is RST_DEF at node 4. For example config 0x80 shows RESETB is system reset
                // pin.
                temp = config & 0x80;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("RST_DEF = RESETB is normal input pin");
                }
                else
                {
                    treeView1.Nodes.Add("RST_DEF = RESETB is system reset pin");

                }
                treeView1.Nodes[4].Nodes.Add("RESETB is normal input pin");
                treeView1.Nodes[4].Nodes.Add("RESETB is system reset pin");

                // EXT_CLK is bit 8 at node 5. These texts name PC5 where families 4 and 18 name
                // PA4, but the bit and the handler's masks are the same.
                temp = config & 0x100;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("EXT_CLK = EXT_CLK(PC5) pin is normal I/O pin");
                }
                else
                {
                    treeView1.Nodes.Add("EXT_CLK = EXT_CLK(PC5) pin is time source input & PC5 input");

                }
                treeView1.Nodes[5].Nodes.Add("EXT_CLK(PC5) pin is normal I/O pin");
                treeView1.Nodes[5].Nodes.Add("EXT_CLK(PC5) pin is time source input & PC5 input");
            }
            else if (writer_type == 10)
            {
                // Family 10 has its own layout of single bits: RESET at bit 0, CPT at bit 1,
                // Low_Reset at bit 3 and CPU_CLOCK at bit 4. Bit 2 has no node, so the handler
                // never changes it.
                temp = config & 1;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("RESET = Normal function input pin");
                }
                else
                {
                    treeView1.Nodes.Add("RESET = External reset pin");
                }
                treeView1.Nodes[0].Nodes.Add("Normal function input pin");
                treeView1.Nodes[0].Nodes.Add("External reset pin");

                // CPT sits at bit 1 in this family; a clear bit still shows ON.
                temp = config & 2;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("CPT = ON");
                }
                else
                {
                    treeView1.Nodes.Add("CPT = OFF");
                }
                treeView1.Nodes[1].Nodes.Add("ON");
                treeView1.Nodes[1].Nodes.Add("OFF");

                // Bit 3: a clear bit shows disable reset and a set bit shows 2V reset.
                temp = config & 8;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("Low_Reset = disable reset");
                }
                else
                {
                    treeView1.Nodes.Add("Low_Reset = 2V reset");
                }
                treeView1.Nodes[2].Nodes.Add("disable reset");
                treeView1.Nodes[2].Nodes.Add("2V reset");

                // Bit 4 picks between the two CPU_CLOCK texts. For example config 0x10 shows
                // CPU_CLOCK = 12MHz.
                temp = config & 0x10;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("CPU_CLOCK = 6MHz");
                }
                else
                {
                    treeView1.Nodes.Add("CPU_CLOCK = 12MHz");
                }
                treeView1.Nodes[3].Nodes.Add("6MHz");
                treeView1.Nodes[3].Nodes.Add("12MHz");

                // Bit 9 decides how many top-level nodes exist. When it is set, the tree has five
                // nodes and bits 5 to 8 are not shown.
                temp = config & 0x200;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("B_c_ver = MK8A03Pc's PLL");
                }
                else
                {
                    treeView1.Nodes.Add("B_c_ver = crystal always is 6Mhz, MK8a03Pb's PLL");
                }
                // Children of node 4. The handler does not rename this parent after a click; it
                // rebuilds the whole tree, which labels the node again from config.
                treeView1.Nodes[4].Nodes.Add("MK8A03Pc's PLL");
                treeView1.Nodes[4].Nodes.Add("crystal always is 6Mhz, MK8a03Pb's PLL");

                // temp still holds config & 0x200 here. This block runs only when bit 9 is clear,
                // adding nodes 5 to 7.
                if (temp == 0x0)
                {
                    // Bits 5 to 8 are read only inside this block, so with bit 9 set their values
                    // stay in config, unseen and unchanged. For example config 0x200 gives a tree
                    // of five nodes, and config 0x000 gives eight.
                    temp = config & 0x20;
                    if (temp == 0x00)
                    {
                        treeView1.Nodes.Add("Fix_4M8M = 0x4F.3~2 fix 4/8M output");
                    }
                    else
                    {
                        treeView1.Nodes.Add("Fix_4M8M = 0x4F.2 is regulatot enable control,0x4F.3 is PLL enable control");
                    }
                    treeView1.Nodes[5].Nodes.Add("0x4F.3~2 fix 4/8M output");
                    treeView1.Nodes[5].Nodes.Add("0x4F.2 is regulatot enable control,0x4F.3 is PLL enable control");

                    // Bit 6: a clear bit shows system clock for crystal /2 and a set bit shows
                    // system clock for crystal.
                    temp = config & 0x40;
                    if (temp == 0x00)
                    {
                        treeView1.Nodes.Add("Crystal_to_system_clock = system clock for crystal /2");
                    }
                    else
                    {
                        treeView1.Nodes.Add("Crystal_to_system_clock = system clock for crystal");
                    }
                    treeView1.Nodes[6].Nodes.Add("system clock for crystal /2");
                    treeView1.Nodes[6].Nodes.Add("system clock for crystal");

                    // 2-bit field in bits 7 and 8, compared without shifting. 0x80 means value 1.
                    // Both 0x100 and 0x180 fall into the last choice.
                    temp = config & 0x180;
                    if (temp == 0x00)
                    {
                        treeView1.Nodes.Add("Cry_for_pll = crystal 12Mhz for PLL");
                    }
                    else if (temp == 0x80)
                    {
                        treeView1.Nodes.Add("Cry_for_pll = crystal 3Mhz for PLL");

                    }
                    else
                    {
                        treeView1.Nodes.Add("Cry_for_pll = crystal 6Mhz for PLL");
                    }
                    // Three children for four possible values. Child 2 matches the else branch,
                    // which covers both 0x100 and 0x180, so a word loaded with 0x100 shows 6Mhz
                    // and a click on child 2 turns it into 0x180.
                    treeView1.Nodes[7].Nodes.Add("crystal 12Mhz for PLL");
                    treeView1.Nodes[7].Nodes.Add("crystal 3Mhz for PLL");
                    treeView1.Nodes[7].Nodes.Add("crystal 6Mhz for PLL");
                }
            }
            else if (writer_type == 13)
            {
                // Family 13 shares SOSC and FOSC in bits 0 to 3 with family 6, but orders its
                // later nodes without following bit position: WDTE at bit 5 is node 2, then bits
                // 12, 11 and 4 become nodes 3 to 5. The handler uses the same node order.
                temp = config & 3;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("SOSC = LP(Low Speed)");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("SOSC = NO");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("SOSC = External RC");
                }
                else
                {
                    treeView1.Nodes.Add("SOSC = Internal RC");
                }
                treeView1.Nodes[0].Nodes.Add("LP(Low Speed)");
                treeView1.Nodes[0].Nodes.Add("NO");
                treeView1.Nodes[0].Nodes.Add("External RC");
                treeView1.Nodes[0].Nodes.Add("Internal RC");

                // Dividing by 4 shifts bits 2 and 3 down to 0 to 3. For example config 0x4 gives
                // 1, which shows FOSC = NO.
                temp = (config & 0xC) / 4;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("FOSC = NT(Normal Speed)");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("FOSC = NO");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("FOSC = External RC");
                }
                else
                {
                    treeView1.Nodes.Add("FOSC = Internal RC");
                }
                treeView1.Nodes[1].Nodes.Add("NT(Normal Speed)");
                treeView1.Nodes[1].Nodes.Add("NO");
                treeView1.Nodes[1].Nodes.Add("External RC");
                treeView1.Nodes[1].Nodes.Add("Internal RC");

                temp = config & 0x20;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("WDTE = Disable");
                }
                else
                {
                    treeView1.Nodes.Add("WDTE = Enable");
                }
                treeView1.Nodes[2].Nodes.Add("Disable");
                treeView1.Nodes[2].Nodes.Add("Enable");

                // Bit 12 is node 3, even though bits 11 and 4 come after it in the tree.
                temp = config & 0x1000;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("WDT_FB = fast watchdog timer (4 fast clocks)");
                }
                else
                {
                    treeView1.Nodes.Add("WDT_FB = slow watchdog timer (Default value is 20ms)");
                }
                treeView1.Nodes[3].Nodes.Add("fast watchdog timer (4 fast clocks)");
                treeView1.Nodes[3].Nodes.Add("slow watchdog timer (Default value is 20ms)");

                // Bit 11: a clear bit shows Low Speed crystal clock and a set bit shows Low Speed
                // RC (fixed).
                temp = config & 0x800;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("WDT_S = Low Speed crystal clock");
                }
                else
                {
                    treeView1.Nodes.Add("WDT_S = Low Speed RC (fixed)");
                }
                treeView1.Nodes[4].Nodes.Add("Low Speed crystal clock");
                treeView1.Nodes[4].Nodes.Add("Low Speed RC (fixed)");

                // CPT is bit 4 but node 5 in this family, so the handler's branch for node 5 uses
                // the bit 4 masks.
                temp = config & 0x10;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("CPT = ON");
                }
                else
                {
                    treeView1.Nodes.Add("CPT = OFF");
                }
                treeView1.Nodes[5].Nodes.Add("ON");
                treeView1.Nodes[5].Nodes.Add("OFF");

                
                // Four LV choices use all four values of bits 6 and 7. The value equals the child
                // index.
                temp = (config & 0xc0) / 0x40;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("LV = 1.5V");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("LV = 1.7V");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("LV = 2V");
                }
                else
                {
                    treeView1.Nodes.Add("LV = Don't use");
                }
                treeView1.Nodes[6].Nodes.Add("1.5V");
                treeView1.Nodes[6].Nodes.Add("1.7V");
                treeView1.Nodes[6].Nodes.Add("2V");
                treeView1.Nodes[6].Nodes.Add("Don't use");

                // Bit 8 is RST_DEF at node 7.
                temp = config & 0x100;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("RST_DEF = Normal input pin");
                }
                else
                {
                    treeView1.Nodes.Add("RST_DEF = System reset pin");
                }
                treeView1.Nodes[7].Nodes.Add("Normal input pin");
                treeView1.Nodes[7].Nodes.Add("System reset pin");

                // Same bits 9 and 10 as family 6. The value equals the child index. For example,
                // child 2 writes 0x400.
                temp = (config & 0x600) / 0x200;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("RSTE12 = max. No key reset");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("RSTE12 = max. 4-key Reset(4 key depress simultaneously) PA7,PA6,PA5,PA3");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("RSTE12 = max. 4-key Reset(4 key depress simultaneously) PA7,PA5,PA4,PA3");

                }
                else
                {
                    treeView1.Nodes.Add("RSTE12 = max. 4-key Reset(4 key depress simultaneously) PA6,PA5,PA4,PA3");
                }
                treeView1.Nodes[8].Nodes.Add("max. No key reset");
                treeView1.Nodes[8].Nodes.Add("max. 4-key Reset(4 key depress simultaneously) PA7,PA6,PA5,PA3");
                treeView1.Nodes[8].Nodes.Add("max. 4-key Reset(4 key depress simultaneously) PA7,PA5,PA4,PA3");
                treeView1.Nodes[8].Nodes.Add("max. 4-key Reset(4 key depress simultaneously) PA6,PA5,PA4,PA3");
            }
            else if (writer_type == 14)
            {
                // Family 14 places SOSC, FOSC, CPT, WDTE, LV, RST_DEF and RSTE12 in bit order from
                // bit 0 to bit 10, then Low power at bit 12 as node 7. For example config 0x0
                // shows SOSC = LP(Low Speed), FOSC = NT(Normal Speed) and CPT = ON.
                temp = config & 3;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("SOSC = LP(Low Speed)");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("SOSC = NO");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("SOSC = External RC");
                }
                else
                {
                    treeView1.Nodes.Add("SOSC = Internal RC");
                }
                treeView1.Nodes[0].Nodes.Add("LP(Low Speed)");
                treeView1.Nodes[0].Nodes.Add("NO");
                treeView1.Nodes[0].Nodes.Add("External RC");
                treeView1.Nodes[0].Nodes.Add("Internal RC");

                temp = (config & 0xC) / 0x4;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("FOSC = NT(Normal Speed)");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("FOSC = NO");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("FOSC = External RC");
                }
                else
                {
                    treeView1.Nodes.Add("FOSC = Internal RC");
                }
                treeView1.Nodes[1].Nodes.Add("NT(Normal Speed)");
                treeView1.Nodes[1].Nodes.Add("NO");
                treeView1.Nodes[1].Nodes.Add("External RC");
                treeView1.Nodes[1].Nodes.Add("Internal RC");

                temp = config & 0x10;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("CPT = ON");
                }
                else
                {
                    treeView1.Nodes.Add("CPT = OFF");
                }
                treeView1.Nodes[2].Nodes.Add("ON");
                treeView1.Nodes[2].Nodes.Add("OFF");

                // Bit 5 is WDTE here, and both of its texts also describe PA2's key reset.
                temp = config & 0x20;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("WDTE = Disable (PA2's KEY reset function is enable)");
                }
                else
                {
                    treeView1.Nodes.Add("WDTE = Enable (PA2's KEY reset function is disable)");
                }
                treeView1.Nodes[3].Nodes.Add("Disable (PA2's KEY reset function is enable)");
                treeView1.Nodes[3].Nodes.Add("Enable (PA2's KEY reset function is disable)");

                // All four LV values have their own text, so whatever the handler writes reads
                // back as the child that was clicked.
                temp = (config & 0xC0) / 0x40;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("LV = 1.5V");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("LV = 1.7V");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("LV = 2V");
                }
                else
                {
                    treeView1.Nodes.Add("LV = Don't use");
                }
                treeView1.Nodes[4].Nodes.Add("1.5V");
                treeView1.Nodes[4].Nodes.Add("1.7V");
                treeView1.Nodes[4].Nodes.Add("2V");
                treeView1.Nodes[4].Nodes.Add("Don't use");

                temp = config & 0x100;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("RST_DEF = Normal input pin");
                }
                else
                {
                    treeView1.Nodes.Add("RST_DEF = System reset pin");
                }
                treeView1.Nodes[5].Nodes.Add("Normal input pin");
                treeView1.Nodes[5].Nodes.Add("System reset pin");

                // Same bits 9 and 10 as family 13, with five-key texts; the value still equals the
                // child index.
                temp = (config & 0x600) / 0x200;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("RSTE12 = max. No key reset");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("RSTE12 = max. 5-key Reset(5 key depress simultaneously) PA7,PA6,PA5,PA3");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("RSTE12 = max. 5-key Reset(5 key depress simultaneously) PA7,PA5,PA4,PA3");

                }
                else
                {
                    treeView1.Nodes.Add("RSTE12 = max. 5-key Reset(5 key depress simultaneously) PA6,PA5,PA4,PA3");
                }
                treeView1.Nodes[6].Nodes.Add("max. No key reset");
                treeView1.Nodes[6].Nodes.Add("max. 5-key Reset(5 key depress simultaneously) PA7,PA6,PA5,PA3");
                treeView1.Nodes[6].Nodes.Add("max. 5-key Reset(5 key depress simultaneously) PA7,PA5,PA4,PA3");
                treeView1.Nodes[6].Nodes.Add("max. 5-key Reset(5 key depress simultaneously) PA6,PA5,PA4,PA3");

                // Bit 12 is Low power at node 7. Bit 11 has no node in this family.
                temp = config & 0x1000;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("Low power = Low power control OFF");
                }
                else
                {
                    treeView1.Nodes.Add("Low power = Low power control ON");
                }
                treeView1.Nodes[7].Nodes.Add("Low power control OFF");
                treeView1.Nodes[7].Nodes.Add("Low power control ON");
            }
            
            else if (writer_type == 5)
            {
                // Family 5 has family 14's eight nodes in the same order and adds a ninth for bit
                // 14. Its RSTE12 texts for values 1 and 3 are swapped compared with family 14, so
                // the same bits read differently in the two families.
                temp = config & 3;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("SOSC = LP(Low Speed)");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("SOSC = NO");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("SOSC = External RC");
                }
                else
                {
                    treeView1.Nodes.Add("SOSC = Internal RC");
                }
                treeView1.Nodes[0].Nodes.Add("LP(Low Speed)");
                treeView1.Nodes[0].Nodes.Add("NO");
                treeView1.Nodes[0].Nodes.Add("External RC");
                treeView1.Nodes[0].Nodes.Add("Internal RC");

                temp = (config & 0xC) / 0x4;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("FOSC = NT(Normal Speed)");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("FOSC = NO");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("FOSC = External RC");
                }
                else
                {
                    treeView1.Nodes.Add("FOSC = Internal RC");
                }
                treeView1.Nodes[1].Nodes.Add("NT(Normal Speed)");
                treeView1.Nodes[1].Nodes.Add("NO");
                treeView1.Nodes[1].Nodes.Add("External RC");
                treeView1.Nodes[1].Nodes.Add("Internal RC");

                temp = config & 0x10;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("CPT = ON");
                }
                else
                {
                    treeView1.Nodes.Add("CPT = OFF");
                }
                treeView1.Nodes[2].Nodes.Add("ON");
                treeView1.Nodes[2].Nodes.Add("OFF");

                temp = config & 0x20;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("WDTE = Disable (PA2's KEY reset function is enable)");
                }
                else
                {
                    treeView1.Nodes.Add("WDTE = Enable (PA2's KEY reset function is disable)");
                }
                treeView1.Nodes[3].Nodes.Add("Disable (PA2's KEY reset function is enable)");
                treeView1.Nodes[3].Nodes.Add("Enable (PA2's KEY reset function is disable)");

                temp = (config & 0xC0) / 0x40;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("LV = 1.5V");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("LV = 1.7V");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("LV = 2V");
                }
                else
                {
                    treeView1.Nodes.Add("LV = Don't use");
                }
                treeView1.Nodes[4].Nodes.Add("1.5V");
                treeView1.Nodes[4].Nodes.Add("1.7V");
                treeView1.Nodes[4].Nodes.Add("2V");
                treeView1.Nodes[4].Nodes.Add("Don't use");

                temp = config & 0x100;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("RST_DEF = Normal input pin");
                }
                else
                {
                    treeView1.Nodes.Add("RST_DEF = System reset pin");
                }
                treeView1.Nodes[5].Nodes.Add("Normal input pin");
                treeView1.Nodes[5].Nodes.Add("System reset pin");

                // Value 1 shows PA6,PA5,PA4,PA3 and value 3 shows PA7,PA6,PA5,PA3 in this family.
                // The children follow the same order, so the child index still equals the value.
                temp = (config & 0x600) / 0x200;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("RSTE12 = max. No key reset");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("RSTE12 = max. 5-key Reset(5 key depress simultaneously) PA6,PA5,PA4,PA3");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("RSTE12 = max. 5-key Reset(5 key depress simultaneously) PA7,PA5,PA4,PA3");

                }
                else
                {
                    treeView1.Nodes.Add("RSTE12 = max. 5-key Reset(5 key depress simultaneously) PA7,PA6,PA5,PA3");
                }
                treeView1.Nodes[6].Nodes.Add("max. No key reset");
                treeView1.Nodes[6].Nodes.Add("max. 5-key Reset(5 key depress simultaneously) PA6,PA5,PA4,PA3");
                treeView1.Nodes[6].Nodes.Add("max. 5-key Reset(5 key depress simultaneously) PA7,PA5,PA4,PA3");
                treeView1.Nodes[6].Nodes.Add("max. 5-key Reset(5 key depress simultaneously) PA7,PA6,PA5,PA3");

                temp = config & 0x1000;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("Low power = Low power control OFF");
                }
                else
                {
                    treeView1.Nodes.Add("Low power = Low power control ON");
                }
                treeView1.Nodes[7].Nodes.Add("Low power control OFF");
                treeView1.Nodes[7].Nodes.Add("Low power control ON");

                // Bit 14 is Bypass select at node 8. Bit 15 is never read for this family.
                temp = config & 0x4000;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("Bypass select = Noise control OFF");
                }
                else
                {
                    treeView1.Nodes.Add("Bypass select = Noise control ON");
                }
                treeView1.Nodes[8].Nodes.Add("Noise control OFF");
                treeView1.Nodes[8].Nodes.Add("Noise control ON");
            }
            else
            {
                // Every family not matched above lands here, for example 7, 9, 11, 15 to 17, 20,
                // 21 or any value above 22. It shows seven nodes, and bits 11 and above are never
                // read.
                temp = config & 3;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("SOSC = LP(Low Speed)");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("SOSC = NO");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("SOSC = External RC");
                }
                else
                {
                    treeView1.Nodes.Add("SOSC = Internal RC");
                }
                treeView1.Nodes[0].Nodes.Add("LP(Low Speed)");
                treeView1.Nodes[0].Nodes.Add("NO");
                treeView1.Nodes[0].Nodes.Add("External RC");
                treeView1.Nodes[0].Nodes.Add("Internal RC");

                temp = (config & 0xC) / 0x4;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("FOSC = NT(Normal Speed)");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("FOSC = NO");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("FOSC = External RC");
                }
                else
                {
                    treeView1.Nodes.Add("FOSC = Internal RC");
                }
                treeView1.Nodes[1].Nodes.Add("NT(Normal Speed)");
                treeView1.Nodes[1].Nodes.Add("NO");
                treeView1.Nodes[1].Nodes.Add("External RC");
                treeView1.Nodes[1].Nodes.Add("Internal RC");

                // WDTE at bit 5 comes before CPT at bit 4 in this tree, so node 2 is WDTE and node
                // 3 is CPT, the reverse of families 5, 6 and 14.
                temp = config & 0x20;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("WDTE = Disable");
                }
                else
                {
                    treeView1.Nodes.Add("WDTE = Enable");
                }
                treeView1.Nodes[2].Nodes.Add("Disable");
                treeView1.Nodes[2].Nodes.Add("Enable");

                temp = config & 0x10;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("CPT = ON");
                }
                else
                {
                    treeView1.Nodes.Add("CPT = OFF");
                }
                treeView1.Nodes[3].Nodes.Add("ON");
                treeView1.Nodes[3].Nodes.Add("OFF");

                // Only the value 2 shows as 2.1V. The values 0, 1 and 3 all show as "Don't use".
                temp = (config & 0xc0) / 0x40;
                if (temp == 0x2)
                {
                    treeView1.Nodes.Add("LV = 2.1V");
                }
                else
                {
                    treeView1.Nodes.Add("LV = Don't use");
                }
                // The handler writes 2 for child 0 and 3 for child 1. A field value of 0 or 1 from
                // the device is still shown as "Don't use".
                treeView1.Nodes[4].Nodes.Add("2.1V");
                treeView1.Nodes[4].Nodes.Add("Don't use");

                // Bit 8 is RST_DEF at node 5.
                temp = config & 0x100;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("RST_DEF = Normal input pin");
                }
                else
                {
                    treeView1.Nodes.Add("RST_DEF = System reset pin");
                }
                treeView1.Nodes[5].Nodes.Add("Normal input pin");
                treeView1.Nodes[5].Nodes.Add("System reset pin");

                // RSTE12 in bits 9 and 10 with the four-key texts; the value equals the child
                // index.
                temp = (config & 0x600) / 0x200;
                if (temp == 0x0)
                {
                    treeView1.Nodes.Add("RSTE12 = max. No key reset");
                }
                else if (temp == 0x1)
                {
                    treeView1.Nodes.Add("RSTE12 = max. 4-key Reset(4 key depress simultaneously) PA7,PA6,PA5,PA3");
                }
                else if (temp == 0x2)
                {
                    treeView1.Nodes.Add("RSTE12 = max. 4-key Reset(4 key depress simultaneously) PA7,PA5,PA4,PA3");

                }
                else
                {
                    treeView1.Nodes.Add("RSTE12 = max. 4-key Reset(4 key depress simultaneously) PA6,PA5,PA4,PA3");
                }
                treeView1.Nodes[6].Nodes.Add("max. No key reset");
                treeView1.Nodes[6].Nodes.Add("max. 4-key Reset(4 key depress simultaneously) PA7,PA6,PA5,PA3");
                treeView1.Nodes[6].Nodes.Add("max. 4-key Reset(4 key depress simultaneously) PA7,PA5,PA4,PA3");
                treeView1.Nodes[6].Nodes.Add("max. 4-key Reset(4 key depress simultaneously) PA6,PA5,PA4,PA3");
            }
        }

        /// <summary>
        /// Applies a choice picked from a child node. The handler clears the field's bits, sets the
        /// new value, renames the parent to show it, and then refreshes the hex label.
        /// </summary>
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Level 1 limits edits to choice nodes, because a double-click on a field node changes
            // nothing. The file flag keeps read-only dialogs unchanged.
            if ((treeView1.SelectedNode.Level == 1) && (file == true))
            {
                // The family tests repeat the tree builder's tests in the same order, so each
                // family reaches the branch whose Parent.Index values match the nodes it was built
                // with. The handler acts on treeView1.SelectedNode, not on e.Node, and
                // Parent.Index is the field node's position among the top-level nodes.
                if (writer_type <= 2)
                {
                    if (treeView1.SelectedNode.Parent.Index == 0x0)
                    {
                        // The child index is the field value itself. For example, index 2 clears
                        // bits 0 and 1 with 0xfffc and then ORs in 2.
                        if (treeView1.SelectedNode.Index < 0x4)
                        {
                            config = config & (0xfffc);
                            config = config | treeView1.SelectedNode.Index;
                            // The parent text is made from the child's text, so each child string
                            // has to match the text the builder puts after FOSC = , or the label
                            // after a click would differ from the label after a rebuild.
                            treeView1.SelectedNode.Parent.Text = "FOSC = " + treeView1.SelectedNode.Text;
                        }
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x1)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Single-bit fields clear the bit for child 0 and set it for child 1.
                            // Other indexes leave config as it is but still rename the parent.
                            config = config & 0xfffb;
                        }
                        // The two ifs are not chained with else, but indexes 0 and 1 cannot both
                        // match, so at most one write runs. For example config 0x3FF0 with child 1
                        // becomes 0x3FF4.
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x4;
                        }
                        treeView1.SelectedNode.Parent.Text = "WDT = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x2)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // 0xfff7 clears bit 3 only. With CPT's inverted sense, child 0 (ON) is
                            // the clear bit.
                            config = config & 0xfff7;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x8;
                        }
                        treeView1.SelectedNode.Parent.Text = "CPT = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x3)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Child 0 clears both bits 4 and 5, giving value 0.
                            config = config & 0xffcf;

                        }
                        else if (treeView1.SelectedNode.Index == 0x1)
                        {
                            // Clearing first stops a previous 3 from staying 3 when 2 is written.
                            // OR alone could only add bits.
                            config = config & 0xffcf;
                            // For example config 0x30 (Don't use) with child 1 becomes 0x00 and
                            // then 0x20, which shows as 2V.
                            config = config | 0x20;
                        }
                        else
                        {
                            // Writing 3 needs no clear, because both bits end up set whatever they
                            // held before.
                            config = config | 0x30;
                        }
                        // After child 2 writes value 3, the parent reads LV = Don't use, which is
                        // also what a later rebuild shows for that value.
                        treeView1.SelectedNode.Parent.Text = "LV = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x4)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // 0xffbf clears bit 6, RTCEN.
                            config = config & 0xffbf;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x40;
                        }
                        treeView1.SelectedNode.Parent.Text = "RTCEN = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x5)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // 0xff7f clears bit 7, the highest bit these families can edit.
                            config = config & 0xff7f;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x80;
                        }
                        treeView1.SelectedNode.Parent.Text = "TYPE = " + treeView1.SelectedNode.Text;
                    }
                }
                else if ((writer_type == 3) || (writer_type == 19))
                {
                    // Families 3 and 19 use the same FOSC write as families 0 to 2: clear bits 0
                    // and 1, then OR in the child index.
                    if (treeView1.SelectedNode.Parent.Index == 0x0)
                    {
                        if (treeView1.SelectedNode.Index < 0x4)
                        {
                            config = config & (0xfffc);
                            config = config | treeView1.SelectedNode.Index;
                            treeView1.SelectedNode.Parent.Text = "FOSC = " + treeView1.SelectedNode.Text;
                        }
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x1)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 2 is INRC here; child 0 shows OFF and clears it.
                            config = config & 0xfffb;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x4;
                        }
                        treeView1.SelectedNode.Parent.Text = "INRC = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x2)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            config = config & 0xfff7;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x8;
                        }
                        treeView1.SelectedNode.Parent.Text = "CPT = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x3)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 4 is WDTE: 0xffef clears it and 0x10 sets it.
                            config = config & 0xffef;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x10;
                        }
                        treeView1.SelectedNode.Parent.Text = "WDTE = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x4)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // LV is one bit here, bit 5, so a plain clear or set is enough, unlike
                            // the 2-bit LV of families 0 to 2.
                            config = config & 0xffdf;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x20;
                        }
                        treeView1.SelectedNode.Parent.Text = "LV = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x5)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 6 is RESET; 0xffbf clears it and 0x40 sets it.
                            config = config & 0xffbf;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x40;
                        }
                        treeView1.SelectedNode.Parent.Text = "RESET = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x6)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 7. For example config 0x3FFF with child 0 becomes 0x3F7F, and
                            // the parent then reads i_WDT wakeup enable (must set WDTE=1,enable.
                            config = config & 0xff7f;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x80;
                        }
                        // The parent gets the bare child text with no prefix, to match how the
                        // tree builder labels this field.
                        treeView1.SelectedNode.Parent.Text = treeView1.SelectedNode.Text;
                    }
                }
                else if (writer_type == 22)
                {
                    // Family 22 uses the same masks and values as families 3 and 19 for nodes 0 to
                    // 6; only the text given to node 6 differs.
                    if (treeView1.SelectedNode.Parent.Index == 0x0)
                    {
                        if (treeView1.SelectedNode.Index < 0x4)
                        {
                            config = config & (0xfffc);
                            config = config | treeView1.SelectedNode.Index;
                            treeView1.SelectedNode.Parent.Text = "FOSC = " + treeView1.SelectedNode.Text;
                        }
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x1)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            config = config & 0xfffb;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x4;
                        }
                        treeView1.SelectedNode.Parent.Text = "INRC = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x2)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            config = config & 0xfff7;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x8;
                        }
                        treeView1.SelectedNode.Parent.Text = "CPT = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x3)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            config = config & 0xffef;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x10;
                        }
                        treeView1.SelectedNode.Parent.Text = "WDTE = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x4)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            config = config & 0xffdf;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x20;
                        }
                        treeView1.SelectedNode.Parent.Text = "LV = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x5)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            config = config & 0xffbf;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x40;
                        }
                        treeView1.SelectedNode.Parent.Text = "RESET = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x6)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            config = config & 0xff7f;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x80;
                        }
                        // Bit 7 clear is 600us and set is 20ms. For example config 0x0 with child
                        // 1 becomes 0x80.
                        treeView1.SelectedNode.Parent.Text = "Power On reset time = " + treeView1.SelectedNode.Text;
                    }
                }
                
                else if ((writer_type == 4) || (writer_type == 18))
                {
                    // Children 0 to 7 cover all eight FOSC values, so the test passes for each of
                    // them, and the OR stays inside bits 0 to 2.
                    if (treeView1.SelectedNode.Parent.Index == 0x0)
                    {
                        if (treeView1.SelectedNode.Index < 0x8)
                        {
                            // Clearing bits 0 to 2 before the OR means switching from INRC (7) to
                            // HS (2) gives 2 rather than 7. For example config 0x1FF with child 2
                            // becomes 0x1F8 and then 0x1FA.
                            config = config & (0xfff8);
                            config = config | treeView1.SelectedNode.Index;
                            treeView1.SelectedNode.Parent.Text = "FOSC = " + treeView1.SelectedNode.Text;
                        }
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x1)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // CPT is bit 3 here, at node 1.
                            config = config & 0xfff7;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x8;
                        }
                        treeView1.SelectedNode.Parent.Text = "CPT = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x2)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // WDTE is bit 4, at node 2.
                            config = config & 0xffef;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x10;
                        }
                        treeView1.SelectedNode.Parent.Text = "WDTE = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x3)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // The child index plus one gives the field value. For example, child 0
                            // writes 0x20, which is value 1 and shows as 1.7V.
                            config = config & 0xff9f;
                            config = config | 0x20;

                        }
                        else if (treeView1.SelectedNode.Index == 0x1)
                        {
                            // Child 1 writes 0x40, field value 2, which shows as 2.0V. For example
                            // config 0x60 becomes 0x00 and then 0x40.
                            config = config & 0xff9f;
                            config = config | 0x40;
                        }
                        else if (treeView1.SelectedNode.Index == 0x2)
                        {
                            config = config & 0xff9f;
                            // Child 2 sets both bits, value 3, which reads back as Don't use. None
                            // of the three children writes value 0.
                            config = config | 0x60;
                        }
                        treeView1.SelectedNode.Parent.Text = "LV = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x4)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 7 is RST_DEF; 0xff7f clears it.
                            config = config & 0xff7f;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x80;
                        }
                        treeView1.SelectedNode.Parent.Text = "RST_DEF = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x5)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 8 is EXT_CLK; 0xfeff clears it and 0x100 sets it.
                            config = config & 0xfeff;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x100;
                        }
                        treeView1.SelectedNode.Parent.Text = "EXT_CLK = " + treeView1.SelectedNode.Text;
                    }
                }
                else if (writer_type == 6)
                {
                    // In family 6 the SOSC child index goes straight into bits 0 and 1, as in the
                    // FOSC branches of the earlier families.
                    if (treeView1.SelectedNode.Parent.Index == 0x0)
                    {
                        if (treeView1.SelectedNode.Index < 0x4)
                        {
                            config = config & (0xfffc);
                            config = config | treeView1.SelectedNode.Index;
                            treeView1.SelectedNode.Parent.Text = "SOSC = " + treeView1.SelectedNode.Text;
                        }
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x1)
                    {
                        // FOSC has four children in value order, so the index test passes for each
                        // child and the multiply by 4 does the shift.
                        if (treeView1.SelectedNode.Index < 0x4)
                        {
                            config = config & (0xfff3);
                            // Multiplying by 4 moves the index into bits 2 and 3. For example,
                            // index 3 gives 0xC.
                            config = config | (treeView1.SelectedNode.Index * 0x4);
                            treeView1.SelectedNode.Parent.Text = "FOSC = " + treeView1.SelectedNode.Text;
                        }
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x2)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 4 is CPT in family 6, at node 2.
                            config = config & 0xffef;

                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x10;
                        }
                        treeView1.SelectedNode.Parent.Text = "CPT = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x3)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 5 is WDTE, at node 3.
                            config = config & 0xffdf;

                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x20;
                        }
                        treeView1.SelectedNode.Parent.Text = "WDTE = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x4)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Clears bits 6 and 7, giving value 0, which shows as 3.6V.
                            config = config & 0xff3f;

                        }
                        else if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config & 0xff3f;
                            // Writes field value 2 in bits 6 and 7. The tree shows this as 2.1V.
                            config = config | 0x80;
                        }
                        else if (treeView1.SelectedNode.Index == 0x2)
                        {
                            // Child 2 writes value 3 into bits 6 and 7, which reads back as Don't
                            // use. For example config 0x0 becomes 0xC0.
                            config = config & 0xff3f;
                            config = config | 0xc0;
                        }
                        treeView1.SelectedNode.Parent.Text = "LV = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x5)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 8 is RST_DEF; 0xfeff clears only this bit.
                            config = config & 0xfeff;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x100;
                        }
                        treeView1.SelectedNode.Parent.Text = "RST_DEF = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x6)
                    {
                        if (treeView1.SelectedNode.Index < 0x4)
                        {
                            // 0xf9ff clears bits 9 and 10. For example config 0x600 with child 1
                            // becomes 0x000 and then 0x200.
                            config = config & (0xf9ff);
                            // Multiplying by 0x200 moves the index into bits 9 and 10. For
                            // example, index 3 gives 0x600.
                            config = config | (treeView1.SelectedNode.Index * 0x200);
                            treeView1.SelectedNode.Parent.Text = "RSTE12 = " + treeView1.SelectedNode.Text;
                        }
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x7)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Child 0 writes value 1 in bits 12 and 13, which shows as 1/3.
                            config = config & 0xcfff;
                            config = config | 0x1000;

                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            // Child 1 writes value 2 into bits 12 and 13. The builder shows every
                            // value other than 1 as 1/4 BIAS, so this reads back as the child that
                            // was clicked.
                            config = config & 0xcfff;
                            config = config | 0x2000;
                        }
                        treeView1.SelectedNode.Parent.Text = "BIAS = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x8)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Masking with 0x3fff clears both bits 14 and 15.
                            config = config & 0x3fff;

                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            // Child 1 clears both bits and sets bit 14, value 1, which reads back
                            // as EXT mode. For example config 0xC000 becomes 0x0000 and then
                            // 0x4000.
                            config = config & 0x3fff;
                            config = config | 0x4000;
                        }
                        treeView1.SelectedNode.Parent.Text = "LCD01 = " + treeView1.SelectedNode.Text;
                    }
                }
                else if ((writer_type == 8) || (writer_type == 12))
                {
                    // Families 8 and 12 edit the same bits as families 4 and 18; only the LV
                    // values differ, with child 0 writing 0 instead of 1.
                    if (treeView1.SelectedNode.Parent.Index == 0x0)
                    {
                        if (treeView1.SelectedNode.Index < 0x8)
                        {
                            config = config & (0xfff8);
                            config = config | treeView1.SelectedNode.Index;
                            treeView1.SelectedNode.Parent.Text = "FOSC = " + treeView1.SelectedNode.Text;
                        }
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x1)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 3 is CPT, at node 1.
                            config = config & 0xfff7;

                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x8;
                        }
                        treeView1.SelectedNode.Parent.Text = "CPT = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x2)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 4 is WDTE, at node 2.
                            config = config & 0xffef;

                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x10;
                        }
                        treeView1.SelectedNode.Parent.Text = "WDTE = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x3)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Clears bits 5 and 6, giving value 0, which shows as 4V in this
                            // family.
                            config = config & 0xff9f;

                        }
                        else if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config & 0xff9f;
                            // 0x40 is value 2 in bits 5 and 6, which shows as 2.3V.
                            config = config | 0x40;
                        }
                        else if (treeView1.SelectedNode.Index == 0x2)
                        {
                            config = config & 0xff9f;
                            // Child 2 writes value 3, which shows as Don't use.
                            config = config | 0x60;
                        }
                        treeView1.SelectedNode.Parent.Text = "LV = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x4)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 7 is RST_DEF, at node 4.
                            config = config & 0xff7f;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x80;
                        }
                        treeView1.SelectedNode.Parent.Text = "RST_DEF = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x5)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 8 is EXT_CLK, at node 5.
                            config = config & 0xfeff;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x100;
                        }
                        treeView1.SelectedNode.Parent.Text = "EXT_CLK = " + treeView1.SelectedNode.Text;
                    }
                }
                else if (writer_type == 10)
                {
                    // Family 10's single-bit nodes follow the same clear-or-set pattern, with
                    // masks matching the builder: bit 0 for RESET, bit 1 for CPT, bit 3 for
                    // Low_Reset and bit 4 for CPU_CLOCK.
                    if (treeView1.SelectedNode.Parent.Index == 0x0)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // 0xfffe clears bit 0, RESET.
                            config = config & 0xfffe;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x01;
                        }
                        treeView1.SelectedNode.Parent.Text = "RESET = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x1)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // 0xffFD clears bit 1, CPT; the mixed case of the hex digits changes
                            // nothing.
                            config = config & 0xffFD;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x02;
                        }
                        treeView1.SelectedNode.Parent.Text = "CPT = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x2)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 3 is Low_Reset; bit 2 is skipped here just as in the builder.
                            config = config & 0xfff7;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x08;
                        }
                        treeView1.SelectedNode.Parent.Text = "Low_Reset = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x3)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 4 is CPU_CLOCK.
                            config = config & 0xffef;

                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x10;
                        }
                        treeView1.SelectedNode.Parent.Text = "CPU_CLOCK = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x4)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // 0xfdff clears bit 9. Once bit 9 is clear, the rebuild adds nodes 5
                            // to 7 again, showing whatever bits 5 to 8 held all along.
                            config = config & 0xfdff;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x200;
                        }
                        // Toggling bit 9 adds or removes nodes 5 to 7, so the tree is rebuilt
                        // instead of only renaming the parent. The rebuild also restores every
                        // parent's text from config.
                        treeView1_reflesh();
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x5)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 5 is Fix_4M8M. This node exists only while bit 9 is clear, so
                            // this branch can run only then.
                            config = config & 0xffdf;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x20;
                        }
                        treeView1.SelectedNode.Parent.Text = "Fix_4M8M = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x6)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 6 is Crystal_to_system_clock.
                            config = config & 0xffbf;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x40;
                        }
                        treeView1.SelectedNode.Parent.Text = "Crystal_to_system_clock = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x7)
                    {
                        // Three choices map to the values 0, 1 and 3 of bits 7 and 8. Child 2
                        // writes 0x180 so that it reads back as 6Mhz.
                        if (treeView1.SelectedNode.Index < 0x3)
                        {
                            if (treeView1.SelectedNode.Index == 0x0)
                            {
                                // 0xfe7f clears bits 7 and 8. Child 0 leaves both clear, which
                                // shows as 12Mhz.
                                config = config & 0xfe7f;
                            }
                            if (treeView1.SelectedNode.Index == 0x1)
                            {
                                config = config & 0xfe7f;
                                // 0x80 is value 1, which shows as 3Mhz. For example config 0x180
                                // becomes 0x000 and then 0x080.
                                config = config | 0x80;
                            }
                            if (treeView1.SelectedNode.Index == 0x2)
                            {
                                config = config & 0xfe7f;
                                config = config | 0x180;
                            }
                            
                            treeView1.SelectedNode.Parent.Text = "Cry_for_pll = " + treeView1.SelectedNode.Text;
                        }
                    }
                }
                else if (writer_type == 13)
                {
                    // Family 13's SOSC and FOSC writes match family 6.
                    if (treeView1.SelectedNode.Parent.Index == 0x0)
                    {
                        if (treeView1.SelectedNode.Index < 0x4)
                        {
                            config = config & (0xfffc);
                            config = config | treeView1.SelectedNode.Index;
                            treeView1.SelectedNode.Parent.Text = "SOSC = " + treeView1.SelectedNode.Text;
                        }
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x1)
                    {
                        if (treeView1.SelectedNode.Index < 0x4)
                        {
                            config = config & (0xfff3);
                            config = config | (treeView1.SelectedNode.Index * 0x4);
                            treeView1.SelectedNode.Parent.Text = "FOSC = " + treeView1.SelectedNode.Text;
                        }
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x2)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 5 is WDTE, at node 2.
                            config = config & 0xffdf;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x20;
                        }
                        treeView1.SelectedNode.Parent.Text = "WDTE = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x3)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // 0xefff clears bit 12, WDT_FB; child 1 sets it with 0x1000.
                            config = config & 0xefff;

                        }
                        else if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x1000;
                        }
                        treeView1.SelectedNode.Parent.Text = "WDT_FB = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x4)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // 0xf7ff clears bit 11, WDT_S.
                            config = config & 0xf7ff;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x800;
                        }
                        treeView1.SelectedNode.Parent.Text = "WDT_S = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x5)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 4 is CPT, at node 5 in this family.
                            config = config & 0xffef;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x10;
                        }
                        treeView1.SelectedNode.Parent.Text = "CPT = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x6)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            config = config & 0xff3f;

                        }
                        else if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config & 0xff3f;
                            // Child 1 writes value 1, which shows as 1.7V; each of the four values
                            // has its own child here.
                            config = config | 0x40;
                        }
                        else if (treeView1.SelectedNode.Index == 0x2)
                        {
                            config = config & 0xff3f;
                            config = config | 0x80;

                        }
                        else
                        {
                            // The last child writes 3. Both bits end up set, so no clear is
                            // needed.
                            config = config | 0xc0;
                        }

                        treeView1.SelectedNode.Parent.Text = "LV = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x7)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 8 is RST_DEF, at node 7.
                            config = config & 0xfeff;

                        }
                        else if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x100;
                        }
                        treeView1.SelectedNode.Parent.Text = "RST_DEF = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x8)
                    {
                        if (treeView1.SelectedNode.Index < 0x4)
                        {
                            // Node 8 holds RSTE12 in this family, and the write matches family 6.
                            // For example child 2 gives 0x400.
                            config = config & (0xf9ff);
                            config = config | (treeView1.SelectedNode.Index * 0x200);
                            treeView1.SelectedNode.Parent.Text = "RSTE12 = " + treeView1.SelectedNode.Text;
                        }
                    }
                }
                else if (writer_type == 14)
                {
                    // Family 14 writes nodes 0 and 1 by the same rules as families 6 and 13.
                    if (treeView1.SelectedNode.Parent.Index == 0x0)
                    {
                        if (treeView1.SelectedNode.Index < 0x4)
                        {
                            config = config & (0xfffc);
                            config = config | treeView1.SelectedNode.Index;
                            treeView1.SelectedNode.Parent.Text = "SOSC = " + treeView1.SelectedNode.Text;
                        }
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x1)
                    {
                        if (treeView1.SelectedNode.Index < 0x4)
                        {
                            config = config & (0xfff3);
                            config = config | (treeView1.SelectedNode.Index * 0x4);
                            treeView1.SelectedNode.Parent.Text = "FOSC = " + treeView1.SelectedNode.Text;
                        }
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x2)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 4 is CPT at node 2; the order of CPT and WDTE follows the
                            // builder for this family.
                            config = config & 0xffef;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x10;
                        }
                        treeView1.SelectedNode.Parent.Text = "CPT = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x3)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 5 is WDTE, at node 3.
                            config = config & 0xffdf;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x20;
                        }
                        treeView1.SelectedNode.Parent.Text = "WDTE = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x4)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Each LV child writes its own index into bits 6 and 7 after clearing
                            // them. For example, child 2 writes 0x80.
                            config = config & 0xff3f;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config & 0xff3f;
                            config = config | 0x40;
                        }
                        if (treeView1.SelectedNode.Index == 0x2)
                        {
                            config = config & 0xff3f;
                            config = config | 0x80;

                        }
                        if (treeView1.SelectedNode.Index == 0x3)
                        {
                            config = config & 0xff3f;
                            // Child 3 clears the field and then writes 0xc0, value 3, which shows
                            // as Don't use.
                            config = config | 0xc0;
                        }
                        treeView1.SelectedNode.Parent.Text = "LV = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x5)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 8 is RST_DEF.
                            config = config & 0xfeff;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x100;
                        }
                        treeView1.SelectedNode.Parent.Text = "RST_DEF = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x6)
                    {
                        if (treeView1.SelectedNode.Index < 0x4)
                        {
                            // RSTE12 is at node 6; the child index times 0x200 lands in bits 9 and
                            // 10.
                            config = config & (0xf9ff);
                            config = config | (treeView1.SelectedNode.Index * 0x200);
                            treeView1.SelectedNode.Parent.Text = "RSTE12 = " + treeView1.SelectedNode.Text;
                        }
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x7)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // 0xefff clears bit 12, Low power.
                            config = config & 0xefff;

                        }
                        else if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x1000;
                        }
                        treeView1.SelectedNode.Parent.Text = "Low power = " + treeView1.SelectedNode.Text;
                    }
                }
                else if (writer_type == 5)
                {
                    // Family 5 repeats family 14's writes for nodes 0 to 7 and adds bit 14 at node
                    // 8.
                    if (treeView1.SelectedNode.Parent.Index == 0x0)
                    {
                        if (treeView1.SelectedNode.Index < 0x4)
                        {
                            config = config & (0xfffc);
                            config = config | treeView1.SelectedNode.Index;
                            treeView1.SelectedNode.Parent.Text = "SOSC = " + treeView1.SelectedNode.Text;
                        }
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x1)
                    {
                        if (treeView1.SelectedNode.Index < 0x4)
                        {
                            config = config & (0xfff3);
                            config = config | (treeView1.SelectedNode.Index * 0x4);
                            treeView1.SelectedNode.Parent.Text = "FOSC = " + treeView1.SelectedNode.Text;
                        }
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x2)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 4 is CPT.
                            config = config & 0xffef;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x10;
                        }
                        treeView1.SelectedNode.Parent.Text = "CPT = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x3)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 5 is WDTE.
                            config = config & 0xffdf;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x20;
                        }
                        treeView1.SelectedNode.Parent.Text = "WDTE = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x4)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Child 0 clears bits 6 and 7, value 0, which shows as 1.5V.
                            config = config & 0xff3f;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config & 0xff3f;
                            config = config | 0x40;
                        }
                        if (treeView1.SelectedNode.Index == 0x2)
                        {
                            config = config & 0xff3f;
                            config = config | 0x80;

                        }
                        if (treeView1.SelectedNode.Index == 0x3)
                        {
                            config = config & 0xff3f;
                            config = config | 0xc0;
                        }
                        treeView1.SelectedNode.Parent.Text = "LV = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x5)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 8 is RST_DEF.
                            config = config & 0xfeff;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x100;
                        }
                        treeView1.SelectedNode.Parent.Text = "RST_DEF = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x6)
                    {
                        if (treeView1.SelectedNode.Index < 0x4)
                        {
                            // The child index times 0x200 goes into bits 9 and 10; this family's
                            // RSTE12 children were added in the same value order.
                            config = config & (0xf9ff);
                            config = config | (treeView1.SelectedNode.Index * 0x200);
                            treeView1.SelectedNode.Parent.Text = "RSTE12 = " + treeView1.SelectedNode.Text;
                        }
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x7)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // 0xefff clears bit 12, Low power.
                            config = config & 0xefff;
                        }
                        else if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x1000;
                        }
                        treeView1.SelectedNode.Parent.Text = "Low power = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x8)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Clears bit 14 only. Bit 15 is not part of any family 5 field and
                            // keeps its loaded value.
                            config = config & 0xbfff;

                        }
                        else if (treeView1.SelectedNode.Index == 0x1)
                        {
                            // For example config 0x8000 with child 1 becomes 0xC000.
                            config = config | 0x4000;
                        }
                        treeView1.SelectedNode.Parent.Text = "Bypass Select = " + treeView1.SelectedNode.Text;
                    }
                }
                else
                {
                    // Families with no branch of their own land here, matching the builder's final
                    // else. WDTE is node 2 and CPT is node 3, so the masks below handle bit 5
                    // first and then bit 4.
                    if (treeView1.SelectedNode.Parent.Index == 0x0)
                    {
                        if (treeView1.SelectedNode.Index < 0x4)
                        {
                            config = config & (0xfffc);
                            config = config | treeView1.SelectedNode.Index;
                            treeView1.SelectedNode.Parent.Text = "SOSC = " + treeView1.SelectedNode.Text;
                        }
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x1)
                    {
                        if (treeView1.SelectedNode.Index < 0x4)
                        {
                            config = config & (0xfff3);
                            config = config | (treeView1.SelectedNode.Index * 0x4);
                            treeView1.SelectedNode.Parent.Text = "FOSC = " + treeView1.SelectedNode.Text;
                        }
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x2)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 5 is WDTE, at node 2.
                            config = config & 0xffdf;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x20;
                        }
                        treeView1.SelectedNode.Parent.Text = "WDTE = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x3)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 4 is CPT, at node 3.
                            config = config & 0xffef;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x10;
                        }
                        treeView1.SelectedNode.Parent.Text = "CPT = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x4)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Child 0 writes value 2 and child 1 writes value 3 into bits 6 and 7.
                            // The handler never writes the values 0 and 1.
                            config = config & 0xff3f;
                            config = config | 0x80;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            // Child 1 writes value 3, which shows as Don't use. For example config
                            // 0x80 becomes 0x00 and then 0xC0.
                            config = config & 0xff3f;
                            config = config | 0xc0;
                        }
                        treeView1.SelectedNode.Parent.Text = "LV = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x5)
                    {
                        if (treeView1.SelectedNode.Index == 0x0)
                        {
                            // Bit 8 is RST_DEF.
                            config = config & 0xfeff;
                        }
                        if (treeView1.SelectedNode.Index == 0x1)
                        {
                            config = config | 0x100;
                        }
                        treeView1.SelectedNode.Parent.Text = "RST_DEF = " + treeView1.SelectedNode.Text;
                    }
                    else if (treeView1.SelectedNode.Parent.Index == 0x6)
                    {
                        if (treeView1.SelectedNode.Index < 0x4)
                        {
                            // Clears bits 9 and 10 and writes the child index there. For example
                            // child 3 gives 0x600.
                            config = config & (0xf9ff);
                            config = config | (treeView1.SelectedNode.Index * 0x200);
                            treeView1.SelectedNode.Parent.Text = "RSTE12 = " + treeView1.SelectedNode.Text;
                        }
                    }
                }
                // Refreshes the hex text after every accepted edit in editable mode, even when the
                // click matched no branch.
                label1.Text = "Config data = " + (config % 0x10000).ToString("X4") + "H";
            }
        }
        /// <summary>
        /// Returns the edited word, or the loaded word if nothing changed. Families 0 to 3 and 19
        /// stay within 14 bits, and the others within 16 bits.
        /// </summary>
        public Int32 config_value_give()
        {
            // No separate step copies edits in: each accepted double-click writes config directly,
            // so this returns whatever the last click left.
            return config;
        }
    }
}
