using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NPOI.SS.UserModel;

namespace ChouJiang
{
    /// <summary>
    /// 数据导入：从Excel读取参与者（学生姓名、学生身份证号码）并加入 choujiang_people100888
    /// </summary>
    public class daoRuPeopleInfoForm : Form
    {
        private normemex_class tc = new normemex_class();

        private string DATASOURCE_STR = "";

        private string CustomerID = "100888";

        private string defaultfilePath = Application.StartupPath + "\\";

        private DataTable dt = new DataTable();

        private DataGridView dataGridView1;

        private MenuStrip menuStrip1;

        private ToolStripMenuItem 打开AToolStripMenuItem;

        private ToolStripMenuItem 执行BToolStripMenuItem;

        private ToolStripMenuItem 退出CToolStripMenuItem;

        private ToolStripTextBox toolStripTextBox1;

        public daoRuPeopleInfoForm()
        {
            this.InitializeComponent();
            base.KeyPreview = true;
            this.Text = this.Text + GlobalVariables.SharedVariable_softwareVER;
            this.DATASOURCE_STR = new CALBEVIK_JSON_SETTINGS().LOAD_SETTINGS_FROM_JSON(GlobalVariables.getSettingPath()).SETTINGS_DATABASE;
        }

        /// <summary>
        /// 读取工作簿（.xls/.xlsx）的一个工作表（sheetName为null时取第一个），第一行为列名
        /// </summary>
        public static DataTable ReadExcelSheet(string path, string sheetName)
        {
            DataTable table = new DataTable();
            using (FileStream fs = File.OpenRead(path))
            {
                IWorkbook workbook = WorkbookFactory.Create(fs);
                ISheet sheet = sheetName == null ? workbook.GetSheetAt(0) : workbook.GetSheet(sheetName);
                DataFormatter formatter = new DataFormatter();
                IRow header = sheet.GetRow(sheet.FirstRowNum);
                for (int c = 0; header != null && c < header.LastCellNum; c++)
                {
                    table.Columns.Add(formatter.FormatCellValue(header.GetCell(c)));
                }
                for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null)
                    {
                        continue;
                    }
                    DataRow dr = table.NewRow();
                    for (int c = 0; c < table.Columns.Count; c++)
                    {
                        dr[c] = formatter.FormatCellValue(row.GetCell(c));
                    }
                    table.Rows.Add(dr);
                }
            }
            return table;
        }

        private void LoadExcel(string path)
        {
            this.dt = ReadExcelSheet(path, null);
            this.dataGridView1.DataSource = this.dt;
        }

        private void 打开AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog od = new OpenFileDialog();
            od.Filter = "Excel文件|*.xls;*.xlsx";
            od.InitialDirectory = this.defaultfilePath;
            if (od.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    this.LoadExcel(od.FileName);
                    this.defaultfilePath = Path.GetDirectoryName(od.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("读取Excel失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// 执行：逐行加入参与者，姓名或身份证号码为空的行不加入
        /// </summary>
        private void 执行BToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dt.Rows.Count == 0)
            {
                this.toolStripTextBox1.Text = "当前没有可处理的数据！";
                MessageBox.Show("数据表格为空，请先导入数据。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!this.dt.Columns.Contains("学生姓名") || !this.dt.Columns.Contains("学生身份证号码"))
            {
                MessageBox.Show("Excel缺少【学生姓名】或【学生身份证号码】列！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            int successCount = 0;
            foreach (DataRow dr in this.dt.Rows)
            {
                string name = dr["学生姓名"].ToString().Trim();
                string contact1 = dr["学生身份证号码"].ToString().Trim();
                if (name != "" && contact1 != "" && this.tc.ExecuteDML(this.DATASOURCE_STR,
                    "insert into choujiang_people" + this.CustomerID + " (choujiang_people_name, choujiang_people_contact1, choujiang_people_markPlanState, choujiang_people_invalid, choujiang_people_planCode, choujiang_people_tempCode) values (@name, @contact1, '谢谢参与', 1, @planCode, @tempCode);",
                    new SqlParameter("@name", name), new SqlParameter("@contact1", contact1), new SqlParameter("@planCode", this.tc.GetUniqueIdentifier25(0)), new SqlParameter("@tempCode", this.tc.GetUniqueIdentifier25(1))) > 0)
                {
                    successCount++;
                }
            }
            string resultMessage = "成功处理: " + successCount + "/" + this.dt.Rows.Count + " 条数据";
            this.toolStripTextBox1.Text = resultMessage;
            if (successCount == this.dt.Rows.Count)
            {
                MessageBox.Show("执行成功！" + resultMessage, "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("部分执行成功！" + resultMessage, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void 退出CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void daoRuPeopleInfoForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.menuStrip1 = new MenuStrip();
            this.打开AToolStripMenuItem = new ToolStripMenuItem();
            this.执行BToolStripMenuItem = new ToolStripMenuItem();
            this.退出CToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripTextBox1 = new ToolStripTextBox();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            this.menuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.打开AToolStripMenuItem, this.执行BToolStripMenuItem, this.退出CToolStripMenuItem, this.toolStripTextBox1 });
            this.menuStrip1.Name = "menuStrip1";
            this.打开AToolStripMenuItem.Name = "打开AToolStripMenuItem";
            this.打开AToolStripMenuItem.Text = "打开(&A)";
            this.打开AToolStripMenuItem.Click += new EventHandler(this.打开AToolStripMenuItem_Click);
            this.执行BToolStripMenuItem.Name = "执行BToolStripMenuItem";
            this.执行BToolStripMenuItem.Text = "执行(&B)";
            this.执行BToolStripMenuItem.Click += new EventHandler(this.执行BToolStripMenuItem_Click);
            this.退出CToolStripMenuItem.Name = "退出CToolStripMenuItem";
            this.退出CToolStripMenuItem.Text = "退出(&C)";
            this.退出CToolStripMenuItem.Click += new EventHandler(this.退出CToolStripMenuItem_Click);
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.ReadOnly = true;
            this.toolStripTextBox1.Size = new Size(300, 25);
            this.toolStripTextBox1.Text = "标准Excel列：【学生姓名】-【学生身份证号码】";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(800, 500);
            base.Controls.Add(this.dataGridView1);
            base.Controls.Add(this.menuStrip1);
            base.MainMenuStrip = this.menuStrip1;
            base.Name = "daoRuPeopleInfoForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "数据导入";
            base.KeyDown += new KeyEventHandler(this.daoRuPeopleInfoForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
