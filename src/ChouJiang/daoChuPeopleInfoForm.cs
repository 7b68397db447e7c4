/*
 * Lists drawn participants from the customer's people table and exports them to Excel. The
 * constructor loads the rows once into dt, renumbers the result column and binds the table to the
 * grid. The export button writes that same table through NPOI in .xls or .xlsx format, chosen by
 * the file extension.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace ChouJiang
{
    /// <summary>
    /// 数据导出：已中签的参与者写入Excel
    /// </summary>
    public class daoChuPeopleInfoForm : Form
    {
        private normemex_class tc = new normemex_class();

        private string DATASOURCE_STR = "";

        private string CustomerID = "100888";

        /// <summary>
        /// Starts empty, so if loading fails the export button sees zero rows and shows its notice.
        /// </summary>
        private DataTable dt = new DataTable();

        private DataGridView dataGridView1;

        private Button button1;

        private Button button2;

        public daoChuPeopleInfoForm()
        {
            this.InitializeComponent();
            base.KeyPreview = true;
            this.Text = this.Text + GlobalVariables.SharedVariable_softwareVER;
            this.DATASOURCE_STR = new CALBEVIK_JSON_SETTINGS().LOAD_SETTINGS_FROM_JSON(GlobalVariables.getSettingPath()).SETTINGS_DATABASE;
            try
            {
                // Skips rows marked '谢谢参与' and keeps only rows flagged 1. The sort by selected
                // time, then key, sets the numbering order.
                this.dt = this.tc.get_DataTable_by_sql(this.DATASOURCE_STR, "select choujiang_people_name as [学生姓名], choujiang_people_contact1 as [学生身份证号码], choujiang_people_markPlanState as [抽签主题], choujiang_people_no1 as [摇号顺序结果], choujiang_people_selectedTime as [中签时间] from choujiang_people" + this.CustomerID + " where choujiang_people_markPlanState<>'谢谢参与' and choujiang_people_invalid=1 order by choujiang_people_selectedTime, choujiang_people_key;");
                for (int i = 0; i < this.dt.Rows.Count; i++)
                {
                    // Replaces the stored value with a running number 1, 2, 3… in draw-time order.
                    this.dt.Rows[i]["摇号顺序结果"] = i + 1;
                }
                this.dataGridView1.DataSource = this.dt;
            }
            catch (Exception ex)
            {
                this.tc.write_normemex_class_action_info("daoChuPeopleInfoForm", ex.ToString());
                MessageBox.Show("数据库连接失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 写入工作簿，扩展名为.xls时写97-2003格式
        /// </summary>
        private void Export(string path)
        {
            // The check ignores case: "list.XLS" gives the 97-2003 HSSF workbook, and any other
            // name, including .xlsx, gives XSSF.
            IWorkbook workbook = path.EndsWith(".xls", StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");
            // Row 0 holds the column names, so data row r goes to sheet row r + 1.
            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < this.dt.Columns.Count; c++)
            {
                header.CreateCell(c).SetCellValue(this.dt.Columns[c].ColumnName);
            }
            for (int r = 0; r < this.dt.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < this.dt.Columns.Count; c++)
                {
                    // Every value is written as text, including the number and time columns.
                    row.CreateCell(c).SetCellValue(this.dt.Rows[r][c].ToString());
                }
            }
            // Overwrites any existing file, and writes only after all cells are built.
            using (FileStream fs = File.Create(path))
            {
                workbook.Write(fs);
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.dt.Rows.Count == 0)
            {
                MessageBox.Show("没有已中签的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SaveFileDialog sd = new SaveFileDialog();
            sd.Filter = "Excel文件|*.xlsx|Excel 97-2003文件|*.xls";
            sd.FileName = "中签名单" + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (sd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    this.Export(sd.FileName);
                    MessageBox.Show("导出成功！共" + this.dt.Rows.Count + "条数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // Any export error, such as the file being open elsewhere, is shown and the
                    // form stays open.
                    MessageBox.Show("导出失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void daoChuPeopleInfoForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.button1 = new Button();
            this.button2 = new Button();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            base.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Location = new Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(776, 430);
            this.button1.Location = new Point(578, 452);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 32);
            this.button1.Text = "导出";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(688, 452);
            this.button2.Name = "button2";
            this.button2.Size = new Size(100, 32);
            this.button2.Text = "退出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(800, 496);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.dataGridView1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "daoChuPeopleInfoForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "数据导出";
            base.KeyDown += new KeyEventHandler(this.daoChuPeopleInfoForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
