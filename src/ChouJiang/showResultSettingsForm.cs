using System;
using System.Drawing;
using System.Windows.Forms;

namespace ChouJiang
{
    /// <summary>
    /// 中签展示设置：settings\other.ini 的 [showResult] 节
    /// </summary>
    public class showResultSettingsForm : Form
    {
        private normemex_ini500 ini = new normemex_ini500(Application.StartupPath + "\\settings\\other.ini");

        private normemex_class tc = new normemex_class();

        private Label label1;

        private Label label2;

        private Label label3;

        private TextBox textBox_maxLines;

        private TextBox textBox_textSize;

        private TextBox textBox_lineHeight;

        private Button button1;

        private Button button2;

        public showResultSettingsForm()
        {
            this.InitializeComponent();
            base.KeyPreview = true;
            this.Text = this.Text + GlobalVariables.SharedVariable_softwareVER;
            this.textBox_maxLines.Text = this.ini.IniReadValue("showResult", "maxLines_int");
            this.textBox_textSize.Text = this.ini.IniReadValue("showResult", "text_size");
            this.textBox_lineHeight.Text = this.ini.IniReadValue("showResult", "line_height");
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            foreach (TextBox textBox in new TextBox[] { this.textBox_maxLines, this.textBox_textSize, this.textBox_lineHeight })
            {
                if (this.tc.get_int_by_str(textBox.Text.Trim()) <= 0)
                {
                    MessageBox.Show("请输入大于0的整数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBox.Focus();
                    return;
                }
            }
            this.ini.IniWriteValue("showResult", "maxLines_int", this.textBox_maxLines.Text.Trim());
            this.ini.IniWriteValue("showResult", "text_size", this.textBox_textSize.Text.Trim());
            this.ini.IniWriteValue("showResult", "line_height", this.textBox_lineHeight.Text.Trim());
            MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            base.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void showResultSettingsForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.textBox_maxLines = new TextBox();
            this.textBox_textSize = new TextBox();
            this.textBox_lineHeight = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "每列行数：";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 63);
            this.label2.Name = "label2";
            this.label2.Text = "文字大小：";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 103);
            this.label3.Name = "label3";
            this.label3.Text = "行高：";
            this.textBox_maxLines.Location = new Point(120, 20);
            this.textBox_maxLines.Name = "textBox_maxLines";
            this.textBox_maxLines.Size = new Size(150, 26);
            this.textBox_maxLines.TabIndex = 0;
            this.textBox_textSize.Location = new Point(120, 60);
            this.textBox_textSize.Name = "textBox_textSize";
            this.textBox_textSize.Size = new Size(150, 26);
            this.textBox_textSize.TabIndex = 1;
            this.textBox_lineHeight.Location = new Point(120, 100);
            this.textBox_lineHeight.Name = "textBox_lineHeight";
            this.textBox_lineHeight.Size = new Size(150, 26);
            this.textBox_lineHeight.TabIndex = 2;
            this.button1.Location = new Point(60, 145);
            this.button1.Name = "button1";
            this.button1.Size = new Size(90, 30);
            this.button1.TabIndex = 3;
            this.button1.Text = "保存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(170, 145);
            this.button2.Name = "button2";
            this.button2.Size = new Size(90, 30);
            this.button2.TabIndex = 4;
            this.button2.Text = "退出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(300, 195);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.textBox_lineHeight);
            base.Controls.Add(this.textBox_textSize);
            base.Controls.Add(this.textBox_maxLines);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            this.Font = new Font("宋体", 12f);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "showResultSettingsForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "中签展示设置";
            base.KeyDown += new KeyEventHandler(this.showResultSettingsForm_KeyDown);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
