/*
 * Specialises the shared converter window to turn an Intel HEX file into a binary image. The
 * Browse handlers pick the HEX source and the BIN destination through dialogs and store them in
 * the base path properties. Convert checks that the source exists, runs TBinClass.Hex2Bin and
 * reports success or failure in the status bar.
 */
using System;
using System.Windows.Forms;

namespace FenveVo
{
    public class Hex2Bin:ConvertForm
    {
        private System.ComponentModel.IContainer components = null;

        public Hex2Bin() : base("hexFile", "binFile") { InitializeComponent(); }
        /// <summary>
        /// This constructor does not run the local InitializeComponent, so the base title and size
        /// remain.
        /// </summary>
        public Hex2Bin(string s1, string s2) : base(s1, s2) { }
        public override void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog fOpen = new OpenFileDialog();
            fOpen.Filter = "hex files (*.hex)|*.hex|All files (*.*)|*.*";
            if (fOpen.ShowDialog() == DialogResult.OK)
            {
                SourceFilePath = fOpen.FileName;
            }
        }
        public override void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog fSave = new SaveFileDialog();
            fSave.Filter = "bin files (*.bin)|*.bin|All files (*.*)|*.*";
            if (fSave.ShowDialog() == DialogResult.OK)
            {
                DestinationFilePath = fSave.FileName;
            }
        }
        public override void btnConvert_Click(object sender, EventArgs e)
        {
            string lBinFile =    DestinationFilePath;
            string lHexFIle =    SourceFilePath;
            bool lReady=System.IO.File.Exists(lHexFIle);
            if (!lReady)
            {
                WarnningMessage = "非法文件路径!";
            }
            else
            {
                TBinClass lPrj = new TBinClass(lHexFIle, lBinFile);
                // Hex2Bin returns false only when the HEX file is missing at that moment;
                // otherwise it returns true.
                lReady=lPrj.Hex2Bin();
                if (lReady)
                {
                    WarnningMessage = "转换成功,FenveVo 感谢你的支持！"; 
                }
                else
                {
                    WarnningMessage = "转换失败!";
                }
            }            
        }
 
 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
 
        private void InitializeComponent()
        {
            this.SuspendLayout();
           // 
           // Hex2Bin
           // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 153);
            this.Name = "Hex2Bin";
            this.Text = "Hex转Bin工具 Ver1.00 [Fenvevo 工作室出品]";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
