/*
 * Manages draw rounds in the customer's round table and the draw-screen settings in the
 * [CHOUJIANG] section of settings.ini. The constructor reads the connection string from the JSON
 * settings, fills the ten setting boxes from the ini file and loads the grid. Selecting a row
 * copies it into the edit boxes. Add, update and delete validate the input, build parameterized
 * SQL and run it through SaveRound, which reloads the grid on success.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ChouJiang
{
    /// <summary>
    /// 轮次管理：choujiang_round100888 的轮次，以及摇号界面的 [CHOUJIANG] 设置
    /// </summary>
    public class SetRoundForm : Form
    {
        private normemex_class tc = new normemex_class();

        /// <summary>
        /// Set in the constructor before the first query runs.
        /// </summary>
        private string DATASOURCE_STR = "";

        /// <summary>
        /// Appended to table names, so the queries target choujiang_round100888.
        /// </summary>
        private string CustomerID = "100888";

        private string settingsPath = Application.StartupPath + "\\settings\\settings.ini";

        /// <summary>
        /// 摇号界面设置的键，与 mainForm.my_settings_initi 读取的键相同
        /// </summary>
        private string[] settingKeys = new string[] { "NeedRound", "comboBox01", "comboBox02", "comboBox03", "comboBox10", "comboBox11", "comboBox12", "comboBox13", "comboBox_seconds", "comboBox_addedWidth" };

        /// <summary>
        /// Same order as settingKeys; index i in settingKeys, settingNames and settingBoxes always
        /// means the same setting.
        /// </summary>
        private string[] settingNames = new string[] { "轮次数量：", "列表字段1：", "列表字段2：", "列表字段3：", "序号列宽：", "字段1列宽：", "字段2列宽：", "字段3列宽：", "最少摇号秒数：", "列表附加宽度：" };

        /// <summary>
        /// Filled by InitializeComponent, which must run before the constructor reads the ini
        /// values into the boxes.
        /// </summary>
        private ComboBox[] settingBoxes = new ComboBox[10];

        private DataGridView dataGridView1;

        private GroupBox groupBox1;

        private GroupBox groupBox2;

        private TextBox textBox_code;

        private TextBox textBox_planName;

        private TextBox textBox_planNumber;

        private TextBox textBox_no1;

        private Button button_add;

        private Button button_update;

        private Button button_delete;

        private Button button_save;

        private Button button_exit;

        public SetRoundForm()
        {
            this.InitializeComponent();
            base.KeyPreview = true;
            this.Text = this.Text + GlobalVariables.SharedVariable_softwareVER;
            // Must be loaded before LoadRounds, which needs the connection string.
            this.DATASOURCE_STR = new CALBEVIK_JSON_SETTINGS().LOAD_SETTINGS_FROM_JSON(GlobalVariables.getSettingPath()).SETTINGS_DATABASE;
            for (int i = 0; i < this.settingKeys.Length; i++)
            {
                this.settingBoxes[i].Text = this.tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", this.settingKeys[i], 1000, this.settingsPath);
            }
            this.LoadRounds();
        }

        private void LoadRounds()
        {
            try
            {
                // Lists only rows whose ChouJiang_round_invalid is 1, ordered by key. The select
                // order (key, order, theme, count, list count) is the cell order that
                // SelectionChanged and GetKeyParameter read by index.
                this.dataGridView1.DataSource = this.tc.get_DataTable_by_sql(this.DATASOURCE_STR, "select choujiang_round_key as [编号], choujiang_round_code as [顺序], choujiang_round_planName as [抽签主题], choujiang_round_planNumber as [数量], choujiang_round_no1 as [列表数] from choujiang_round" + this.CustomerID + " where ChouJiang_round_invalid = 1 order by choujiang_round_key;");
            }
            catch (Exception ex)
            {
                this.tc.write_normemex_class_action_info("SetRoundForm.LoadRounds", ex.ToString());
                MessageBox.Show("数据库连接失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dataGridView1.CurrentRow != null)
            {
                // Cells are read by position; a DBNull value becomes an empty string.
                this.textBox_code.Text = this.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                this.textBox_planName.Text = this.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                this.textBox_planNumber.Text = this.dataGridView1.CurrentRow.Cells[3].Value.ToString();
                this.textBox_no1.Text = this.dataGridView1.CurrentRow.Cells[4].Value.ToString();
            }
        }

        /// <summary>
        /// 检查输入并返回参数；有误时提示并返回null
        /// </summary>
        private SqlParameter[] GetRoundParameters()
        {
            // Stops at the first bad field and shows one message. Order is any integer, count is
            // above 0 and list count is 1–5, so "6" fails.
            int code;
            int planNumber;
            int no1;
            if (!int.TryParse(this.textBox_code.Text.Trim(), out code))
            {
                MessageBox.Show("顺序必须是数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            if (this.textBox_planName.Text.Trim() == "")
            {
                MessageBox.Show("抽签主题不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            if (!int.TryParse(this.textBox_planNumber.Text.Trim(), out planNumber) || planNumber <= 0)
            {
                MessageBox.Show("数量必须是大于0的数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            if (!int.TryParse(this.textBox_no1.Text.Trim(), out no1) || no1 < 1 || no1 > 5)
            {
                MessageBox.Show("列表数必须是1到5的数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            // Names must match the @ placeholders in the insert and update statements.
            return new SqlParameter[]
            {
                new SqlParameter("@code", code),
                new SqlParameter("@planName", this.textBox_planName.Text.Trim()),
                new SqlParameter("@planNumber", planNumber),
                new SqlParameter("@no1", no1)
            };
        }

        private SqlParameter GetKeyParameter()
        {
            if (this.dataGridView1.CurrentRow == null)
            {
                MessageBox.Show("请先选择轮次！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            return new SqlParameter("@key", Convert.ToInt32(this.dataGridView1.CurrentRow.Cells[0].Value));
        }

        /// <summary>
        /// 添加
        /// </summary>
        private void button_add_Click(object sender, EventArgs e)
        {
            SqlParameter[] parameters = this.GetRoundParameters();
            if (parameters == null)
            {
                return;
            }
            // New rows are inserted with the flag set to 1, and the planCode and tempCode values
            // are added as extra parameters.
            string sql = "insert into choujiang_round" + this.CustomerID + " (choujiang_round_code, choujiang_round_planName, choujiang_round_planNumber, choujiang_round_no1, ChouJiang_round_invalid, choujiang_round_planCode, choujiang_round_tempCode) values (@code, @planName, @planNumber, @no1, 1, @planCode, @tempCode);";
            this.SaveRound(sql, parameters, new SqlParameter("@planCode", this.tc.GetUniqueIdentifier25(0)), new SqlParameter("@tempCode", this.tc.GetUniqueIdentifier25(1)));
        }

        /// <summary>
        /// 修改
        /// </summary>
        private void button_update_Click(object sender, EventArgs e)
        {
            SqlParameter key = this.GetKeyParameter();
            // The key is checked first, so no input message appears when no row is selected; a
            // null from either step aborts.
            SqlParameter[] parameters = key == null ? null : this.GetRoundParameters();
            if (parameters == null)
            {
                return;
            }
            string sql = "update choujiang_round" + this.CustomerID + " set choujiang_round_code=@code, choujiang_round_planName=@planName, choujiang_round_planNumber=@planNumber, choujiang_round_no1=@no1 where choujiang_round_key=@key;";
            this.SaveRound(sql, parameters, key);
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void button_delete_Click(object sender, EventArgs e)
        {
            SqlParameter key = this.GetKeyParameter();
            if (key != null && MessageBox.Show("您确定删除该轮次吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Delete needs only the key, so the base list is empty.
                this.SaveRound("delete from choujiang_round" + this.CustomerID + " where choujiang_round_key=@key;", new SqlParameter[0], key);
            }
        }

        /// <summary>
        /// Joins the base and extra parameters. Only a positive affected-row count reloads the
        /// grid, so an update or delete that matches no row shows the failure message.
        /// </summary>
        private void SaveRound(string sql, SqlParameter[] parameters, params SqlParameter[] more)
        {
            if (this.tc.ExecuteDML(this.DATASOURCE_STR, sql, parameters.Concat(more).ToArray()) > 0)
            {
                this.LoadRounds();
            }
            else
            {
                MessageBox.Show("保存失败（DB）！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 保存摇号界面设置
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.settingKeys.Length; i++)
            {
                int value;
                // Boxes 1–3 are field drop-downs and need only a choice; every other box must hold
                // a whole number ≥ 0, so "-1" or "abc" fails.
                if (i >= 1 && i <= 3 ? this.settingBoxes[i].Text.Trim() == "" : !int.TryParse(this.settingBoxes[i].Text.Trim(), out value) || value < 0)
                {
                    MessageBox.Show(this.settingNames[i].TrimEnd('：') + "输入有误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // Writing starts only after every box has passed, so a validation failure leaves the
            // ini file untouched.
            for (int i = 0; i < this.settingKeys.Length; i++)
            {
                this.tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", this.settingKeys[i], this.settingBoxes[i].Text.Trim(), this.settingsPath);
            }
            MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void button_exit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void SetRoundForm_KeyDown(object sender, KeyEventArgs e)
        {
            // This fires for any focused control because the constructor turns on KeyPreview.
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        /// <summary>
        /// Puts a caption label at x and the text box 80 pixels to its right, with the label 3
        /// pixels lower so the text lines up.
        /// </summary>
        private TextBox AddTextBox(GroupBox groupBox, string name, string caption, int x, int y, int width)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y + 3);
            label.Text = caption;
            TextBox textBox = new TextBox();
            textBox.Location = new Point(x + 80, y);
            textBox.Name = name;
            textBox.Size = new Size(width, 26);
            groupBox.Controls.Add(label);
            groupBox.Controls.Add(textBox);
            return textBox;
        }

        private Button AddButton(Control parent, string name, string text, int x, int y, EventHandler click)
        {
            Button button = new Button();
            button.Location = new Point(x, y);
            button.Name = name;
            button.Size = new Size(90, 30);
            button.Text = text;
            button.UseVisualStyleBackColor = true;
            button.Click += click;
            parent.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Setting rows are spaced 38 pixels apart, and boxes 1–3 are fixed drop-downs of three
        /// field names.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Location = new Point(16, 16);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(560, 300);
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            this.groupBox1.Location = new Point(16, 324);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(560, 160);
            this.groupBox1.Text = "轮次";
            this.textBox_code = this.AddTextBox(this.groupBox1, "textBox_code", "顺序：", 16, 30, 160);
            this.textBox_planName = this.AddTextBox(this.groupBox1, "textBox_planName", "抽签主题：", 280, 30, 180);
            this.textBox_planNumber = this.AddTextBox(this.groupBox1, "textBox_planNumber", "数量：", 16, 70, 160);
            this.textBox_no1 = this.AddTextBox(this.groupBox1, "textBox_no1", "列表数：", 280, 70, 180);
            this.button_add = this.AddButton(this.groupBox1, "button_add", "添加", 96, 112, new EventHandler(this.button_add_Click));
            this.button_update = this.AddButton(this.groupBox1, "button_update", "修改", 236, 112, new EventHandler(this.button_update_Click));
            this.button_delete = this.AddButton(this.groupBox1, "button_delete", "删除", 376, 112, new EventHandler(this.button_delete_Click));
            this.groupBox2.Location = new Point(592, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(300, 468);
            this.groupBox2.Text = "摇号界面设置";
            for (int i = 0; i < this.settingKeys.Length; i++)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new Point(16, 33 + i * 38);
                label.Text = this.settingNames[i];
                this.settingBoxes[i] = new ComboBox();
                this.settingBoxes[i].Location = new Point(136, 30 + i * 38);
                this.settingBoxes[i].Name = this.settingKeys[i];
                this.settingBoxes[i].Size = new Size(140, 24);
                if (i >= 1 && i <= 3)
                {
                    this.settingBoxes[i].Items.AddRange(new object[] { "_key", "_name", "_contact1" });
                    this.settingBoxes[i].DropDownStyle = ComboBoxStyle.DropDownList;
                }
                this.groupBox2.Controls.Add(label);
                this.groupBox2.Controls.Add(this.settingBoxes[i]);
            }
            this.button_save = this.AddButton(this.groupBox2, "button_save", "保存设置", 100, 418, new EventHandler(this.button_save_Click));
            this.button_exit = this.AddButton(this, "button_exit", "退出", 802, 494, new EventHandler(this.button_exit_Click));
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(908, 536);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.dataGridView1);
            this.Font = new Font("宋体", 12f);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SetRoundForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "轮次管理";
            base.KeyDown += new KeyEventHandler(this.SetRoundForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
