/*
 * Holds a test window for the HEX/BIN routines, together with the record type codes they share.
 * Two text boxes give base file names, and each button appends the extension it needs, checks that
 * the file exists and calls TBinClass. The buttons list non-data records, convert HEX to BIN,
 * convert BIN to HEX, or dump two BIN files row by row for comparison. Progress and results go to
 * the multiline box.
 */
using System;
using System.Windows.Forms;

namespace FenveVo
{
    /// <summary>
    /// The values are the Intel HEX record type codes 00 to 05, so TBinParseLine can cast the type
    /// byte directly.
    /// </summary>
    public enum LineType
    {
        HEX_DATA = 0,
        HEX_END = 1,
        HEX_EXTENDED_SEG_ADDR = 2,
        HEX_START_SEG_ADDR = 3,
        HEX_EXTENDED_LINEAR_ADDR = 4,
        HEX_START_LINEAR_ADDR = 5,
    };


    public partial class Form1 : Form
    {
        private System.Windows.Forms.TextBox tbxAny;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox tbxHex;
        private System.Windows.Forms.TextBox tbxBin;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCompare;
        private System.Windows.Forms.Button btnBack;

        #region main
        public Form1()
        {
           InitializeComponent();
        }
        private void button1_Click(object sender, EventArgs e)
        {


            // The boxes hold names without extensions; for example, the default hex1 becomes
            // hex1.hex.
            string hexfile = tbxHex.Text + ".hex";
            string binfile = tbxBin.Text + ".bin";
            if (!System.IO.File.Exists(hexfile)) return;

            tbxAny.Text = "start";
            TBinClass lPrj = new TBinClass(hexfile, binfile);
            // Returns every well-formed record that is not a data record, one per line.
            string otherStr =lPrj.nonDataString();
            tbxAny.AppendText(otherStr);

        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            string hexfile = tbxHex.Text + ".hex";
            string binfile = tbxBin.Text + ".bin";
            if (!System.IO.File.Exists(hexfile)) return;

            tbxAny.Text = "start";
            TBinClass lPrj = new TBinClass(hexfile, binfile);
            /**
             * 转换动作
             * **/
            lPrj.Hex2Bin();

            tbxAny.AppendText("Over");
        }

        private void btnCompare_Click(object sender, EventArgs e)
        {
            // Both files are BIN files here: the first name box supplies file1 with a .bin
            // extension, not .hex.
            string file1 = tbxHex.Text + ".bin";
            string file2= tbxBin.Text +".bin";
            if (!System.IO.File.Exists(file1) || !System.IO.File.Exists(file2)) 
            {
                tbxAny.Text = "File doesn't exsit!";
                return;
            }

            System.IO.FileStream fsf1 = System.IO.File.OpenRead(file1);            
            System.IO.FileStream fsf2 = System.IO.File.OpenRead(file2);
            byte[] gf1 = new byte[16];
            byte[] gf2 = new byte[16];

            bool flag = false;
            int addr=0;



            // The loop ends at the end of the shorter file, or at the first row that differs.
            while (!flag)
            {
                int num1=fsf1.Read(gf1, 0, 16);
                int num2 =fsf2.Read(gf2, 0, 16);


                if (num1 < 1 || num2 < 1) break;

                byte[] childTmp1;
                // A short last row is copied to its own array so that stale bytes from the
                // previous read are not printed. For example, a 20-byte file reads 16 then 4
                // bytes, and without the copy the second row would show 12 old bytes.
                if (num1 < 16)
                {
                    childTmp1 = new byte[num1];
                    for (int k = 0; k < num1; k++)
                        childTmp1[k] = gf1[k];
                }
                else
                {
                    childTmp1 = gf1;
                }
                // Each row starts with its offset in hex: 0000, 0010 and so on, stepping by 16.
                tbxAny.AppendText(addr.ToString("X4"));
                string str2 = THConvertLib.THConvert.Hexbytes2String(childTmp1, ' ');
                tbxAny.AppendText(str2 + "\r\n");
                // A row that differs is followed by the second file's row, and the dump stops.
                byte[] childTmp2 = new byte[num2];
                Array.Copy(gf2, childTmp2, num2);
                string str3 = THConvertLib.THConvert.Hexbytes2String(childTmp2, ' ');
                // Rows are compared as text, so a short row against a full one also counts as
                // different.
                flag = str3 != str2;
                if (flag) tbxAny.AppendText(addr.ToString("X4") + str3 + "\r\n");
                addr += 16;
   }
            fsf1.Close();
            fsf2.Close();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            string file1 = tbxHex.Text + ".hex";
            string file2 = tbxBin.Text + ".bin";
            // Only the BIN source must exist; Bin2Hex deletes the HEX target and writes it anew.
            if (!System.IO.File.Exists(file2)) return;

            tbxAny.Text = "start";
            TBinClass lPrj = new TBinClass(file1, file2);
            /**
             * 转换动作
             * **/
            lPrj.Bin2Hex();


        }


        #endregion

    }
}
