/*
 * Describes each supported chip model as a fixed set of integer parameters. ic_name numbers the
 * models, and an ic_type built from either an ic_name or a plain int gets that model's name,
 * dev_id, file_id, size, conf_addr, ID_S, ID_E, Test_S, Test_E and CPT_bit from FillArray. Each
 * instance is filled once in its constructor, and callers then read the public fields directly.
 */
namespace Writer
{
    /// <summary>
    /// The chip models; each value is the model's row number in ic_type's table.
    /// </summary>
    public enum ic_name
    {
        /// <summary>
        /// Each value must equal the ID that FillArray tests for that model. If a member is
        /// renumbered without changing its if-branch, the ic_type built from it carries another
        /// model's row or the fallback row.
        /// </summary>
        MK7A10P = 0,
        MK7A20P = 1,
        MK7A11P = 2,
        MK7A11BP = 3,
        MK7A21P = 4,
        MK7A22P = 5,
        MK7A23P = 6,
        MK8A03P = 7,
        MK8A03BP = 8,
        MK9A35P = 9,
        MK9A50P = 10,
        MK9A120P = 11,
        MK7A25P = 12,
        MK6A11P = 13,
        MK9A35BP = 14,
        MK9A80P = 15,
        MK6A12P = 16
    }

    /// <summary>
    /// Holds one model's parameters in mutable public fields. Nothing checks one field against
    /// another, and nothing stops a caller from changing a field after construction.
    /// </summary>
    public class ic_type
    {
        public string name;
	    public int dev_id;
	    /// <summary>
	    /// In every row ID_E is exactly 16 more than ID_S, e.g. 4032 to 4048, or 16432 to 16448.
	    /// </summary>
	    public int size;
	    public int file_id;
	    public int conf_addr;
	    public int ID_S;
	    public int ID_E;
	    /// <summary>
	    /// In most rows the Test_S to Test_E span touches the ID_S to ID_E span. In 4096-range rows
	    /// Test_S equals ID_E (4048 to 4096); in the others Test_E equals ID_S (8192 to 8240), or
	    /// ends one below it.
	    /// </summary>
	    public int Test_E;
	    public int Test_S;
	    public int CPT_bit;

        /// <summary>
        /// Casts the enum to its int value and chains to the int constructor, so new
        /// ic_type(ic_name.MK9A35P) and new ic_type(9) give identical field values.
        /// </summary>
        public ic_type(ic_name ID) : this((int)(ID))
        {
        }

        /// <summary>
        /// Accepts any int without a range check. An ID outside 0 to 16 does not throw; it leaves
        /// the fallback row set at the top of FillArray.
        /// </summary>
        public ic_type(int ID)
        {
            FillArray(ID);
        }

