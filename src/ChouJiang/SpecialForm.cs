/*
 * Runs an administration window for a draw: it decides at construction where its SQL Server
 * connection string comes from, loads and saves an alternate start and end time, lists
 * participants and rounds from the database, imports an Excel sheet that assigns people to rounds,
 * and regenerates round codes in bulk. The constructor must fill DATASOURCE_STR before any handler
 * runs, because every query and update here reads that field. The import is two steps on shared
 * state: opening a workbook fills dt, then the execute handler walks dt and calls set_gods_info
 * for each row. Those calls share defaultKey, the SM4 key read from or written to a file, and the
 * last_title/round_code cache. Both listing handlers redraw the same listView_1 and report their
 * counts in toolStripTextBox2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace ChouJiang
{
    /// <summary>
    /// Form whose fields carry the connection strings, the imported table and the per-import cache
    /// between the constructor, menu handlers and button handlers.
    /// </summary>
    public class SpecialForm : Form
    {

        private CALBEVIK_COMMON_CLASS ZCC = new CALBEVIK_COMMON_CLASS();
        private normemex_class tc = new normemex_class();
        /// <summary>
        /// Main connection string used by every query in this form; it stays empty unless the
        /// constructor assigns it directly or initi_db fills it.
        /// </summary>
        private string DATASOURCE_STR = "";
        private string DATASOURCE_STR004 = "";
        private string DATASOURCE_STR005 = "";
        /// <summary>
        /// Starts as its own name, so the constructor can tell that initi_db never assigned it;
        /// initi_db sets the fixed sentinel string when it gives up early.
        /// </summary>
        private string ACTIVATION_CODE = "ACTIVATION_CODE";
        private normemex_class_calbevik tc_calbevik = new normemex_class_calbevik();
        private System.Data.DataTable dt = new DataTable();
        /// <summary>
        /// Appended to every table name, so "choujiang_people" becomes choujiang_people100888 in
        /// each query.
        /// </summary>
        private string CustomerID = "100888";
        private bool openSQL;
        /// <summary>
        /// Start folder for the open-file dialog; after each successful open it becomes that file's
        /// directory.
        /// </summary>
        private string defaultfilePath = Application.StartupPath + "\\";
        private SqlConnection conn;
        /// <summary>
        /// Base64 text of the 16-byte SM4 key; the execute handler sets it before any row is
        /// encrypted.
        /// </summary>
        private string defaultKey = "";
        /// <summary>
        /// Cache for set_gods_info: the last non-empty draw title it looked up. It persists across
        /// rows and across later imports.
        /// </summary>
        private string last_title = "";
        /// <summary>
        /// Round code found for last_title; it is reused while consecutive rows carry the same
        /// title.
        /// </summary>
        private string round_code = "";

        public SpecialForm()
        {
            // Controls must exist before the grid, pickers and radio buttons below are configured.
            InitializeComponent();

            TopMost = true;
            // With KeyPreview on, the form's KeyDown handler sees Escape even while a child
            // control has focus.
            this.KeyPreview = true;
            this.Text = this.Text + GlobalVariables.SharedVariable_softwareVER;

            dataGridView2.RowHeadersVisible = false;
            dataGridView2.AllowUserToResizeRows = false;
            dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            CALBEVIK_JSON_SETTINGS ZJS_tmp5045 = new CALBEVIK_JSON_SETTINGS();
            CALBEVIK_JSON_SETTINGS ZJS_SETTINGS = ZJS_tmp5045.LOAD_SETTINGS_FROM_JSON(GlobalVariables.getSettingPath());

            // Setting "1" takes the connection string straight from the settings file and skips
            // initi_db. Any value other than "1", "2" or "3" leaves DATASOURCE_STR empty, so
            // getOtherTime below fails and only logs.
            if (ZJS_SETTINGS.SETTINGS_WHICH_DATABASE == "1")
            {
                DATASOURCE_STR = ZJS_SETTINGS.SETTINGS_DATABASE;
                openSQL = true;
            }
            else if (ZJS_SETTINGS.SETTINGS_WHICH_DATABASE == "2" || ZJS_SETTINGS.SETTINGS_WHICH_DATABASE == "3")
            {
                // For "3", openSQL is set only when SETTINGS_CAN_CONN_YUN is neither "1" nor "2".
                // initi_db still runs in both cases.
                if (ZJS_SETTINGS.SETTINGS_WHICH_DATABASE == "3")
                {
                    if (!(ZJS_SETTINGS.SETTINGS_CAN_CONN_YUN == "1") && !(ZJS_SETTINGS.SETTINGS_CAN_CONN_YUN == "2"))
                    {
                        openSQL = true;
                    }
                }
                else
                {
                    openSQL = true;
                }
                // initi_db chooses its database branch from
                // GlobalVariables.SharedVariable_whichDatabase, not from the settings value tested
                // above.
                initi_db();

                // If ACTIVATION_CODE still holds its initial text, or holds the sentinel that
                // initi_db sets on failure, the process ends here before any data is loaded.
                if (ACTIVATION_CODE == "非常无法很" || ACTIVATION_CODE == "ACTIVATION_CODE")
                {
                    MessageBox.Show("软件系统异常，请联系软件开发人员！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Environment.Exit(0);
                }
            }

            // Fills both pickers from the database, so it must run after DATASOURCE_STR is
            // settled.
            getOtherTime();

            // This pattern matches the text that button1_Click writes back to choujiang_time, for
            // example "2024-01-31 08:00:00".
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            dateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dateTimePicker1.ShowUpDown = true;

            dateTimePicker2.Format = DateTimePickerFormat.Custom;
            dateTimePicker2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dateTimePicker2.ShowUpDown = true;

            // Only the ini value "1" selects the first radio button; "0", any other value or a
            // missing key selects the second, which mirrors the "1"/"0" that button1_Click writes.
            if (tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "nd", 1000, Application.StartupPath + "\\settings\\settings.ini") == "1")
            {
                radioButton1.Checked = true;
                radioButton2.Checked = false;
            }
            else
            {
                radioButton1.Checked = false;
                radioButton2.Checked = true;
            }
        }

        /// <summary>
        /// 初始化数据库
        /// </summary>
        private void initi_db()
        {
            // Every path and key below comes from local_hard_id and the software name, so
            // decryption works only on the machine that produced these values.
            string local_hard_id = MIVINO.MIVINO.GetLocalRegCode();

            CALBEVIK_MD5 ZM5_tmp5046 = new CALBEVIK_MD5();
            // This hash names the settings folder, by plain concatenation with no separator after
            // CALBEVIK, and also serves as the AES key for the activation text. Substring(16, 16)
            // below needs the hash to be at least 32 characters long.
            string shangTou_md5_1 = ZM5_tmp5046.ComputeMD5Hash(GlobalVariables.getSoftwareName() + local_hard_id);

            // Work continues if the per-machine folder exists or a cloud activation value is
            // present; otherwise the else branch sets the sentinel.
            if (ZCC.isDirExists(@"C:\Program Files\CALBEVIK" + shangTou_md5_1) || !string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_ACTIVATION))
            {
                CALBEVIK_JSON_ACTIVATION_CODE ZJCA_tmp5047 = new CALBEVIK_JSON_ACTIVATION_CODE();
                // The file is read even when the global value will take precedence; only
                // ZJA.ACTIVATION_CODE_STR depends on it.
                CALBEVIK_JSON_ACTIVATION_CODE ZJA = ZJCA_tmp5047.LOAD_ACTIVATION_CODE_FROM_JSON(@"C:\Program Files\CALBEVIK" + shangTou_md5_1 + "\\" + "SETTINGS001.JSON");
                if (string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_ACTIVATION))
                {
                    ACTIVATION_CODE = ZJA.ACTIVATION_CODE_STR;
                }
                else
                {
                    ACTIVATION_CODE = GlobalVariables.CALBEVIK_YUN_ACTIVATION;
                }

                // Key is the whole hash and the IV argument is its characters 16 to 31; the other
                // AES calls in this method build their key and IV the same way.
                CALBEVIK_AES CALBEVIK_AES_tmp5048 = new CALBEVIK_AES(shangTou_md5_1, shangTou_md5_1.Substring(16, 16));
                ACTIVATION_CODE = CALBEVIK_AES_tmp5048.AESDecrypt(ACTIVATION_CODE);

                CALBEVIK_MD5 ZM5_tmp5049 = new CALBEVIK_MD5();
                // This hash must be taken from the decrypted code before the next line overwrites
                // ACTIVATION_CODE. It is the AES key for the SETTINGS003, SETTINGS004 and
                // SETTINGS005 fields and the cloud fields.
                string shangTou_md5_1_3_1 = ZM5_tmp5049.ComputeMD5Hash(ACTIVATION_CODE + local_hard_id + GlobalVariables.getSoftwareName());

                ACTIVATION_CODE = MIVINO.MIVINO.GET_MIVINO_INFO(local_hard_id, ACTIVATION_CODE);
                // A result that contains any of the three marker substrings is replaced by the
                // sentinel, which makes the constructor exit.
                if (ACTIVATION_CODE.Contains("非常") || ACTIVATION_CODE.Contains("无法") || ACTIVATION_CODE.Contains("很"))
                {
                    ACTIVATION_CODE = "非常无法很";
                    return;
                }

                // Branch 1 leaves DATASOURCE_STR as it is, but SETTINGS004 and SETTINGS005 below
                // are still loaded.
                if (GlobalVariables.SharedVariable_whichDatabase == 1)
                {

                }
                else if (GlobalVariables.SharedVariable_whichDatabase == 2)
                {
                    // Branch 2 stores a whole connection string, encrypted under a third hash
                    // built from the folder hash, the software name and local_hard_id.
                    CALBEVIK_JSON_DATABASE2 ZJD2_tmp5050 = new CALBEVIK_JSON_DATABASE2();
                    string SETTINGS002_JSON_STR = ZJD2_tmp5050.LOAD_DATABASE2_FROM_JSON(@"C:\Program Files\CALBEVIK" + shangTou_md5_1 + "\\" + "SETTINGS002.JSON").DATABASE;

                    CALBEVIK_MD5 ZM5_tmp5051 = new CALBEVIK_MD5();
                    string shangTou_md5_1_1 = ZM5_tmp5051.ComputeMD5Hash(shangTou_md5_1 + GlobalVariables.getSoftwareName() + local_hard_id);
                    CALBEVIK_AES CALBEVIK_AES_tmp5052 = new CALBEVIK_AES(shangTou_md5_1_1, shangTou_md5_1_1.Substring(16, 16));
                    DATASOURCE_STR = CALBEVIK_AES_tmp5052.AESDecrypt(SETTINGS002_JSON_STR);
                }
                else if (GlobalVariables.SharedVariable_whichDatabase == 3)
                {
                    // Any blank cloud field sends all four values to SETTINGS003.JSON, so a
                    // partial cloud configuration is never mixed with file values.
                    if (string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_USER) ||
                        string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_PASSWORD) ||
                        string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_SERVER) ||
                        string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_DATABASE))
                    {
                        CALBEVIK_JSON_DATABASE ZJD_tmp5053 = new CALBEVIK_JSON_DATABASE();
                        CALBEVIK_JSON_DATABASE ZJS_tmp3 = ZJD_tmp5053.LOAD_DATABASE_FROM_JSON(@"C:\Program Files\CALBEVIK" + shangTou_md5_1 + "\\" + "SETTINGS003.JSON");
                        string server = ZJS_tmp3.DATABASE_SERVER;
                        string user = ZJS_tmp3.DATABASE_USER;
                        string pwd = ZJS_tmp3.DATABASE_PWD;
                        string db = ZJS_tmp3.DATABASE_DB;

                        // Each field is first AES-decrypted and then passed through
                        // GET_CALBEVIK_DATABASECONN_INFO with local_hard_id; both steps are needed
                        // to reach the plain value.
                        CALBEVIK_AES CALBEVIK_AES_tmp5054 = new CALBEVIK_AES(shangTou_md5_1_3_1, shangTou_md5_1_3_1.Substring(16, 16));
                        server = CALBEVIK_AES_tmp5054.AESDecrypt(server);
                        user = CALBEVIK_AES_tmp5054.AESDecrypt(user);
                        pwd = CALBEVIK_AES_tmp5054.AESDecrypt(pwd);
                        db = CALBEVIK_AES_tmp5054.AESDecrypt(db);

                        server = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(local_hard_id, server);
                        user = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(local_hard_id, user);
                        pwd = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(local_hard_id, pwd);
                        db = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(local_hard_id, db);

                        // With server "s", user "u", password "p" and database "d" this yields
                        // "server = s; uid = u; pwd =p; database = d;".
                        DATASOURCE_STR = "server = " + server + "; uid = " + user + "; pwd =" + pwd + "; database = " + db + ";";
                    }
                    else
                    {
                        string server = GlobalVariables.CALBEVIK_YUN_SERVER;
                        string user = GlobalVariables.CALBEVIK_YUN_USER;
                        string pwd = GlobalVariables.CALBEVIK_YUN_PASSWORD;
                        string db = GlobalVariables.CALBEVIK_YUN_DATABASE;

                        CALBEVIK_AES CALBEVIK_AES_tmp5055 = new CALBEVIK_AES(shangTou_md5_1_3_1, shangTou_md5_1_3_1.Substring(16, 16));
                        server = CALBEVIK_AES_tmp5055.AESDecrypt(server);
                        user = CALBEVIK_AES_tmp5055.AESDecrypt(user);
                        pwd = CALBEVIK_AES_tmp5055.AESDecrypt(pwd);
                        db = CALBEVIK_AES_tmp5055.AESDecrypt(db);

                        server = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(local_hard_id, server);
                        user = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(local_hard_id, user);
                        pwd = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(local_hard_id, pwd);
                        db = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(local_hard_id, db);

                        DATASOURCE_STR = "server = " + server + "; uid = " + user + "; pwd =" + pwd + "; database = " + db + ";";
                    }
                }

                // The secondary connection strings are built for every branch that reaches here,
                // using the same decrypt, convert and format steps as branch 3.
                CALBEVIK_JSON_DATABASE ZJD_tmp5056 = new CALBEVIK_JSON_DATABASE();
                CALBEVIK_JSON_DATABASE CALBEVIK_JSON_DATABASE_STR2 = ZJD_tmp5056.LOAD_DATABASE_FROM_JSON(@"C:\Program Files\CALBEVIK" + shangTou_md5_1 + "\\" + "SETTINGS004.JSON");
                string SETTINGS004_DATABASE_SERVER = CALBEVIK_JSON_DATABASE_STR2.DATABASE_SERVER;
                string SETTINGS004_DATABASE_USER = CALBEVIK_JSON_DATABASE_STR2.DATABASE_USER;
                string SETTINGS004_DATABASE_PWD = CALBEVIK_JSON_DATABASE_STR2.DATABASE_PWD;
                string SETTINGS004_DATABASE_DB = CALBEVIK_JSON_DATABASE_STR2.DATABASE_DB;

                CALBEVIK_AES CALBEVIK_AES_tmp5057 = new CALBEVIK_AES(shangTou_md5_1_3_1, shangTou_md5_1_3_1.Substring(16, 16));
                SETTINGS004_DATABASE_SERVER = CALBEVIK_AES_tmp5057.AESDecrypt(SETTINGS004_DATABASE_SERVER);
                SETTINGS004_DATABASE_USER = CALBEVIK_AES_tmp5057.AESDecrypt(SETTINGS004_DATABASE_USER);
                SETTINGS004_DATABASE_PWD = CALBEVIK_AES_tmp5057.AESDecrypt(SETTINGS004_DATABASE_PWD);
                SETTINGS004_DATABASE_DB = CALBEVIK_AES_tmp5057.AESDecrypt(SETTINGS004_DATABASE_DB);

                SETTINGS004_DATABASE_SERVER = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(local_hard_id, SETTINGS004_DATABASE_SERVER);
                SETTINGS004_DATABASE_USER = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(local_hard_id, SETTINGS004_DATABASE_USER);
                SETTINGS004_DATABASE_PWD = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(local_hard_id, SETTINGS004_DATABASE_PWD);
                SETTINGS004_DATABASE_DB = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(local_hard_id, SETTINGS004_DATABASE_DB);

                DATASOURCE_STR004 = "server = " + SETTINGS004_DATABASE_SERVER + "; uid = " + SETTINGS004_DATABASE_USER + "; pwd =" + SETTINGS004_DATABASE_PWD + "; database = " + SETTINGS004_DATABASE_DB + ";";

                CALBEVIK_JSON_DATABASE ZJD_tmp5058 = new CALBEVIK_JSON_DATABASE();
                CALBEVIK_JSON_DATABASE SETTINGS005 = ZJD_tmp5058.LOAD_DATABASE_FROM_JSON(@"C:\Program Files\CALBEVIK" + shangTou_md5_1 + "\\" + "SETTINGS005.JSON");
                string SETTINGS005_DATABASE_SERVER = SETTINGS005.DATABASE_SERVER;
                string SETTINGS005_DATABASE_USER = SETTINGS005.DATABASE_USER;
                string SETTINGS005_DATABASE_PWD = SETTINGS005.DATABASE_PWD;
                string SETTINGS005_DATABASE_DB = SETTINGS005.DATABASE_DB;

                CALBEVIK_AES CALBEVIK_AES_tmp5059 = new CALBEVIK_AES(shangTou_md5_1_3_1, shangTou_md5_1_3_1.Substring(16, 16));
                SETTINGS005_DATABASE_SERVER = CALBEVIK_AES_tmp5059.AESDecrypt(SETTINGS005_DATABASE_SERVER);
                SETTINGS005_DATABASE_USER = CALBEVIK_AES_tmp5059.AESDecrypt(SETTINGS005_DATABASE_USER);
                SETTINGS005_DATABASE_PWD = CALBEVIK_AES_tmp5059.AESDecrypt(SETTINGS005_DATABASE_PWD);
                SETTINGS005_DATABASE_DB = CALBEVIK_AES_tmp5059.AESDecrypt(SETTINGS005_DATABASE_DB);

                SETTINGS005_DATABASE_SERVER = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(local_hard_id, SETTINGS005_DATABASE_SERVER);
                SETTINGS005_DATABASE_USER = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(local_hard_id, SETTINGS005_DATABASE_USER);
                SETTINGS005_DATABASE_PWD = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(local_hard_id, SETTINGS005_DATABASE_PWD);
                SETTINGS005_DATABASE_DB = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(local_hard_id, SETTINGS005_DATABASE_DB);

                DATASOURCE_STR005 = "server = " + SETTINGS005_DATABASE_SERVER + "; uid = " + SETTINGS005_DATABASE_USER + "; pwd =" + SETTINGS005_DATABASE_PWD + "; database = " + SETTINGS005_DATABASE_DB + ";";

            }
            else
            {
                // Reached when neither the folder nor a cloud activation value exists. Both
                // connection strings remain empty.
                ACTIVATION_CODE = "非常无法很";
                return;
            }

        }

        /// <summary>
        /// 参与者查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 参与者查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lists only people whose plan code matches some round, so people with unmatched codes
            // never appear.
            string sql = "select * from choujiang_people" + CustomerID + " where choujiang_people_planCode in (select choujiang_round_planCode from choujiang_round" + CustomerID + ")";
            get_listView_people_info(DATASOURCE_STR, sql);
        }

        /// <summary>
        /// 抽签轮查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 抽签论查询BToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The mirror query lists only rounds that at least one person refers to.
            string sql = "select * from choujiang_round" + CustomerID + " where choujiang_round_planCode in (select choujiang_people_planCode from choujiang_people" + CustomerID + ")";
            get_listView_round_info(DATASOURCE_STR, sql);
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 退出CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 将参与者人员信息放到listView控件里面
        /// </summary>
        /// <param name="temp_String_conn"></param>
        /// <param name="temp_string_sql"></param>
        public void get_listView_people_info(string temp_String_conn, string temp_string_sql)
        {

            // Clear removes the columns as well as the items, so the columns are rebuilt on every
            // call; the round listing uses a different set.
            this.listView_1.Clear();
            this.listView_1.Columns.Add("行号", 50, HorizontalAlignment.Center);
            this.listView_1.Columns.Add("学生姓名", 80, HorizontalAlignment.Right);
            this.listView_1.Columns.Add("学生身份证号码", 200, HorizontalAlignment.Right);
            this.listView_1.Columns.Add("顺序", 50, HorizontalAlignment.Right);
            this.listView_1.Columns.Add("抽签主题", 200, HorizontalAlignment.Right);

            this.listView_1.View = View.Details;
            this.listView_1.GridLines = true;

            // The adapter would open the connection itself. The explicit Open keeps it open for
            // the whole fill, and the catch closes it on failure.
            SqlConnection conn = new SqlConnection(temp_String_conn);
            SqlDataAdapter da = new SqlDataAdapter(temp_string_sql, conn);
            try
            {
                conn.Open();
                DataSet ds = new DataSet();
                da.Fill(ds);

                // Only indexes 0 to 4 are filled, one per column. The same array is refilled for
                // each row.
                string[] itemTexts = new string[9];
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    itemTexts[0] = "";
                    itemTexts[1] = row["choujiang_people_name"].ToString();
                    itemTexts[2] = row["choujiang_people_contact1"].ToString();
                    // Two more lookups per person, both by plan code: one for the round code shown
                    // under "顺序" and one for the plan name. An import of n people therefore runs
                    // 2n extra queries.
                    itemTexts[3] = tc.get_something_by_sql_from_db(DATASOURCE_STR, "select * from choujiang_round" + CustomerID + " where choujiang_round_planCode='" + row["choujiang_people_planCode"].ToString().Replace("'", "''") + "';", "choujiang_round_code");
                    itemTexts[4] = tc.get_something_by_sql_from_db(DATASOURCE_STR, "select * from choujiang_round" + CustomerID + " where choujiang_round_planCode='" + row["choujiang_people_planCode"].ToString().Replace("'", "''") + "';", "choujiang_round_planName");
                    ListViewItem item = new ListViewItem(itemTexts, 0);
                    this.listView_1.Items.Add(item);
                }
                conn.Close();
                // Row numbers are written only after all rows are added, so column 0 reads 1, 2, 3
                // and so on in display order.
                int totalCount = 0;
                int abnormalCount = 0;
                for (int i = 0; i < this.listView_1.Items.Count; i++)
                {
                    this.listView_1.Items[i].SubItems[0].Text = (i + 1).ToString();
                    totalCount++;
                    // A round-code cell of "-1" or "0" marks the row as abnormal, shown in yellow
                    // and bold. For example, 50 rows with 3 such cells report 50 in total and 3
                    // abnormal.
                    if (this.listView_1.Items[i].SubItems[3].Text.Trim() == "-1" || this.listView_1.Items[i].SubItems[3].Text.Trim() == "0")
                    {
                        this.listView_1.Items[i].ForeColor = Color.Black;
                        this.listView_1.Items[i].BackColor = Color.Yellow;
                        this.listView_1.Items[i].Font = new Font("宋体", groupBox2.Font.Size, FontStyle.Bold);
                        abnormalCount++;
                    }
                }
                // The status line is updated only on success; the catch writes its own message
                // instead.
                toolStripTextBox2.Text = "参与者查询：当前总共有" + totalCount.ToString() + "条数据，其中有" + abnormalCount.ToString() + "条异常！";
            }
            catch (Exception ex)
            {
                conn.Close();
                toolStripTextBox2.Text = "参与者查询：查询出现异常";
                tc.write_normemex_class_action_info("updateListView_iHouse", ex.ToString());
            }
        }

        /// <summary>
        /// 将抽签轮信息放到listView控件里面
        /// </summary>
        /// <param name="temp_String_conn"></param>
        /// <param name="temp_string_sql"></param>
        public void get_listView_round_info(string temp_String_conn, string temp_string_sql)
        {

            // Rebuilds listView_1 with four columns, replacing whatever the participant listing
            // showed.
            this.listView_1.Clear();
            this.listView_1.Columns.Add("行号", 50, HorizontalAlignment.Center);
            this.listView_1.Columns.Add("顺序", 50, HorizontalAlignment.Right);
            this.listView_1.Columns.Add("抽签主题", 200, HorizontalAlignment.Right);
            this.listView_1.Columns.Add("数量", 50, HorizontalAlignment.Right);

            this.listView_1.View = View.Details;
            this.listView_1.GridLines = true;

            SqlConnection conn = new SqlConnection(temp_String_conn);
            SqlDataAdapter da = new SqlDataAdapter(temp_string_sql, conn);
            try
            {
                conn.Open();
                DataSet ds = new DataSet();
                da.Fill(ds);

                string[] itemTexts = new string[9];
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    itemTexts[0] = "";
                    itemTexts[1] = row["choujiang_round_code"].ToString();
                    itemTexts[2] = row["choujiang_round_planName"].ToString();
                    // Counts the people in each round's plan. A count of "0", a round nobody
                    // belongs to, is highlighted as abnormal by the loop below.
                    itemTexts[3] = tc.get_something_by_sql_from_db(DATASOURCE_STR, "select count(*) as count from choujiang_people" + CustomerID + " where choujiang_people_planCode='" + row["choujiang_round_planCode"].ToString().Replace("'", "''") + "'", "count");
                    ListViewItem item = new ListViewItem(itemTexts, 0);
                    this.listView_1.Items.Add(item);
                }
                conn.Close();
                int totalCount = 0;
                int abnormalCount = 0;
                for (int i = 0; i < this.listView_1.Items.Count; i++)
                {
                    this.listView_1.Items[i].SubItems[0].Text = (i + 1).ToString();
                    totalCount++;
                    // Column 3 here is the people count, so "0" or "-1" flags the row.
                    if (this.listView_1.Items[i].SubItems[3].Text.Trim() == "-1" || this.listView_1.Items[i].SubItems[3].Text.Trim() == "0")
                    {
                        this.listView_1.Items[i].ForeColor = Color.Black;
                        this.listView_1.Items[i].BackColor = Color.Yellow;
                        this.listView_1.Items[i].Font = new Font("宋体", groupBox2.Font.Size, FontStyle.Bold);
                        abnormalCount++;
                    }
                }
                toolStripTextBox2.Text = "抽签轮查询：当前总共有" + totalCount.ToString() + "条数据，其中有" + abnormalCount.ToString() + "条异常！";
            }
            catch (Exception ex)
            {
                conn.Close();
                toolStripTextBox2.Text = "抽签轮查询：查询出现异常";
                tc.write_normemex_class_action_info("updateListView_iHouse_info", ex.ToString());
            }
        }

        /// <summary>
        /// Escape closes the form from any control, which works because KeyPreview is set in the
        /// constructor.
        /// </summary>
        private void SpecialForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// 获取Excel指定工作表里面的源数据，并将值绑定到相应的DataGridView控件上
        /// </summary>
        /// <param name="Path"></param>
        private void GetDataFromExcelWithAppointSheetName(string Path)
        {
            // The Jet 4.0 provider with "Excel 8.0" reads .xls workbooks. By Jet's default, the
            // first row becomes column names, and set_gods_info looks columns up by those names.
            string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + Path + ";" + "Extended Properties=Excel 8.0;";

            OleDbConnection myConn = new OleDbConnection(strConn);
            myConn.Open();
            //得到元数据信息表
            DataTable sheetNames = myConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "Table" });
            // If the workbook yields no tables, sheetName[0] below throws; the open handler
            // catches the error and shows it.
            string[] sheetName = new string[sheetNames.Rows.Count];
            for (int i = 0; i < sheetNames.Rows.Count; i++)
            {
                sheetName[i] = sheetNames.Rows[i]["TABLE_NAME"].ToString();
            }
            myConn.Close();

            // Only the first name the schema query returns is read; any other sheet is ignored.
            OleDbDataAdapter myAdapter = new OleDbDataAdapter("select * from [" + sheetName[0] + "]", strConn);
            // A fresh table replaces dt, so the execute handler always works on the most recently
            // opened workbook.
            this.dt = new DataTable();
            myAdapter.Fill(dt);
            this.dataGridView2.DataSource = dt;
        }


        /// <summary>
        /// “打开”菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 打开AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any file can be picked; reading errors surface through the catch below.
            OpenFileDialog od = new OpenFileDialog();
            if (defaultfilePath != "")
            {
                od.InitialDirectory = defaultfilePath;
            }
            if (od.ShowDialog() == DialogResult.OK)
            {
                string fileName = od.FileName;
                try
                {
                    GetDataFromExcelWithAppointSheetName(fileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("读取Excel失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Column sizing runs after binding, because the columns only exist once dt is the
                // data source.
                for (int i = 0; i < this.dataGridView2.ColumnCount; i++)
                {
                    this.dataGridView2.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
                // Reached only on success, so a failed open keeps the previous folder for the next
                // dialog.
                defaultfilePath = Path.GetDirectoryName(fileName);
            }
        }

        /// <summary>
        /// 执行
        /// 导入方案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 执行BToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The notice is shown on every run, before any check that data was loaded.
            MessageBox.Show("标准Excel列顺序：【学生姓名】-【学生身份证号码】-【抽签主题】！前两部分能确定人员唯一，后一部分能确定主题唯一。执行只对未发生的业务有效，对已发生的业务无效！如果信息重合，二次执行会覆盖。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            conn = new SqlConnection(DATASOURCE_STR);
            conn.Open();

            if (dataGridView2.Rows.Count > 0)
            {
                try
                {
                    // The key is stored as a file named "bin" inside the logs folder beside the
                    // executable.
                    string filePath = Path.Combine(Application.StartupPath, "logs", "bin");
                    // An existing key file is reused, so data encrypted in earlier runs keeps its
                    // key. Otherwise 16 random ASCII characters are Base64-encoded, which gives 16
                    // bytes and 24 Base64 characters, the length Encrypt requires.
                    string base64Key = File.Exists(filePath) ? File.ReadAllText(filePath, Encoding.UTF8) : Convert.ToBase64String(Encoding.UTF8.GetBytes(GenerateRandomKey()));
                    defaultKey = base64Key;
                    string directoryPath = Path.GetDirectoryName(filePath);
                    if (!Directory.Exists(directoryPath))
                    {
                        Directory.CreateDirectory(directoryPath);
                    }
                    // The key is written back even when it was just read, after the folder is
                    // created if needed.
                    File.WriteAllText(filePath, defaultKey, Encoding.UTF8);

                    DataRow dr = null;
                    int successCount = 0;
                    // Walks dt rather than the grid, so rows match what the open handler loaded.
                    int totalRows = dt.Rows.Count;
                    List<int> failedRows = new List<int>();

                    for (int i = 0; i < totalRows; i++)
                    {
                        dr = dt.Rows[i];
                        // These Excel header names must match exactly. A missing column makes
                        // dr[...] throw inside set_gods_info, and that row counts as failed.
                        if (set_gods_info(dr, "学生姓名", "学生身份证号码", "抽签主题"))
                        {
                            successCount++;
                        }
                        else
                        {
                            // Failed rows are recorded 1-based: dt index 0 is reported as row 1.
                            failedRows.Add(i + 1);
                        }
                    }
                    conn.Close();

                    // Subtracts one for the editable new row that a DataGridView shows by default
                    // when users may add rows.
                    int rowCount = dataGridView2.RowCount - 1;
                    string resultMessage = $"成功处理: {successCount}/{rowCount} 条数据";
                    toolStripTextBox1.Text = resultMessage;

                    // Full success needs every counted row to succeed and at least one success;
                    // zero successes always ends in the error message.
                    if (successCount == rowCount && successCount > 0)
                    {
                        MessageBox.Show("执行成功！" + resultMessage, "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (successCount > 0)
                    {
                        // Lists at most the first ten failed rows. With 12 failures it shows ten
                        // numbers followed by "...".
                        string failedInfo = failedRows.Count > 0 ? "，失败行号: " + string.Join(",", failedRows.Take(10)) + (failedRows.Count > 10 ? "..." : "") : "";
                        MessageBox.Show("部分执行成功！" + resultMessage + failedInfo, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("执行失败！所有数据处理均未成功，请检查数据格式或Excel文件结构。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception er)
                {
                    conn.Close();
                    toolStripTextBox1.Text = "执行过程中发生异常！";
                    MessageBox.Show("系统异常：" + er.Message + "\n请检查文件路径和权限设置。", "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                conn.Close();
                toolStripTextBox1.Text = "当前没有可处理的数据！";
                MessageBox.Show("数据表格为空，请先导入数据。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns 16 characters drawn from a 74-character alphabet (26 upper, 26 lower, 10 digits,
        /// 12 symbols), all ASCII, so the UTF-8 form is exactly 16 bytes.
        /// </summary>
        private string GenerateRandomKey()
        {
            StringBuilder key = new StringBuilder(16);
            string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789!@#$%^&*()_+";

            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[4];
                for (int i = 0; i < 16; i++)
                {
                    random.GetBytes(buffer);
                    // Each character uses four random bytes read as an unsigned integer modulo 74.
                    // For example, the value 100 gives 100 % 74 = 26, which selects 'a'.
                    key.Append(chars[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)chars.Length)]);
                }
            }

            return key.ToString();
        }

        /// <summary>
        /// SM4 in ECB mode with PKCS7 padding; the output is Base64 and each key is rebuilt from
        /// its Base64 text on every call.
        /// </summary>
        private string Encrypt(string plaintext, string base64Key)
        {

            byte[] keyBytes = Convert.FromBase64String(base64Key);

            // SM4 uses a 128-bit key. Key text that is not Base64 throws FormatException, and text
            // that decodes to another length throws ArgumentException; set_gods_info turns both
            // into a failed row.
            if (keyBytes.Length != 16)
            {
                throw new ArgumentException("Invalid key length. SM4 requires a 16-byte key.");
            }

            KeyParameter key = new KeyParameter(keyBytes);

            IBufferedCipher cipher = CipherUtilities.GetCipher("SM4/ECB/PKCS7Padding");

            cipher.Init(true, key); 

            // Padding rounds up to whole 16-byte blocks. A two-character Chinese name is 6 UTF-8
            // bytes, which becomes 16 bytes and then 24 Base64 characters.
            return Convert.ToBase64String(cipher.DoFinal(Encoding.UTF8.GetBytes(plaintext)));
        }

        /// <summary>
        /// Reverses Encrypt with the same key text. Wrong keys or damaged input throw, and
        /// SafeDecrypt turns that into null.
        /// </summary>
        private string Decrypt(string ciphertextBase64, string base64Key)
        {

            byte[] keyBytes = Convert.FromBase64String(base64Key);

            if (keyBytes.Length != 16)
            {
                throw new ArgumentException("Invalid key length. SM4 requires a 16-byte key.");
            }

            KeyParameter key = new KeyParameter(keyBytes);

            IBufferedCipher cipher = CipherUtilities.GetCipher("SM4/ECB/PKCS7Padding");

            cipher.Init(false, key); 

            // The ciphertext must be the Base64 text that Encrypt produced; other input throws
            // FormatException before decryption.
            byte[] ciphertextBytes = Convert.FromBase64String(ciphertextBase64);
            byte[] decryptedBytes = cipher.DoFinal(ciphertextBytes);

            return Encoding.UTF8.GetString(decryptedBytes);
        }

        /// <summary>
        /// Returns null for every failure. Padding errors return silently, while any other error is
        /// first written to the console.
        /// </summary>
        public string SafeDecrypt(string ciphertextBase64, string base64Key)
        {
            try
            {
                return Decrypt(ciphertextBase64, base64Key);
            }
            catch (InvalidCipherTextException)
            {
                return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine("解密异常: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Imports one Excel row: it resolves the round for the title, moves matching people into
        /// that round, and stores an encrypted copy of the row. It returns true only when both SQL
        /// statements report success.
        /// </summary>
        private bool set_gods_info(DataRow dr, string xue_sheng_xing_ming, string xue_sheng_shen_feng_zheng, string chouQian_title)
        {

            try
            {
                var temp_xue_sheng_xing_ming = dr[xue_sheng_xing_ming].ToString();
                var temp_xue_sheng_shen_feng_zheng = dr[xue_sheng_shen_feng_zheng].ToString();
                var temp_chouQian_title = dr[chouQian_title].ToString();

                temp_xue_sheng_xing_ming = temp_xue_sheng_xing_ming.Trim();
                temp_xue_sheng_shen_feng_zheng = temp_xue_sheng_shen_feng_zheng.Trim();
                temp_chouQian_title = temp_chouQian_title.Trim();

                // The round lookup runs only when the title changes, so a sorted sheet with long
                // runs of one title needs one query per run. Only rounds with
                // ChouJiang_round_invalid=1 match.
                if (last_title != temp_chouQian_title && temp_chouQian_title != "")
                {
                    round_code = tc.get_something_by_sql_from_db(DATASOURCE_STR, "select * from choujiang_round" + CustomerID + " where ChouJiang_round_invalid=1 and choujiang_round_planName='" + temp_chouQian_title.Replace("'", "''") + "';", "choujiang_round_planCode");
                    last_title = temp_chouQian_title;
                }
                // An empty title clears round_code, which makes the row fail the check below.
                if (temp_chouQian_title == "")
                {
                    round_code = "";
                }
                // A "-1" or empty round code, or a blank name or ID, rejects the row without
                // touching the database.
                if (round_code != "-1" && round_code != "" && temp_xue_sheng_xing_ming != "" && temp_xue_sheng_shen_feng_zheng != "")
                {
                    // Name, ID and round code are encrypted with the key that the execute handler
                    // loaded into defaultKey.
                    string encryptedName = Encrypt(temp_xue_sheng_xing_ming, defaultKey);
                    string encryptedIdCard = Encrypt(temp_xue_sheng_shen_feng_zheng, defaultKey);
                    string encryptedRoundCode = Encrypt(round_code, defaultKey);
                    // Values are positional, so their order must match the column order of the
                    // values table. The two literal 1s fill the middle two columns.
                    string insertSql = "insert into choujiang_values" + CustomerID + " values('" + encryptedName + "','" + encryptedIdCard + "',1,1,'" + encryptedRoundCode + "');";

                    // Only people with invalid=1, the fixed markPlanState value and an exact name
                    // and ID match are moved to the new plan code. Quotes are doubled so the
                    // values stay inside SQL string literals.
                    string updateSql = "update choujiang_people" + CustomerID + " set choujiang_people_planCode='" + round_code.Replace("'", "''") + "' where choujiang_people_invalid=1  and choujiang_people_markPlanState='谢谢参与'  and choujiang_people_name='" + temp_xue_sheng_xing_ming.Replace("'", "''") + "' and choujiang_people_contact1='" + temp_xue_sheng_shen_feng_zheng.Replace("'", "''") + "'";
                    bool result1 = tc.exe_sql_bool(DATASOURCE_STR, updateSql);
                    bool result2 = tc.exe_sql_bool(DATASOURCE_STR, insertSql);

                    // The update runs before the insert, and both must report true. If the update
                    // fails, the insert still runs, but the row is reported as failed.
                    if (result1 && result2)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 保存设置信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Stores "1" or "0" in the same ini key that the constructor reads at startup.
            if (radioButton1.Checked == true)
            {
                tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "nd", "1", Application.StartupPath + "\\settings\\settings.ini");
            }
            else
            {
                tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "nd", "0", Application.StartupPath + "\\settings\\settings.ini");
            }
            // The picker texts use the custom format set in the constructor. The ini value is
            // already saved even if this update fails.
            string sql = "update choujiang_time" + CustomerID + " set choujiang_time_otherS='" + dateTimePicker1.Text + "',choujiang_time_otherE='" + dateTimePicker2.Text + "' where choujiang_time_key=100001;";
            if (tc.exe_sql_bool(DATASOURCE_STR, sql))
            {
                MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("部分数据保存失败（DB）！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 获取备用时间
        /// </summary>
        private void getOtherTime()
        {
            // Uses its own connection rather than the conn field, and closes it on both paths.
            SqlConnection conn = new SqlConnection(DATASOURCE_STR);
            SqlDataAdapter da = new SqlDataAdapter(" select * from choujiang_time" + CustomerID + " where choujiang_time_key=100001;", conn);
            try
            {
                conn.Open();
                DataSet ds = new DataSet();
                da.Fill(ds);
                // Only the row with key 100001 is requested. With no row, the pickers keep their
                // default dates.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    this.dateTimePicker1.Text = dr["choujiang_time_otherS"].ToString();
                    this.dateTimePicker2.Text = dr["choujiang_time_otherE"].ToString();
                }
                conn.Close();
            }
            catch (Exception e)
            {
                conn.Close();
                tc.write_normemex_class_action_info("getOtherTime:", e.ToString());
            }

        }

        /// <summary>
        /// Asks which data set to reset, as chosen by radioButton3 or its partner, and calls
        /// reset_gods_info only after a Yes.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {

            MessageBox.Show("初始化需要分别选择计划或即兴进行初始化！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

            var temp_string = "";
            // Only the label for the prompt is chosen here; reset_gods_info reads the radio button
            // again on its own.
            if (this.radioButton3.Checked)
            {
                temp_string = "计划";
            }
            else
            {
                temp_string = "即兴";
            }

            // A No answer changes nothing and only reports the cancellation.
            if (MessageBox.Show($"即将初始化{temp_string}相关数据，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // 执行初始化操作
                if (reset_gods_info())
                {
                    MessageBox.Show("初始化成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("初始化过程中发生异常，请检查数据！！！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show("操作已取消！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
        }

        /// <summary>
        /// radioButton3 resets the planCode columns of both tables; otherwise the tempCode columns
        /// are reset.
        /// </summary>
        private bool reset_gods_info()
        {
            var result1 = 0;
            var result2 = 0;

            if (radioButton3.Checked)
            {
                result1 = UpdateRecords_choujiang_people("choujiang_people_planCode");
                result2 = UpdateRecords_choujiang_round("choujiang_round_planCode");
            }
            else
            {
                result1 = UpdateRecords_choujiang_people("choujiang_people_tempCode");
                result2 = UpdateRecords_choujiang_round("choujiang_round_tempCode");
            }

            // Success needs at least one updated row in each table, so an empty people or round
            // table is reported as a failure.
            if (result1 > 0 && result2 > 0)
            {
                return true;    
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gives every people row a new code in the given column and returns the number of rows
        /// updated, or 0 on any error. _code is inserted into the SQL as a column name, so it must
        /// be one of the names reset_gods_info passes.
        /// </summary>
        private int UpdateRecords_choujiang_people(string _code)
        {
            try
            {
                using (SqlConnection rcConn = new SqlConnection(DATASOURCE_STR))
                {
                    rcConn.Open();

                    // 获取所有需要更新的记录ID
                    string selectQuery = "SELECT choujiang_people_key FROM choujiang_people" + CustomerID + " ORDER BY choujiang_people_name";
                    // Every key is read first, in name order, before any update runs. GetInt32
                    // requires the key column to be an int.
                    List<int> recordIDs = new List<int>();

                    using (SqlCommand selectCmd = new SqlCommand(selectQuery, rcConn))
                    {
                        using (SqlDataReader reader = selectCmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                recordIDs.Add(reader.GetInt32(0));
                            }
                        }
                    }

                    // 批量更新，每批500条记录
                    int batchSize = 500;
                    int totalUpdated = 0;

                    // Batches hold 500 rows. For 1203 keys the loop runs at i = 0, 500 and 1000,
                    // with batch sizes 500, 500 and 1000 → min(1500, 1203) − 1000 = 203.
                    for (int i = 0; i < recordIDs.Count; i += batchSize)
                    {
                        string updateQuery = "";
                        int batchCount = Math.Min(i + batchSize, recordIDs.Count) - i;

                        // 生成每批的UPDATE语句
                        for (int j = i; j < i + batchCount; j++)
                        {
                            // The code comes from GetUniqueIdentifier25 with the overall position
                            // j, not the row key, so in name order the first person gets index 0.
                            string shortGuid = tc.GetUniqueIdentifier25(j);
                            int recordID = recordIDs[j];

                            updateQuery += $@"
                    UPDATE choujiang_people{CustomerID} 
                    SET {_code} = '{shortGuid.Replace("'", "''")}'
                    WHERE choujiang_people_key = {recordID}";

                            // Semicolons go only between statements, never after the last one,
                            // before COMMIT is appended.
                            if (j < i + batchCount - 1)
                            {
                                updateQuery += ";";
                            }
                        }

                        // 执行批量更新
                        using (SqlCommand updateCmd = new SqlCommand("BEGIN TRANSACTION; " + updateQuery + " COMMIT TRANSACTION;", rcConn))
                        {
                            // Each batch is its own transaction, and ExecuteNonQuery sums the rows
                            // affected by all of its statements. A later failure does not undo
                            // batches that were already committed.
                            totalUpdated += updateCmd.ExecuteNonQuery();
                        }
                    }

                    return totalUpdated;
                }
            }
            catch
            {
                // Any error, including a failed open, returns 0, so the caller reports failure.
                return 0;
            }
        }

        /// <summary>
        /// Same batch scheme as the people version, but keys are read in the table's natural order,
        /// so the index-to-code pairing follows that order.
        /// </summary>
        private int UpdateRecords_choujiang_round(string _code)
        {
            try
            {
                using (SqlConnection rcConn = new SqlConnection(DATASOURCE_STR))
                {
                    rcConn.Open();

                    // 获取所有需要更新的记录ID
                    string selectQuery = "SELECT choujiang_round_key FROM choujiang_round" + CustomerID;
                    List<int> recordIDs = new List<int>();

                    using (SqlCommand selectCmd = new SqlCommand(selectQuery, rcConn))
                    {
                        using (SqlDataReader reader = selectCmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                recordIDs.Add(reader.GetInt32(0));
                            }
                        }
                    }

                    // 批量更新，每批500条记录
                    int batchSize = 500;
                    int totalUpdated = 0;

                    // The batch size is 500, the same arithmetic as the people version.
                    for (int i = 0; i < recordIDs.Count; i += batchSize)
                    {
                        string updateQuery = "";
                        int batchCount = Math.Min(i + batchSize, recordIDs.Count) - i;

                        // 生成每批的UPDATE语句
                        for (int j = i; j < i + batchCount; j++)
                        {
                            string shortGuid = tc.GetUniqueIdentifier25(j);
                            int recordID = recordIDs[j];

                            updateQuery += $@"
                                        UPDATE choujiang_round{CustomerID} 
                                        SET {_code} = '{shortGuid.Replace("'", "''")}'
                                        WHERE choujiang_round_key = {recordID}";

                            if (j < i + batchCount - 1)
                            {
                                updateQuery += ";";
                            }
                        }

                        // 执行批量更新
                        using (SqlCommand updateCmd = new SqlCommand("BEGIN TRANSACTION; " + updateQuery + " COMMIT TRANSACTION;", rcConn))
                        {
                            totalUpdated += updateCmd.ExecuteNonQuery();
                        }
                    }

                    // Returns the summed rows-affected count from all batches.
                    return totalUpdated;
                }
            }
            catch
            {
                // Any error maps to 0, which reset_gods_info treats as failure.
                return 0;
            }
        }

        /// <summary>
        /// Disposes the component container when there is one, then lets the base form release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four group boxes: settings with radio buttons and time pickers, reset with its
        /// radio pair and button, listing with menuStrip2 and listView_1, and import with
        /// menuStrip1 and dataGridView2. Both exit menu items and button2 share one close handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecialForm));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listView_1 = new System.Windows.Forms.ListView();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.参与者查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.抽签论查询BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox2 = new System.Windows.Forms.ToolStripTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.打开AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.执行BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.groupBox2.SuspendLayout();
            this.menuStrip2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.listView_1);
            this.groupBox2.Controls.Add(this.menuStrip2);
            this.groupBox2.Location = new System.Drawing.Point(12, 89);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(624, 458);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "查询";
            // 
            // listView_1
            // 
            this.listView_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_1.FullRowSelect = true;
            this.listView_1.HideSelection = false;
            this.listView_1.Location = new System.Drawing.Point(3, 44);
            this.listView_1.Name = "listView_1";
            this.listView_1.Size = new System.Drawing.Size(618, 411);
            this.listView_1.TabIndex = 1;
            this.listView_1.UseCompatibleStateImageBehavior = false;
            this.listView_1.View = System.Windows.Forms.View.Details;
            // 
            // menuStrip2
            // 
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.参与者查询ToolStripMenuItem,
            this.抽签论查询BToolStripMenuItem,
            this.退出BToolStripMenuItem,
            this.toolStripMenuItem2,
            this.toolStripTextBox2});
            this.menuStrip2.Location = new System.Drawing.Point(3, 17);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(618, 27);
            this.menuStrip2.TabIndex = 0;
            this.menuStrip2.Text = "menuStrip2";
            // 
            // 参与者查询ToolStripMenuItem
            // 
            this.参与者查询ToolStripMenuItem.Name = "参与者查询ToolStripMenuItem";
            this.参与者查询ToolStripMenuItem.Size = new System.Drawing.Size(96, 23);
            this.参与者查询ToolStripMenuItem.Text = "参与者查询(&A)";
            this.参与者查询ToolStripMenuItem.Click += new System.EventHandler(this.参与者查询ToolStripMenuItem_Click);
            // 
            // 抽签论查询BToolStripMenuItem
            // 
            this.抽签论查询BToolStripMenuItem.Name = "抽签论查询BToolStripMenuItem";
            this.抽签论查询BToolStripMenuItem.Size = new System.Drawing.Size(96, 23);
            this.抽签论查询BToolStripMenuItem.Text = "抽签轮查询(&B)";
            this.抽签论查询BToolStripMenuItem.Click += new System.EventHandler(this.抽签论查询BToolStripMenuItem_Click);
            // 
            // 退出BToolStripMenuItem
            // 
            this.退出BToolStripMenuItem.Name = "退出BToolStripMenuItem";
            this.退出BToolStripMenuItem.Size = new System.Drawing.Size(60, 23);
            this.退出BToolStripMenuItem.Text = "退出(&C)";
            this.退出BToolStripMenuItem.Click += new System.EventHandler(this.退出CToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(23, 23);
            this.toolStripMenuItem2.Text = "|";
            // 
            // toolStripTextBox2
            // 
            this.toolStripTextBox2.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripTextBox2.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Italic);
            this.toolStripTextBox2.ForeColor = System.Drawing.Color.Blue;
            this.toolStripTextBox2.Name = "toolStripTextBox2";
            this.toolStripTextBox2.ReadOnly = true;
            this.toolStripTextBox2.Size = new System.Drawing.Size(320, 23);
            this.toolStripTextBox2.Text = "示例软件";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.dataGridView2);
            this.groupBox3.Controls.Add(this.menuStrip1);
            this.groupBox3.Location = new System.Drawing.Point(642, 89);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(561, 458);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "调整";
            // 
            // dataGridView2
            // 
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.Location = new System.Drawing.Point(3, 44);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.Size = new System.Drawing.Size(555, 411);
            this.dataGridView2.TabIndex = 7;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打开AToolStripMenuItem,
            this.执行BToolStripMenuItem,
            this.退出CToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripTextBox1});
            this.menuStrip1.Location = new System.Drawing.Point(3, 17);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(555, 27);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 打开AToolStripMenuItem
            // 
            this.打开AToolStripMenuItem.Name = "打开AToolStripMenuItem";
            this.打开AToolStripMenuItem.Size = new System.Drawing.Size(60, 23);
            this.打开AToolStripMenuItem.Text = "打开(&A)";
            this.打开AToolStripMenuItem.Click += new System.EventHandler(this.打开AToolStripMenuItem_Click);
            // 
            // 执行BToolStripMenuItem
            // 
            this.执行BToolStripMenuItem.Name = "执行BToolStripMenuItem";
            this.执行BToolStripMenuItem.Size = new System.Drawing.Size(60, 23);
            this.执行BToolStripMenuItem.Text = "执行(&B)";
            this.执行BToolStripMenuItem.Click += new System.EventHandler(this.执行BToolStripMenuItem_Click);
            // 
            // 退出CToolStripMenuItem
            // 
            this.退出CToolStripMenuItem.Name = "退出CToolStripMenuItem";
            this.退出CToolStripMenuItem.Size = new System.Drawing.Size(59, 23);
            this.退出CToolStripMenuItem.Text = "退出(&E)";
            this.退出CToolStripMenuItem.Click += new System.EventHandler(this.退出CToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(23, 23);
            this.toolStripMenuItem1.Text = "|";
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripTextBox1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Italic);
            this.toolStripTextBox1.ForeColor = System.Drawing.Color.Blue;
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.ReadOnly = true;
            this.toolStripTextBox1.Size = new System.Drawing.Size(230, 23);
            this.toolStripTextBox1.Text = "示例软件";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.dateTimePicker2);
            this.groupBox1.Controls.Add(this.dateTimePicker1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Location = new System.Drawing.Point(15, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(621, 71);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "特殊设置";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(436, 27);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "退出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.退出CToolStripMenuItem_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(355, 27);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "保存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(176, 43);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(145, 21);
            this.dateTimePicker2.TabIndex = 2;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(176, 16);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(145, 21);
            this.dateTimePicker1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(108, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "结束时间：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(107, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "开始时间：";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(40, 44);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(47, 16);
            this.radioButton2.TabIndex = 0;
            this.radioButton2.Text = "关闭";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(40, 20);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(47, 16);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "打开";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Checked = true;
            this.radioButton3.Location = new System.Drawing.Point(47, 30);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(71, 16);
            this.radioButton3.TabIndex = 4;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "计划抽奖";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.button3);
            this.groupBox4.Controls.Add(this.radioButton4);
            this.groupBox4.Controls.Add(this.radioButton3);
            this.groupBox4.Location = new System.Drawing.Point(642, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(558, 72);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "初始化";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(361, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(167, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "*初始化会清空所有的ND数据。";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(268, 27);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 5;
            this.button3.Text = "初始化";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(148, 30);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(71, 16);
            this.radioButton4.TabIndex = 4;
            this.radioButton4.Text = "即兴抽奖";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // SpecialForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1215, 559);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpecialForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "特殊设置";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpecialForm_KeyDown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Both listing methods draw into this view and rebuild its columns on every call.
        /// </summary>
        private System.Windows.Forms.ListView listView_1;
        private System.Windows.Forms.MenuStrip menuStrip2;
        private System.Windows.Forms.ToolStripMenuItem 参与者查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 抽签论查询BToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出BToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Bound to dt after a workbook is opened; the execute handler checks its row count before
        /// importing.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 打开AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 执行BToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.Label label3;
    }
}
