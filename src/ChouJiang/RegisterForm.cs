/*
 * Shows this machine's code and takes an activation code. A code that passes the check is
 * AES-encrypted and saved as SETTINGS001.JSON in a folder named from a hash of the software name
 * and machine code.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ChouJiang
{
    /// <summary>
    /// 注册授权：本机机器码和激活码
    /// </summary>
    public class RegisterForm : Form
    {
        private Label label1;

        private Label label2;

        private TextBox textBox_regCode;

        private TextBox textBox_activationCode;

        private Button button1;

        private Button button2;

        public RegisterForm()
        {
            this.InitializeComponent();
            this.Text = this.Text + GlobalVariables.SharedVariable_softwareVER;
            this.textBox_regCode.Text = MIVINO.MIVINO.GetLocalRegCode();
        }

        /// <summary>
        /// 注册：激活码通过验证后加密保存到SETTINGS001.JSON
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string activationCode = this.textBox_activationCode.Text.Trim();
            if (activationCode == "")
            {
                MessageBox.Show("请输入激活码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string RegCode = this.textBox_regCode.Text;
            string result = MIVINO.MIVINO.GET_MIVINO_INFO(RegCode, activationCode);
            // The check returns a text message: any of these three substrings means rejection, and
            // any other text counts as success and is shown to the user.
            if (result.Contains("非常") || result.Contains("无法") || result.Contains("很"))
            {
                MessageBox.Show("激活码无效：" + result, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // One hash both names the folder and gives the AES key, with characters 16–31 as the
            // IV. The saved code therefore reads back only under the same software name and
            // machine code, and the hash needs at least 32 characters.
            string red_Str_MD5001 = new CALBEVIK_MD5().ComputeMD5Hash(GlobalVariables.getSoftwareName() + RegCode);
            string folder = "C:\\Program Files\\CALBEVIK" + red_Str_MD5001;
            Directory.CreateDirectory(folder);
            CALBEVIK_JSON_ACTIVATION_CODE JsonAC = new CALBEVIK_JSON_ACTIVATION_CODE();
            JsonAC.ACTIVATION_CODE_STR = new CALBEVIK_AES(red_Str_MD5001, red_Str_MD5001.Substring(16, 16)).AESEncrypt(activationCode);
            File.WriteAllText(folder + "\\SETTINGS001.JSON", JsonConvert.SerializeObject(JsonAC, Formatting.Indented));
            MessageBox.Show("注册成功！" + result, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            base.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBox_regCode = new TextBox();
            this.textBox_activationCode = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "机器码：";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 63);
            this.label2.Name = "label2";
            this.label2.Text = "激活码：";
            this.textBox_regCode.Location = new Point(100, 20);
            this.textBox_regCode.Name = "textBox_regCode";
            this.textBox_regCode.ReadOnly = true;
            this.textBox_regCode.Size = new Size(420, 26);
            this.textBox_regCode.TabIndex = 0;
            this.textBox_activationCode.Location = new Point(100, 60);
            this.textBox_activationCode.Multiline = true;
            this.textBox_activationCode.Name = "textBox_activationCode";
            this.textBox_activationCode.Size = new Size(420, 120);
            this.textBox_activationCode.TabIndex = 1;
            this.button1.Location = new Point(170, 195);
            this.button1.Name = "button1";
            this.button1.Size = new Size(90, 30);
            this.button1.TabIndex = 2;
            this.button1.Text = "注册";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(280, 195);
            this.button2.Name = "button2";
            this.button2.Size = new Size(90, 30);
            this.button2.TabIndex = 3;
            this.button2.Text = "退出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(545, 245);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.textBox_activationCode);
            base.Controls.Add(this.textBox_regCode);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            this.Font = new Font("宋体", 12f);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "RegisterForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "注册授权";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
