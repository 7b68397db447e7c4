/*
 * Dialog that shows messageBoxInfo in a centered label and closes on its button or Enter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ChouJiang
{
    /// <summary>
    /// 授权信息提示
    /// </summary>
    public class ShowInfoForm : Form
    {
        /// <summary>
        /// Must be set before the form is shown, because it is copied to the label only in the Load
        /// handler.
        /// </summary>
        public string messageBoxInfo = "";

        private Label label1;

        private Button button1;

        public ShowInfoForm()
        {
            this.InitializeComponent();
        }

        private void ShowInfoForm_Load(object sender, EventArgs e)
        {
            this.label1.Text = this.messageBoxInfo;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.button1 = new Button();
            base.SuspendLayout();
            this.label1.Location = new Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(440, 90);
            this.label1.TabIndex = 0;
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.button1.Location = new Point(190, 120);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 30);
            this.button1.TabIndex = 1;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            base.AcceptButton = this.button1;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(480, 165);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.label1);
            this.Font = new Font("宋体", 12f);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ShowInfoForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "温馨提示";
            base.Load += new EventHandler(this.ShowInfoForm_Load);
            base.ResumeLayout(false);
        }
    }
}
