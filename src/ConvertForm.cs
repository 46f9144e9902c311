/*
 * Provides the window shared by both converters: two path boxes with Browse buttons, a Convert
 * button and a status strip. The Click events are wired to virtual handlers that are empty here,
 * so a derived form supplies the behaviour by overriding them. The paths live in two fields that
 * are kept in step both ways. The public properties write a field and then copy both fields into
 * the text boxes, while typing in a box writes straight back to its field. Messages reach the user
 * only through the status label.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace FenveVo
{
    /// <summary>
    /// 格式转换器主窗口模型类
    /// </summary>
    public class ConvertForm : Form
    {
        private System.Windows.Forms.Label lblSrcType;
        private System.Windows.Forms.Label lblDestType;
        /// <summary>
        /// btnOpen is the source Browse button and btnSave the destination one. Each subclass
        /// overrides their handlers, btnOpen_Click and btnSave_Click.
        /// </summary>
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.TextBox tbxSrcPath;
        private System.Windows.Forms.TextBox tbxDestPath;
        private StatusStrip sspBottom;
        private ToolStripStatusLabel sslblInfo;
        private ToolStripStatusLabel sslblNb;
        private ToolStripStatusLabel sslblWeibo;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Current source and destination paths; they stay null until a dialog or a text box sets
        /// them.
        /// </summary>
        private string pathSrc = null;
        private string pathDest = null;
        /// <summary>
        /// Only written; the status label holds the visible copy.
        /// </summary>
        private string warnningInfo = null;


             #region 主模型类

        /// <summary>
        /// 主窗体关闭是调用的方法
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so in practice only the base disposal
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// 编译窗口控件
        /// </summary>
        /// 绑定窗口上的事件触发，具体执行动作还是抽象的，需要由派生类重写。
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertForm));
            this.lblSrcType = new System.Windows.Forms.Label();
            this.lblDestType = new System.Windows.Forms.Label();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnConvert = new System.Windows.Forms.Button();
            this.tbxSrcPath = new System.Windows.Forms.TextBox();
            this.tbxDestPath = new System.Windows.Forms.TextBox();
            this.sspBottom = new System.Windows.Forms.StatusStrip();
            this.sslblInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslblNb = new System.Windows.Forms.ToolStripStatusLabel();
            this.sslblWeibo = new System.Windows.Forms.ToolStripStatusLabel();
            this.sspBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSrcType
            // 
            this.lblSrcType.AutoSize = true;
            this.lblSrcType.Location = new System.Drawing.Point(41, 32);
            this.lblSrcType.Name = "lblSrcType";
            this.lblSrcType.Size = new System.Drawing.Size(41, 12);
            this.lblSrcType.TabIndex = 1;
            this.lblSrcType.Text = "源文件";
            // 
            // lblDestType
            // 
            this.lblDestType.AutoSize = true;
            this.lblDestType.Location = new System.Drawing.Point(41, 67);
            this.lblDestType.Name = "lblDestType";
            this.lblDestType.Size = new System.Drawing.Size(53, 12);
            this.lblDestType.TabIndex = 2;
            this.lblDestType.Text = "目标文件";
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(466, 27);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 3;
            this.btnOpen.Text = "浏览";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(466, 62);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "浏览";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(252, 102);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(75, 23);
            this.btnConvert.TabIndex = 5;
            this.btnConvert.Text = "转换";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // tbxSrcPath
            // 
            this.tbxSrcPath.Location = new System.Drawing.Point(106, 29);
            this.tbxSrcPath.Name = "tbxSrcPath";
            this.tbxSrcPath.Size = new System.Drawing.Size(339, 21);
            this.tbxSrcPath.TabIndex = 6;
            this.tbxSrcPath.TextChanged += new System.EventHandler(this.tbxSrcPath_TextChanged);
            // 
            // tbxDestPath
            // 
            this.tbxDestPath.Location = new System.Drawing.Point(107, 62);
            this.tbxDestPath.Name = "tbxDestPath";
            this.tbxDestPath.Size = new System.Drawing.Size(338, 21);
            this.tbxDestPath.TabIndex = 7;
            this.tbxDestPath.TextChanged += new System.EventHandler(this.tbxDestPath_TextChanged);
            // 
            // sspBottom
            // 
            this.sspBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sslblInfo,
            this.sslblNb,
            this.sslblWeibo});
            this.sspBottom.Location = new System.Drawing.Point(0, 131);
            this.sspBottom.Name = "sspBottom";
            this.sspBottom.Size = new System.Drawing.Size(595, 22);
            this.sspBottom.SizingGrip = false;
            this.sspBottom.TabIndex = 8;
            this.sspBottom.Text = "statusStrip1";
            // 
            // sslblInfo
            // 
            this.sslblInfo.AutoSize = false;
            this.sslblInfo.Name = "sslblInfo";
            this.sslblInfo.Size = new System.Drawing.Size(300, 17);
            this.sslblInfo.Text = "Please Select Files";
            this.sslblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sslblNb
            // 
            this.sslblNb.Name = "sslblNb";
            this.sslblNb.Size = new System.Drawing.Size(102, 17);
            this.sslblNb.Text = "[FenveVo Studio] ";
            // 
            // sslblWeibo
            // 
            this.sslblWeibo.IsLink = true;
            this.sslblWeibo.Name = "sslblWeibo";
            this.sslblWeibo.Size = new System.Drawing.Size(174, 17);
            this.sslblWeibo.Text = "http://weibo.example/studio";
            this.sslblWeibo.Click += new System.EventHandler(this.sslblWeibo_Click);
            // 
            // ConvertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 153);
            this.Controls.Add(this.sspBottom);
            this.Controls.Add(this.tbxDestPath);
            this.Controls.Add(this.tbxSrcPath);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.lblDestType);
            this.Controls.Add(this.lblSrcType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ConvertForm";
            this.Text = " Ver1.00  [Fenvevo 工作室出品]";
            this.sspBottom.ResumeLayout(false);
            this.sspBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 成员与属性
        /// <summary>
        /// 源文件路径
        /// </summary>
        /// 用于输入原文件路径字符串
        public string SourceFilePath
        {
            get { return pathSrc; }
            set
            {
                pathSrc = value;
                // Refreshes both boxes, not just the source one, so the window always shows the
                // two fields as they stand.
                lPathFresh();
            }
        }

        /// <summary>
        /// 目标文件路径
        /// </summary>
        public string DestinationFilePath
        {
            get { return pathDest; }
            set
            {
                pathDest = value;
                lPathFresh();
            }
        }

        /// <summary>
        /// 警告字
        /// </summary>
        public string WarnningMessage
        {
            set
            {
                warnningInfo = value;
                // Each message replaces the previous one, including the initial prompt.
                this.sslblInfo.Text = warnningInfo;
            }
        }

        /// <summary>
        /// Copies both path fields into their text boxes. Any TextChanged this raises only writes
        /// the field back, never the property, so this method cannot be re-entered.
        /// </summary>
        private void lPathFresh()
        {
            this.tbxSrcPath.Text = pathSrc;
            this.tbxDestPath.Text = pathDest;
        }
            #endregion

        #region 构造函数
        /**界面初始化**/
        public ConvertForm()
        {
            InitializeComponent();
        }

        /**指定文件类型**/
        /**构造函数，可以通过这个构造函数指定窗口模型显示上的模型类型**/
        /// <param name="s1">源文件类型</param>
        /// <param name="s2">目标文件类型</param>
        /// 使得转换器窗口上可以显示文件类型，具体的文件处理由派生类重写的抽象方法完成。
        public ConvertForm(string s1, string s2)
            : this()
        {
            // Runs after this() has built the controls, so the labels exist; the two strings
            // become the file-type captions.
            lblSrcType.Text = s1;
            lblDestType.Text = s2;
            this.Refresh();
        }
            #endregion

        #region 按键方法
        /// <summary>
        /// 指定源文件路径方法
        /// </summary>
        /// <param name="sender">按键布局名</param>
        /// <param name="e">事件</param>
        /// 具体执行动作继承后重写
        public virtual void btnOpen_Click(object sender, EventArgs e)
        {
            /**抽象方法**/
        }

        /// <summary>
        /// 指定目标文件方法
        /// </summary>
        /// <param name="sender">按键布局名</param>
        /// <param name="e">事件</param>
        /// 具体执行动作继承后重写
        public virtual void btnSave_Click(object sender, EventArgs e)
        {
            /**抽象方法**/
        }

        /// <summary>
        /// 转换器的内核，调用转换内核函数，将源文件转换为目标文件
        /// </summary>
        /// <param name="sender">按键布局名</param>
        /// <param name="e">事件</param>
        /// 具体执行动作继承后重写
        public virtual void btnConvert_Click(object sender, EventArgs e)
        {
            /**抽象方法**/
        }

        /// <summary>
        /// 链接Newbit 工作室微博
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sslblWeibo_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://weibo.example/studio");
        }

        /// <summary>
        /// 窗口上的源文件路径字符框修改时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbxSrcPath_TextChanged(object sender, EventArgs e)
        {
            // Keeps the field in step with manual edits, so a handler reading SourceFilePath sees
            // a typed path as well as a chosen one.
            pathSrc = this.tbxSrcPath.Text;
        }

        /// <summary>
        /// 窗口上的目标文件路径字符框修改时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbxDestPath_TextChanged(object sender, EventArgs e)
        {
            // As with the source box, a typed destination path is stored without refreshing the
            // boxes.
            pathDest = this.tbxDestPath.Text;
        }

        #endregion
    }

}