        private void FillArray(int ID)
        {

            // These defaults copy the MK7A11P row and stay in place whenever no branch below
            // matches, e.g. for ID 17 or -1.
            name = "MK7A11P";
            dev_id = 3;
            file_id = 2;
            size = 1024;
            conf_addr = 2048;
            ID_S = 4032;
            ID_E = 4048;
            Test_S = 4048;
            Test_E = 4096;
            CPT_bit = 8;

            // MK7A10P
            if (ID == 0)
            {
                // Branches are tested in the order 0, 2, 3, 1, 4 and onward rather than in enum
                // order. Each branch tests a distinct ID and returns, so the order does not change
                // which row is chosen, and no later branch can overwrite it.
                name = "MK7A10P";
                dev_id = 1;
                file_id = 0;
                size = 1024;
                conf_addr = 2048;
                ID_S = 4032;
                ID_E = 4048;
                Test_S = 4048;
                Test_E = 4096;
                CPT_bit = 8;
                return;
            }
            // MK7A11P
            if (ID == 2)
            {
                name = "MK7A11P";
                dev_id = 3;
                file_id = 2;
                size = 1024;
                conf_addr = 2048;
                ID_S = 4032;
                ID_E = 4048;
                Test_S = 4048;
                Test_E = 4096;
                CPT_bit = 8;
                return;
            }
            // MK7A11BP
            if (ID == 3)
            {
                name = "MK7A11BP";
                dev_id = 3;
                file_id = 3;
                size = 1024;
                conf_addr = 2048;
                ID_S = 4032;
                ID_E = 4048;
                Test_S = 4048;
                Test_E = 4096;
                CPT_bit = 8;
                return;
            }
            // MK7A20P
            if (ID == 1)
            {
                // Same as the MK7A10P row except for dev_id, file_id and a size of 2048 instead of
                // 1024.
                name = "MK7A20P";
                dev_id = 2;
                file_id = 1;
                size = 2048;
                conf_addr = 2048;
                ID_S = 4032;
                ID_E = 4048;
                Test_S = 4048;
                Test_E = 4096;
                CPT_bit = 8;
                return;
            }
            // MK7A21P
            if (ID == 4)
            {
                name = "MK7A21P";
                dev_id = 4;
                // From this row on, file_id values lie between 101 and 113. The 4096-range rows
                // use 0 to 3, 10 and 12.
                file_id = 101;
                size = 2048;
                conf_addr = 16383;
                ID_S = 8240;
                ID_E = 8256;
                Test_S = 8192;
                Test_E = 8240;
                CPT_bit = 8;
                return;
            }
            // MK7A22P
            if (ID == 5)
            {
                name = "MK7A22P";
                dev_id = 8;
                file_id = 103;
                size = 2048;
                conf_addr = 16383;
                ID_S = 8240;
                ID_E = 8256;
                Test_S = 8192;
                Test_E = 8240;
                CPT_bit = 8;
                return;
            }
            // MK7A23P
            if (ID == 6)
            {
                name = "MK7A23P";
                dev_id = 12;
                file_id = 108;
                size = 2048;
                conf_addr = 16383;
                ID_S = 8240;
                ID_E = 8256;
                Test_S = 8192;
                Test_E = 8240;
                CPT_bit = 8;
                return;
            }
            // MK8A03P
            if (ID == 7)
            {
                name = "MK8A03P";
                dev_id = 10;
                file_id = 104;
                size = 8192;
                conf_addr = 16383;
                ID_S = 8240;
                ID_E = 8256;
                Test_S = 8192;
                Test_E = 8240;
                // CPT_bit is 2 only for MK8A03P and MK8A03BP. Every other row uses 8 or 16.
                CPT_bit = 2;
                return;
            }
            // MK8A03BP
            if (ID == 8)
            {
                name = "MK8A03BP";
                // Shares dev_id 10 with MK8A03P and differs only in name and file_id (107 against
                // 104), so dev_id alone cannot tell the two apart. The same holds for MK7A11P and
                // MK7A11BP, which both use 3.
                dev_id = 10;
                file_id = 107;
                size = 8192;
                conf_addr = 16383;
                ID_S = 8240;
                ID_E = 8256;
                Test_S = 8192;
                Test_E = 8240;
                CPT_bit = 2;
                return;
            }
            // MK9A35P
            if (ID == 9)
            {
                name = "MK9A35P";
                dev_id = 11;
                file_id = 105;
                size = 3584;
                conf_addr = 8191;
                ID_S = 4208;
                ID_E = 4224;
                Test_S = 4096;
                Test_E = 4208;
                CPT_bit = 16;
                return;
            }
            // MK9A50P
            if (ID == 10)
            {
                name = "MK9A50P";
                dev_id = 13;
                file_id = 110;
                size = 5120;
                conf_addr = 16383;
                ID_S = 8304;
                ID_E = 8320;
                Test_S = 8192;
                Test_E = 8304;
                CPT_bit = 16;
                return;
            }
            // MK9A120P
            if (ID == 11)
            {
                name = "MK9A120P";
                dev_id = 6;
                file_id = 102;
                size = 12288;
                conf_addr = 32767;
                ID_S = 16432;
                ID_E = 16448;
                Test_S = 16384;
                Test_E = 16432;
                CPT_bit = 16;
                return;
            }
            // MK7A25P
            if (ID == 12)
            {
                name = "MK7A25P";
                dev_id = 18;
                file_id = 111;
                size = 2048;
                // Here conf_addr 8303 equals Test_E, one below ID_S 8304. MK9A80P repeats this
                // pattern.
                conf_addr = 8303;
                ID_S = 8304;
                ID_E = 8320;
                Test_S = 8192;
                Test_E = 8303;
                CPT_bit = 8;
                return;
            }
            // MK6A11P
            if (ID == 13)
            {
                name = "MK6A11P";
                dev_id = 19;
                file_id = 10;
                size = 1024;
                // conf_addr coincides with ID_E at 4048, and Test_S starts one later at 4049. In
                // the other 4096-range rows Test_S equals ID_E.
                conf_addr = 4048;
                ID_S = 4032;
                ID_E = 4048;
                Test_S = 4049;
                Test_E = 4096;
                CPT_bit = 8;
                return;
            }
            // MK9A35BP
            if (ID == 14)
            {
                name = "MK9A35BP";
                dev_id = 14;
                file_id = 113;
                size = 3584;
                // conf_addr equals size (3584), and Test_E 4207 stops one short of ID_S. MK9A35P
                // instead uses 8191 and 4208.
                conf_addr = 3584;
                ID_S = 4208;
                ID_E = 4224;
                Test_S = 4096;
                Test_E = 4207;
                CPT_bit = 16;
                return;
            }
            // MK9A80P
            if (ID == 15)
            {
                name = "MK9A80P";
                dev_id = 5;
                file_id = 112;
                size = 8192;
                conf_addr = 8303;
                ID_S = 8304;
                ID_E = 8320;
                Test_S = 8192;
                Test_E = 8303;
                CPT_bit = 16;
                return;
            }
            // MK6A12P
            if (ID == 16)
            {
                name = "MK6A12P";
                dev_id = 22;
                file_id = 12;
                size = 1024;
                conf_addr = 2048;
                ID_S = 4032;
                ID_E = 4048;
                Test_S = 4048;
                Test_E = 4096;
                // As the last branch it needs no return; leaving the if ends FillArray with this
                // row in place.
                CPT_bit = 8;
            }
        }
    }
}
