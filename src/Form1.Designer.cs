namespace FenveVo
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
         this.tbxAny = new System.Windows.Forms.TextBox();
         this.button1 = new System.Windows.Forms.Button();
            this.tbxHex = new System.Windows.Forms.TextBox();
            this.tbxBin = new System.Windows.Forms.TextBox();
            this.btnConvert = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCompare = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbxAny
            // 
            this.tbxAny.Location = new System.Drawing.Point(12, 12);
            this.tbxAny.Multiline = true;
            this.tbxAny.Name = "tbxAny";
            this.tbxAny.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxAny.Size = new System.Drawing.Size(535, 129);
            this.tbxAny.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(34, 147);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tbxHex
            // 
            this.tbxHex.Location = new System.Drawing.Point(61, 215);
            this.tbxHex.Name = "tbxHex";
            this.tbxHex.Size = new System.Drawing.Size(100, 21);
            this.tbxHex.TabIndex = 2;
            this.tbxHex.Text = "hex1";
            // 
            // tbxBin
            // 
            this.tbxBin.Location = new System.Drawing.Point(264, 215);
            this.tbxBin.Name = "tbxBin";
            this.tbxBin.Size = new System.Drawing.Size(100, 21);
            this.tbxBin.TabIndex = 3;
            this.tbxBin.Text = "bin";
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(421, 183);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(75, 23);
            this.btnConvert.TabIndex = 4;
            this.btnConvert.Text = "Convert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(59, 194);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "hexfile / file1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(262, 194);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "binfile / file2";
            // 
            // btnCompare
            // 
            this.btnCompare.Location = new System.Drawing.Point(421, 228);
            this.btnCompare.Name = "btnCompare";
            this.btnCompare.Size = new System.Drawing.Size(75, 23);
            this.btnCompare.TabIndex = 7;
            this.btnCompare.Text = "Compare";
            this.btnCompare.UseVisualStyleBackColor = true;
            this.btnCompare.Click += new System.EventHandler(this.btnCompare_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(421, 277);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 8;
            this.btnBack.Text = "Reback";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
              // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 348);
            this.Controls.Add(btnBack);
            this.Controls.Add(this.btnCompare);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.tbxBin);
            this.Controls.Add(this.tbxHex);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tbxAny);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    
    }
}
