/*
 * Shows the lottery results full screen in two side-by-side grids, each holding one page of draw
 * results, so every screen shows two pages. The constructor chooses a connection string, either
 * taken from the settings JSON or decrypted by initi_db from per-machine files, and then reads the
 * page size, font size and line height from other.ini. It then renumbers the qualifying rows by
 * selection time with set_choujiang_people_no1 and loads the first two pages with
 * my_settings_initi. From then on, key presses drive paging: Up and Down step through pairs of
 * pages, Space reloads from the start, S opens the settings dialog and reapplies it, and Escape
 * closes the form. All queries share DATASOURCE_STR and the table name built from CustomerID, and
 * paging shares the counters index_lastNext_count, max_page_int and max_lastNext_count.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using System.Net.NetworkInformation;

using System.Data;
namespace ChouJiang
{
    public partial class showResultForm : Form
    {
        #region 变量
        /// <summary>
        /// Used only by initi_db, to test whether the per-machine settings folder exists.
        /// </summary>
        CALBEVIK_COMMON_CLASS ZCC = new CALBEVIK_COMMON_CLASS();
        /// <summary>
        /// Set to true by the constructor for database type "1", for "2", and for "3" unless
        /// SETTINGS_CAN_CONN_YUN is "1" or "2".
        /// </summary>
        bool openSQL;
        normemex_class tc = new normemex_class();
        string DATASOURCE_STR = "";//数据库连接字符串
        /// <summary>
        /// Filled by initi_db from SETTINGS004.JSON after a successful activation check, whatever
        /// database type is in use; the next field comes from SETTINGS005.JSON in the same way.
        /// </summary>
        string DATASOURCE_STR004 = "";//数据库连接字符串
        string DATASOURCE_STR005 = "";//数据库连接字符串
        /// <summary>
        /// Its starting text serves as a "never set" marker: the constructor exits the program if
        /// the value is still this text after initi_db.
        /// </summary>
        string ACTIVATION_CODE = "ACTIVATION_CODE";//激活码

        #endregion
        #region 业务类
        normemex_class_calbevik tc_calbevik = new normemex_class_calbevik();
        #endregion

        #region 共享数据
        DataTable dt = new DataTable();
        /// <summary>
        /// Appended to every table name, so all queries here go to the table
        /// "choujiang_people100888".
        /// </summary>
        string CustomerID = "100888";
        #endregion

        #region 摇号序列结果显示功能相关变量
        int text_maxLines_int;//一列显示文字多少行
       
        int text_size_int;//文字大小
        int text_lineHeight_int;//行高
        int max_page_int;//能显示多少页
       
        /// <summary>
        /// Index of the page pair on screen: pair n shows page 2n in the left grid and page 2n+1 in
        /// the right grid.
        /// </summary>
        int index_lastNext_count;//现在是第几个切屏动画
        
        /// <summary>
        /// Number of page pairs, i.e. max_page_int / 2 rounded up; 3 pages give 2 pairs.
        /// </summary>
        int max_lastNext_count;//能切换多少次动画

        #endregion
        /// <summary>
        /// Builds the form, picks the data source, loads display settings, styles and sizes both
        /// grids, renumbers the draw results and shows the first page pair; any failure in
        /// renumbering is rethrown, so the form is never created.
        /// </summary>
        public showResultForm()
        {
            InitializeComponent();
            this.TopMost = false;
            // Lets the form receive the arrow, Space, S and Escape keys itself, because both grids
            // are disabled further down and never take focus.
            this.KeyPreview = true;
            this.Text = this.Text + GlobalVariables.SharedVariable_softwareVER;
           
            CALBEVIK_JSON_SETTINGS zcjson001 = new CALBEVIK_JSON_SETTINGS();
            // The settings path comes from GlobalVariables; the loaded SETTINGS_WHICH_DATABASE
            // value chooses where DATASOURCE_STR comes from.
            CALBEVIK_JSON_SETTINGS json_zcjson_set = zcjson001.LOAD_SETTINGS_FROM_JSON(GlobalVariables.getSettingPath());
            // Type "1" uses the stored connection string as is and skips the activation check. For
            // any value other than "1", "2" or "3", DATASOURCE_STR stays empty, and the first
            // query in set_choujiang_people_no1 then fails and is rethrown.
            if (json_zcjson_set.SETTINGS_WHICH_DATABASE == "1")
            {
                //本地SQL数据库
                DATASOURCE_STR = json_zcjson_set.SETTINGS_DATABASE;
                this.openSQL = true;
            }
            else if (json_zcjson_set.SETTINGS_WHICH_DATABASE == "2" || json_zcjson_set.SETTINGS_WHICH_DATABASE == "3")
            {
                // For type "3", openSQL stays false when SETTINGS_CAN_CONN_YUN is "1" or "2";
                // initi_db still runs in every case of this branch.
                if (json_zcjson_set.SETTINGS_WHICH_DATABASE == "3")
                {
                    if (json_zcjson_set.SETTINGS_CAN_CONN_YUN == "1" || json_zcjson_set.SETTINGS_CAN_CONN_YUN == "2")
                    {
                    }
                    else
                    {
                        this.openSQL = true;
                    }
                }
                else
                {
                    this.openSQL = true;
                }
                //接下来的数据库仨参数（账号密码SQL地址）都是跟激活码相关联，所以得先获取激活码，然后再处理数据
                this.initi_db();


                // initi_db sets the "非常无法很" marker whenever activation fails; the field's starting
                // text would mean it never assigned a value at all.
                if (ACTIVATION_CODE == "非常无法很" || ACTIVATION_CODE == "ACTIVATION_CODE")
                {
                    System.Windows.Forms.MessageBox.Show("软件系统异常，请联系软件开发人员！", "温馨提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    // Ends the whole process with exit code 0 right after the message box is
                    // closed, so the form is never shown.
                    System.Environment.Exit(0);
                }

            }

            // Missing or non-numeric keys come through tc.get_int_by_str; a page size of 0 would
            // later make the division in my_settings_initi throw DivideByZeroException.
            normemex_ini500 otherIni = new normemex_ini500(Application.StartupPath + "\\settings\\other.ini");
            ////初始化参数
            this.text_maxLines_int = tc.get_int_by_str(otherIni.IniReadValue("showResult", "maxLines_int"));
          
            this.text_size_int = tc.get_int_by_str(otherIni.IniReadValue("showResult", "text_size"));
            this.text_lineHeight_int = tc.get_int_by_str(otherIni.IniReadValue("showResult", "line_height"));

            //DataGridView表头居中
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Must run after the three ini values are read, because the fonts and row template
            // height are taken from them.
            this.initi_dataGrid1();
            this.initi_dataGrid2();
            //不允许修改 
            dataGridView1.Enabled = false;
            // Disabling the grids stops editing and selection clicks; paging is done only through
            // the form's KeyDown handler.
            dataGridView2.Enabled = false;

            // Each grid is half the width of the primary screen, on which the maximised form opens.
            int widthDGV = Screen.PrimaryScreen.Bounds.Width / 2;

            this.dataGridView1.Width = widthDGV;
              this.dataGridView2.Width = widthDGV;

            // The first and third columns have fixed widths of 200 and 300 px; only the middle
            // column absorbs any change in the grid's width.
            this.dataGridView1.Columns[0].Width = 200;
            // The middle column takes what is left after 200 + 300 px. For example, a 3840 px
            // screen gives 1920 px per grid and 1420 px for the middle column. If half the
            // screen is under about 500 px, the width falls below the column minimum and
            // the setter throws.
            this.dataGridView1.Columns[1].Width = dataGridView1.Width - 500;
            // Together with the middle column, the three widths add up to exactly the grid width.
            this.dataGridView1.Columns[2].Width = 300;
            this.dataGridView1.Location = new Point(0, 0);


            this.dataGridView2.Columns[0].Width = 200;
            this.dataGridView2.Columns[1].Width = dataGridView2.Width - 500;
            this.dataGridView2.Columns[2].Width = 300;
            // The right grid starts where the left one ends, so the two grids fill the screen
            // width between them.
            this.dataGridView2.Location = new Point(dataGridView2.Width, 0);
            // Renumbering must come before my_settings_initi, because get_info_page sorts and
            // skips rows by the choujiang_people_no1 values written here.
            this.set_choujiang_people_no1();

            this.my_settings_initi();
        }
      
        /// <summary>
        /// 初始化数据库
        /// </summary>
        private void initi_db()
        {
            //----------------在线账户--------------
            string HARDDISK_SERIALNUMBER = MIVINO.MIVINO.GetLocalRegCode();
            // One MD5 hash of the software name plus the local registration code serves both as
            // the per-machine folder suffix and as the AES key and IV source.
            CALBEVIK_MD5 calbevikMD5 = new CALBEVIK_MD5();
            string calbevikLocalNumerical = calbevikMD5.ComputeMD5Hash(GlobalVariables.getSoftwareName() + HARDDISK_SERIALNUMBER);
            // Activation goes ahead if the per-machine folder under Program Files exists or a
            // cloud activation string is already set; otherwise the final else marks activation as
            // failed.
            if (ZCC.isDirExists("C:\\Program Files\\CALBEVIK" + calbevikLocalNumerical) || !string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_ACTIVATION))
            {
                CALBEVIK_JSON_ACTIVATION_CODE calbevikJson1 = new CALBEVIK_JSON_ACTIVATION_CODE();
                // This file is read even when the cloud activation string is used instead.
                CALBEVIK_JSON_ACTIVATION_CODE calbevikActivationCode = calbevikJson1.LOAD_ACTIVATION_CODE_FROM_JSON("C:\\Program Files\\CALBEVIK" + calbevikLocalNumerical + "\\SETTINGS001.JSON");

                // A cloud activation string, when present, takes priority over the one stored in
                // SETTINGS001.JSON.
                if (string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_ACTIVATION))
                {
                    ACTIVATION_CODE = calbevikActivationCode.ACTIVATION_CODE_STR;
                }
                else
                {
                    ACTIVATION_CODE = GlobalVariables.CALBEVIK_YUN_ACTIVATION;
                }
                // The IV is characters 16 to 31 of the key string, so the hash must be at least 32
                // characters long or Substring throws.
                CALBEVIK_AES calbevikAES = new CALBEVIK_AES(calbevikLocalNumerical, calbevikLocalNumerical.Substring(16, 16));
                ACTIVATION_CODE = calbevikAES.AESDecrypt(ACTIVATION_CODE);
                // Computed from the decrypted code before GET_MIVINO_INFO replaces it; this hash
                // becomes the AES key for the 003, 004 and 005 connection fields.
                string firstAPIPWD = calbevikMD5.ComputeMD5Hash(ACTIVATION_CODE + HARDDISK_SERIALNUMBER + GlobalVariables.getSoftwareName());
                ACTIVATION_CODE = MIVINO.MIVINO.GET_MIVINO_INFO(HARDDISK_SERIALNUMBER, ACTIVATION_CODE);
                // If the check result contains any of these three substrings, the marker is set
                // and the method returns before any connection string is built, so DATASOURCE_STR
                // keeps its previous value.
                if (ACTIVATION_CODE.Contains("非常") || ACTIVATION_CODE.Contains("无法") || ACTIVATION_CODE.Contains("很"))
                {
                    ACTIVATION_CODE = "非常无法很";
                    return;
                }

                // This branch uses GlobalVariables.SharedVariable_whichDatabase, not the JSON
                // setting the constructor tested, and type 1 builds nothing here.
                if (GlobalVariables.SharedVariable_whichDatabase == 1)
                {
                }
                else if (GlobalVariables.SharedVariable_whichDatabase == 2)
                {
                    CALBEVIK_JSON_DATABASE2 calbevikJson2 = new CALBEVIK_JSON_DATABASE2();
                    CALBEVIK_JSON_DATABASE2 calbevikDataBase2 = calbevikJson2.LOAD_DATABASE2_FROM_JSON("C:\\Program Files\\CALBEVIK" + calbevikLocalNumerical + "\\SETTINGS002.JSON");
                    string firstDataBaseStr = calbevikDataBase2.DATABASE;
                    // Type 2 uses a key hashed from the same three inputs in a different order, so
                    // it differs from the key used for the activation code.
                    string secondDataBasePWD = calbevikMD5.ComputeMD5Hash(calbevikLocalNumerical + GlobalVariables.getSoftwareName() + HARDDISK_SERIALNUMBER);
                    CALBEVIK_AES calbevikAES2 = new CALBEVIK_AES(secondDataBasePWD, secondDataBasePWD.Substring(16, 16));
                    DATASOURCE_STR = calbevikAES2.AESDecrypt(firstDataBaseStr);
                }
                else if (GlobalVariables.SharedVariable_whichDatabase == 3)
                {
                    // The stored SETTINGS003.JSON values are used if any one of the four cloud
                    // fields is blank; only when all four are set are the global values used.
                    if (string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_USER) || string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_PASSWORD) || string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_SERVER) || string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_DATABASE))
                    {
                        CALBEVIK_JSON_DATABASE calbevikJson3 = new CALBEVIK_JSON_DATABASE();
                        CALBEVIK_JSON_DATABASE calbevikDataBase3 = calbevikJson3.LOAD_DATABASE_FROM_JSON("C:\\Program Files\\CALBEVIK" + calbevikLocalNumerical + "\\SETTINGS003.JSON");
                        string calbevikSECRET_SERVER_str = calbevikDataBase3.DATABASE_SERVER;
                        string calbevikSECRET_USER_str = calbevikDataBase3.DATABASE_USER;
                        string calbevikSECRET_PWD_str = calbevikDataBase3.DATABASE_PWD;
                        string calbevikSECRET_DB_str = calbevikDataBase3.DATABASE_DB;
                        // Each of the four fields is first AES-decrypted with the key from
                        // firstAPIPWD and then passed, along with the registration code, through
                        // GET_CALBEVIK_DATABASECONN_INFO.
                        CALBEVIK_AES calbevikAESDATABASE1 = new CALBEVIK_AES(firstAPIPWD, firstAPIPWD.Substring(16, 16));
                        calbevikSECRET_SERVER_str = calbevikAESDATABASE1.AESDecrypt(calbevikSECRET_SERVER_str);
                        calbevikSECRET_USER_str = calbevikAESDATABASE1.AESDecrypt(calbevikSECRET_USER_str);
                        calbevikSECRET_PWD_str = calbevikAESDATABASE1.AESDecrypt(calbevikSECRET_PWD_str);
                        calbevikSECRET_DB_str = calbevikAESDATABASE1.AESDecrypt(calbevikSECRET_DB_str);

                        //处理远程连接的服务器地址,以key为数据进行处理
                        calbevikSECRET_SERVER_str = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(HARDDISK_SERIALNUMBER, calbevikSECRET_SERVER_str);
                        calbevikSECRET_USER_str = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(HARDDISK_SERIALNUMBER, calbevikSECRET_USER_str);
                        calbevikSECRET_PWD_str = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(HARDDISK_SERIALNUMBER, calbevikSECRET_PWD_str);
                        calbevikSECRET_DB_str = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(HARDDISK_SERIALNUMBER, calbevikSECRET_DB_str);

                        // Builds a SQL Server connection string from the four processed parts, for
                        // example "server = S; uid = U; pwd =P; database = D;".
                        DATASOURCE_STR = "server = " + calbevikSECRET_SERVER_str + "; uid = " + calbevikSECRET_USER_str + "; pwd =" + calbevikSECRET_PWD_str + "; database = " + calbevikSECRET_DB_str + ";";
                    }
                    else
                    {
                        // Same decrypt-then-process steps as the branch above, only with the cloud
                        // values from GlobalVariables as input.
                        string calbevikSECRET_SERVER_str = GlobalVariables.CALBEVIK_YUN_SERVER;
                        string calbevikSECRET_USER_str = GlobalVariables.CALBEVIK_YUN_USER;
                        string calbevikSECRET_PWD_str = GlobalVariables.CALBEVIK_YUN_PASSWORD;
                        string calbevikSECRET_DB_str = GlobalVariables.CALBEVIK_YUN_DATABASE;
                        CALBEVIK_AES calbevikAESDATABASE1 = new CALBEVIK_AES(firstAPIPWD, firstAPIPWD.Substring(16, 16));
                        calbevikSECRET_SERVER_str = calbevikAESDATABASE1.AESDecrypt(calbevikSECRET_SERVER_str);
                        calbevikSECRET_USER_str = calbevikAESDATABASE1.AESDecrypt(calbevikSECRET_USER_str);
                        calbevikSECRET_PWD_str = calbevikAESDATABASE1.AESDecrypt(calbevikSECRET_PWD_str);
                        calbevikSECRET_DB_str = calbevikAESDATABASE1.AESDecrypt(calbevikSECRET_DB_str);

                        //处理远程连接的服务器地址,以key为数据进行处理
                        calbevikSECRET_SERVER_str = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(HARDDISK_SERIALNUMBER, calbevikSECRET_SERVER_str);
                        calbevikSECRET_USER_str = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(HARDDISK_SERIALNUMBER, calbevikSECRET_USER_str);
                        calbevikSECRET_PWD_str = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(HARDDISK_SERIALNUMBER, calbevikSECRET_PWD_str);
                        calbevikSECRET_DB_str = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(HARDDISK_SERIALNUMBER, calbevikSECRET_DB_str);

                        DATASOURCE_STR = "server = " + calbevikSECRET_SERVER_str + "; uid = " + calbevikSECRET_USER_str + "; pwd =" + calbevikSECRET_PWD_str + "; database = " + calbevikSECRET_DB_str + ";";
                    }
                }

                // Runs for every database type once activation passes, using the same key as the
                // type 3 fields.
                CALBEVIK_JSON_DATABASE calbevikJson004 = new CALBEVIK_JSON_DATABASE();
                CALBEVIK_JSON_DATABASE calbevikDataBase004 = calbevikJson004.LOAD_DATABASE_FROM_JSON("C:\\Program Files\\CALBEVIK" + calbevikLocalNumerical + "\\SETTINGS004.JSON");
                string secretServer004 = calbevikDataBase004.DATABASE_SERVER;
                string secretUser004 = calbevikDataBase004.DATABASE_USER;
                string secretPwd004 = calbevikDataBase004.DATABASE_PWD;
                string secretDb004 = calbevikDataBase004.DATABASE_DB;
                CALBEVIK_AES calbevikAESDATABASE004 = new CALBEVIK_AES(firstAPIPWD, firstAPIPWD.Substring(16, 16));
                secretServer004 = calbevikAESDATABASE004.AESDecrypt(secretServer004);
                secretUser004 = calbevikAESDATABASE004.AESDecrypt(secretUser004);
                secretPwd004 = calbevikAESDATABASE004.AESDecrypt(secretPwd004);
                secretDb004 = calbevikAESDATABASE004.AESDecrypt(secretDb004);

                //处理远程连接的服务器地址,以key为数据进行处理
                secretServer004 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(HARDDISK_SERIALNUMBER, secretServer004);
                secretUser004 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(HARDDISK_SERIALNUMBER, secretUser004);
                secretPwd004 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(HARDDISK_SERIALNUMBER, secretPwd004);
                secretDb004 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(HARDDISK_SERIALNUMBER, secretDb004);

                // Stored separately from DATASOURCE_STR; no query in this form uses
                // DATASOURCE_STR004.
                DATASOURCE_STR004 = "server = " + secretServer004 + "; uid = " + secretUser004 + "; pwd =" + secretPwd004 + "; database = " + secretDb004 + ";";

                // Same steps as the 004 block, reading from SETTINGS005.JSON.
                CALBEVIK_JSON_DATABASE calbevikJson005 = new CALBEVIK_JSON_DATABASE();
                CALBEVIK_JSON_DATABASE calbevikDataBase005 = calbevikJson005.LOAD_DATABASE_FROM_JSON("C:\\Program Files\\CALBEVIK" + calbevikLocalNumerical + "\\SETTINGS005.JSON");
                string secretServer005 = calbevikDataBase005.DATABASE_SERVER;
                string secretUser005 = calbevikDataBase005.DATABASE_USER;
                string secretPwd005 = calbevikDataBase005.DATABASE_PWD;
                string secretDb005 = calbevikDataBase005.DATABASE_DB;
                CALBEVIK_AES calbevikAESDATABASE005 = new CALBEVIK_AES(firstAPIPWD, firstAPIPWD.Substring(16, 16));
                secretServer005 = calbevikAESDATABASE005.AESDecrypt(secretServer005);
                secretUser005 = calbevikAESDATABASE005.AESDecrypt(secretUser005);
                secretPwd005 = calbevikAESDATABASE005.AESDecrypt(secretPwd005);
                secretDb005 = calbevikAESDATABASE005.AESDecrypt(secretDb005);

                //处理远程连接的服务器地址,以key为数据进行处理
                secretServer005 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(HARDDISK_SERIALNUMBER, secretServer005);
                secretUser005 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(HARDDISK_SERIALNUMBER, secretUser005);
                secretPwd005 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(HARDDISK_SERIALNUMBER, secretPwd005);
                secretDb005 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(HARDDISK_SERIALNUMBER, secretDb005);

                DATASOURCE_STR005 = "server = " + secretServer005 + "; uid = " + secretUser005 + "; pwd =" + secretPwd005 + "; database = " + secretDb005 + ";";
            }
            else
            {
                // Sets the same failure marker as the check result above, so the constructor shows
                // its message and exits.
                ACTIVATION_CODE = "非常无法很";
            }

        }
        /// <summary>
        /// 每次设置值之后初始化参数
        /// </summary>
        private void my_settings_initi()
        {
            // Every reload starts again from the first page pair.
            this.index_lastNext_count = 0;

            // Recounts each time, so rows added since the last load extend the page range.
            int people_all_int = this.get_all_people_count();//一共有多少条记录
         
            // Rounds up: 25 rows with 10 lines per page give 25 / 10 = 2, then 25 % 10 = 5 > 0
            // adds one, for 3 pages.
            this.max_page_int = people_all_int / text_maxLines_int;//能显示最大的页数
            if (people_all_int% text_maxLines_int > 0)
            {
                ++max_page_int;
            }
            // Rounds up in the same way: 3 pages give 3 / 2 = 1 plus 1 = 2 pairs, so pair 1 shows
            // page 2 and an empty page 3.
            this.max_lastNext_count = (this.max_page_int / 2);//几个摇杆能切换多少次动画
            if (this.max_page_int % 2 > 0)
            {
                ++max_lastNext_count;
            }

            // Both grids are reloaded even if a query fails; get_info_page clears the grid first,
            // so a failed page shows as empty.
            this.get_info_page(dataGridView1, (this.index_lastNext_count * 2), text_maxLines_int);
            this.get_info_page(dataGridView2, (this.index_lastNext_count * 2 + 1), text_maxLines_int);
        }

        /// <summary>
        /// 加载窗体时，大小变化函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void showResult_SizeChanged(object sender, EventArgs e)
        {
            // The grid widths and the second grid's place follow the form here. Column widths keep
            // the values set in the constructor.
            int widthDGV = this.Width / 2;
            
            this.dataGridView1.Width = widthDGV;
            this.dataGridView2.Width = widthDGV;
            // Keeps the right grid starting at the middle of the form whenever its size changes.
            this.dataGridView2.Location = new Point(widthDGV, 0);
        }
        /// <summary>
        /// 初始化DataGrid1
        /// </summary>
        private void initi_dataGrid1()
        {
            // Same styling as initi_dataGrid2 (see its comments); it reads text_size_int and
            // text_lineHeight_int, so it runs again whenever those change.
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // A text size of 0 or less makes the Font constructor throw an ArgumentException.
            this.dataGridView1.RowsDefaultCellStyle.Font = new Font("宋体", text_size_int, FontStyle.Bold);
            // The template height applies only to rows added later, which is why my_settings_initi
            // reloads the rows after restyling.
            this.dataGridView1.RowTemplate.Height = text_lineHeight_int;
            this.dataGridView1.RowsDefaultCellStyle.ForeColor = Color.White;
            this.dataGridView1.RowsDefaultCellStyle.BackColor = Color.DarkRed;
            this.dataGridView1.DefaultCellStyle.SelectionBackColor = Color.DarkRed;
            this.dataGridView1.DefaultCellStyle.SelectionForeColor = Color.White;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
            this.dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.Yellow;
            this.dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", text_size_int, FontStyle.Bold);
        }
        /// <summary>
        /// 初始化DataGrid2
        /// </summary>
        private void initi_dataGrid2()
        {
            //隐藏前头的箭头
            this.dataGridView2.RowHeadersVisible = false;
            //不允许修改列宽
            this.dataGridView2.AllowUserToResizeColumns = false;
            //不允许修改行高
            this.dataGridView2.AllowUserToResizeRows = false;
            //点击单元格之后，以行选中
            this.dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            //datagridview内容居中
            this.dataGridView2.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //datagridview文字大小
            this.dataGridView2.RowsDefaultCellStyle.Font = new Font("宋体", text_size_int, FontStyle.Bold);
            //datagridview行高
            this.dataGridView2.RowTemplate.Height = text_lineHeight_int;
            // The selection colours match the row colours, so a selected row looks the same as any
            // other row.
            this.dataGridView2.RowsDefaultCellStyle.ForeColor = Color.White;
            this.dataGridView2.RowsDefaultCellStyle.BackColor = Color.DarkRed;
            this.dataGridView2.DefaultCellStyle.SelectionBackColor = Color.DarkRed;
            //取消单元格选中之后背景颜色
            this.dataGridView2.DefaultCellStyle.SelectionForeColor = Color.White;
            //自定义datagridview表头颜色
            this.dataGridView2.EnableHeadersVisualStyles = false;
            this.dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
            this.dataGridView2.ColumnHeadersDefaultCellStyle.BackColor = Color.Yellow;
            this.dataGridView2.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", text_size_int, FontStyle.Bold);
        }
       
       
        /// <summary>
        /// 分页获取抽签结果
        /// </summary>
        /// <param name="dgv">控件</param>
        /// <param name="no">第几页</param>
        /// <param name="count">几行</param>
        /// <returns></returns>
        private bool get_info_page(DataGridView dgv, int no,int count)
        {
            // Uses DATASOURCE_STR only; the connection is closed on both the success path and the
            // failure path.
            SqlConnection con = new SqlConnection(DATASOURCE_STR);
            // Pages by exclusion: it takes the first count qualifying rows by no1 whose no1 is not
            // among the first no*count. For example no = 2 and count = 10 skip rows 1 to 20 and
            // return rows 21 to 30. Both the outer and inner query use the same filter and order.
            SqlDataAdapter dataAdapter = new SqlDataAdapter("Select top " +count+" * From choujiang_people"+CustomerID+" where choujiang_people_no1 " +
                " not in ( select top " +no *count+ " " + 
                "choujiang_people_no1 from choujiang_people" + CustomerID + " where choujiang_people_markPlanState<>'谢谢参与' and choujiang_people_invalid=1 ORDER BY choujiang_people_no1 " +
                " ) " +
                " and choujiang_people_markPlanState<>'谢谢参与' and choujiang_people_invalid=1 ORDER BY choujiang_people_no1;", con);
            try
            {
                // The grid is cleared before the connection opens, so on any failure the grid is
                // left empty and false is returned.
                dgv.Rows.Clear();
                con.Open();
                DataSet ds = new DataSet();
                dataAdapter.Fill(ds);

                // Only the first result table is read; an empty page simply leaves the grid with
                // no rows.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // Only the first three slots are filled, matching the three grid columns:
                    // name, contact, order number.
                    string[] rowStr = new string[100];

                    rowStr[0] = row["choujiang_people_name"].ToString();
                    rowStr[1] = row["choujiang_people_contact1"].ToString();
                    // Left-pads to four digits, so 7 becomes "0007" and 12345 stays as it is.
                    rowStr[2] = row["choujiang_people_no1"].ToString().PadLeft(4, '0');

                    dgv.Rows.Add(rowStr);
                }
                con.Close();
                // Callers ignore the true/false result.
                return true;

            }
            catch
            {
                // Any error, whether connection, SQL or a missing column, comes here and is
                // reported only as false.
                con.Close();
                return false;
            }
        }

        /// <summary>
        /// 获取符号查询条件的总人数
        /// </summary>
        /// <returns></returns>
        private int get_all_people_count()
        {
            // Stays 0 when there is no row or on any error, so a failed count looks like an empty
            // table; with 0 rows, my_settings_initi works out 0 pages and 0 pairs.
            int out_int = 0;

            SqlConnection con = new SqlConnection(DATASOURCE_STR);
            
            try
            {
                con.Open();
                // Uses the same filter as get_info_page, so this count matches the rows that
                // paging can reach.
                SqlCommand cmd = new SqlCommand("Select count(*) as count from choujiang_people" + CustomerID + " where choujiang_people_markPlanState<>'谢谢参与' and choujiang_people_invalid=1;", con);
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // The count comes back through its string form and int.Parse; a parse error
                    // lands in the catch and returns 0.
                    out_int = int.Parse(dr["count"].ToString());
                }
                else
                {
                    out_int = 0;
                }
                dr.Close();
                con.Close();

                return out_int;
            }
            catch
            {
                // Errors are swallowed here, unlike in set_choujiang_people_no1, which rethrows.
                con.Close();
                return out_int;
            }
        }
        /// <summary>
        /// 按选中时间重新生成显示序号
        /// </summary>
        private void set_choujiang_people_no1()
        {
            SqlConnection con = new SqlConnection(DATASOURCE_STR);
            // Orders the qualifying rows by selection time; the adapter is given the connection
            // string and handles its own connection for Fill.
            SqlDataAdapter dataAdapter = new SqlDataAdapter("select choujiang_people_key from choujiang_people" + CustomerID + " where choujiang_people_markPlanState<>'谢谢参与' and choujiang_people_invalid=1 order by choujiang_people_selectedTime;", DATASOURCE_STR);
            try
            {
                con.Open();
                DataSet ds = new DataSet();
                dataAdapter.Fill(ds);
                // Numbering starts at 1: the row selected earliest gets no1 = 1, the next 2, and
                // so on.
                int count = 0;
                string sql_str = "";
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    count += 1;
                    // Doubling single quotes keeps a key such as "a'b" inside the quoted literal
                    // as 'a''b'.
                    string calbevikKey = row["choujiang_people_key"].ToString().Replace("'", "''");
                    // All updates are joined into one batch string, so n rows give n statements
                    // sent in a single call.
                    sql_str += "update choujiang_people" + CustomerID + " set choujiang_people_no1='" + count + "' where choujiang_people_key='" + calbevikKey + "';";
                }
                con.Close();
                // With no qualifying rows the batch string is empty. The bool result of
                // exe_sql_bool is not checked, so an update failure reported that way does not
                // reach the catch.
                tc.exe_sql_bool(DATASOURCE_STR, sql_str);

            }
            catch (Exception ex)
            {
                // This rethrows the message with the original exception inside. Because it runs
                // from the constructor, the form is not created.
                con.Close();
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Closes the form when this menu item is clicked.
        /// </summary>
        private void 退出CToolStripMenuItem_Click(object sender, EventArgs e)
        {
          
            this.Close();
        }
        /// <summary>
        /// 字符串转int
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private int get_int(string s)
        {
            // Returns 0 for any input int.Parse rejects: null, empty, non-numeric or outside the
            // int range.
            try
            {
                return int.Parse(s);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 获取DATAGRIDVIEW选中的行的某一列
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="no"></param>
        /// <returns></returns>
        private string read_dataGridViewSelectedCells_no(DataGridView dgv,int no)
        {
            try
            {
                // Indexes SelectedCells, not the columns of one row; an index past the end or a
                // null cell value lands in the catch and gives "".
                return dgv.SelectedCells[no].Value.ToString().Trim();
            }
            catch (Exception)
            {                
                return "";
            }
        }

       

        /// <summary>
        /// 字符串转int
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private int get_int_from_string(string str)
        {
            // Same behaviour as get_int: any parse failure gives 0.
            try
            {
                return int.Parse(str);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Key handler for the whole form (KeyPreview is on): Up and Down change the page pair, S
        /// applies new settings, Space reloads from the start.
        /// </summary>
        private void showResult_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape is tested in its own if, so the chain of else-if branches below is still
            // checked for the same key.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();

            }
            if (e.KeyCode == Keys.Up)
            {
                // Steps back one pair and wraps from the first pair to the last,
                // max_lastNext_count - 1.
                --this.index_lastNext_count;
                if (this.index_lastNext_count < 0)
                {
                    this.index_lastNext_count = this.max_lastNext_count - 1;
                }
                // Same bounds check as the Down branch: when the pair index passes the page count,
                // it goes back to pair 0 and the page totals are recounted.
                if ((this.index_lastNext_count * 2) >= this.max_page_int)
                {
                    this.index_lastNext_count = 0;

                    int people_all_int = this.get_all_people_count();//一共有多少条记录
                    this.max_page_int = people_all_int / text_maxLines_int;//能显示最大的页数
                    if (people_all_int % text_maxLines_int > 0)
                    {
                        ++max_page_int;
                    }
                    this.max_lastNext_count = (this.max_page_int / 2);//几个摇杆能切换多少次动画
                    if (this.max_page_int % 2 > 0)
                    {
                        ++max_lastNext_count;
                    }
                }

                this.get_info_page(dataGridView1, (this.index_lastNext_count * 2), text_maxLines_int);
                this.get_info_page(dataGridView2, (this.index_lastNext_count * 2 + 1), text_maxLines_int);
            }
            else if (e.KeyCode == Keys.Down)
            {
                // Steps forward one pair; with 3 pages, index 0 goes to 1 (2 < 3, shown), and 1
                // goes to 2 (4 >= 3), which wraps to 0.
                ++this.index_lastNext_count;

                if ((this.index_lastNext_count * 2) >= this.max_page_int)
                {
                    // Recounting on wrap-around lets newly drawn rows appear on the next cycle
                    // without a full reload.
                    this.index_lastNext_count = 0;

                    int people_all_int = this.get_all_people_count();//一共有多少条记录
                    this.max_page_int = people_all_int / text_maxLines_int;//能显示最大的页数
                    if (people_all_int % text_maxLines_int > 0)
                    {
                        ++max_page_int;
                    }
                    this.max_lastNext_count = (this.max_page_int / 2);//几个摇杆能切换多少次动画
                    if (this.max_page_int % 2 > 0)
                    {
                        ++max_lastNext_count;
                    }
                }

                // Left grid shows page 2n and right grid page 2n+1 for pair n.
                this.get_info_page(dataGridView1, (this.index_lastNext_count * 2), text_maxLines_int);
                this.get_info_page(dataGridView2, (this.index_lastNext_count * 2 + 1), text_maxLines_int);
            }
            else if (e.KeyCode == Keys.S)
            {
                // Modal, so the ini file is reread only after the settings dialog has closed.
                showResultSettingsForm srsf = new showResultSettingsForm();
                srsf.ShowDialog();

                

                // The page size, font size and line height are all reapplied: the grid styles are
                // rebuilt before my_settings_initi reloads the pages.
                normemex_ini500 otherIni = new normemex_ini500(Application.StartupPath + "\\settings\\other.ini");
                ////初始化参数
                this.text_maxLines_int = tc.get_int_by_str(otherIni.IniReadValue("showResult", "maxLines_int"));
                
                // Reread together with maxLines_int, so all three values reflect the saved dialog
                // settings.
                this.text_size_int = tc.get_int_by_str(otherIni.IniReadValue("showResult", "text_size"));
                this.text_lineHeight_int = tc.get_int_by_str(otherIni.IniReadValue("showResult", "line_height"));
                // Restyling must come before my_settings_initi, because the fonts and row template
                // height only reach rows added afterwards.
                this.initi_dataGrid1();
                this.initi_dataGrid2();

                this.my_settings_initi();
            }
            else if (e.KeyCode == Keys.Space)
            {
                // Resets to the first pair and recounts, without renumbering the rows.
                this.my_settings_initi();
            }
        }
    }
}
