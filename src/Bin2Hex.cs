/*
 * Specialises the shared converter window to turn a binary image into an Intel HEX file. The
 * Browse handlers fill the base form's path properties through file dialogs. The Convert handler
 * reads those paths back, checks that the source exists and hands both paths to TBinClass.Bin2Hex.
 * It reports the outcome in the status bar.
 */
using System;
using System.Windows.Forms;

namespace FenveVo
{
    public class Bin2Hex : ConvertForm
    {
        private System.ComponentModel.IContainer components = null;
        /**构造函数**/
        public Bin2Hex() : base("binFile", "hexFile") { InitializeComponent(); }
        /// <summary>
        /// Unlike the default constructor, this one does not run the local InitializeComponent, so
        /// the window keeps the base size and title.
        /// </summary>
        public Bin2Hex(string s1, string s2) : base(s1, s2) { }
        /**按键动作定义**/
        public override void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog fOpen = new OpenFileDialog();
            fOpen.Filter = "bin files (*.bin)|*.bin|All files (*.*)|*.*";
            if (fOpen.ShowDialog() == DialogResult.OK)
            {
                SourceFilePath = fOpen.FileName;
            }
        }
        public override void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog fSave = new SaveFileDialog();
            fSave.Filter = "hex files (*.hex)|*.hex|All files (*.*)|*.*";
            if (fSave.ShowDialog() == DialogResult.OK)
            {
                DestinationFilePath = fSave.FileName;
            }
        }

        public override void btnConvert_Click(object sender, EventArgs e)
        {
            string lHexFile =    DestinationFilePath;
            string lBinFIle =    SourceFilePath;
            // Only the source is checked here; the destination path is used as typed or chosen.
            bool lReady=System.IO.File.Exists(lBinFIle);
            if (!lReady)
            {
                WarnningMessage = "非法文件路径!";
            }
            else
            {
                // TBinClass takes the HEX path first and the BIN path second, whichever way the
                // conversion goes.
                TBinClass lPrj = new TBinClass(lHexFile, lBinFIle);
                lReady=lPrj.Bin2Hex();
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
           // Bin2Hex
           // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 153);
            this.Name = "Bin2Hex";
            this.Text = "Bin转Hex工具 Ver1.00 [Fenvevo 工作室出品]";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
