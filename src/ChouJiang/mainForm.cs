using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Data.SqlClient;
using ChouJiang.Properties;
using System.Data;
using System.Linq;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using System.Runtime.InteropServices;

namespace ChouJiang
{
    public partial class mainForm : Form
    {
        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, short X, short Y, short cx, short cy, uint uFlags);
        const int SWP_HIDEWINDOW = 0x80;
        const int SWP_SHOWWINDOW = 0x40; 
        [DllImport("user32.dll")]
        public static extern int FindWindow(string lpClassName, string lpWindowName);
        const int AW_CENTER = 0x10;
        const int AW_HIDE = 0x10000;
        const int AW_SLIDE = 0x40000;

        CALBEVIK_COMMON_CLASS ZCC = new CALBEVIK_COMMON_CLASS();
        normemex_class tc = new normemex_class();

        string DATASOURCE_STR = "";
        string DATASOURCE_STR004 = "";
        string DATASOURCE_STR005 = "";
        string ACTIVATION_CODE = "ACTIVATION_CODE";
        bool openSQL;

        normemex_class_calbevik tc_calbevik = new normemex_class_calbevik();
        string uiTextBox_theme = "";
        string uiTextBox_bg_pic = "";
        string uiComboBox_playMusic = "";
        string uiComboBox_stopMusic = "";
        string uiComboBox_bg_music = "";
        string uiSwitch_bg_pic = "";
        string uiSwitch_neiding = "";
        string uiSwitch_bg_music = "";
        string uiSwitch_bg_music_PlayLooping = "";
        System.Media.SoundPlayer roll_music = new System.Media.SoundPlayer();
        System.Media.SoundPlayer stop_music = new System.Media.SoundPlayer();
        System.Media.SoundPlayer bg_music = new System.Media.SoundPlayer();
        Boolean bg_music_one_time = true;
        System.Drawing.FontConverter fc = new System.Drawing.FontConverter();
        List<string> listPICS = new List<string>();
        int PICS_INDEX = 0;
        //音乐
        List<string> list_music = new List<string>();
        int list_music_index = 0;


        string top_title = "顶部标题";
        string center_title = "中心标题";
        string comboBox_themeFont = "";
        string comboBox_themeColor = "";
        string comboBox_titleFont = "";
        string comboBox_titleColor = "";
        string comboBox_textFont = "";
        string comboBox_textColor = "";
        //处理ListViews
        //多变的显示
        ListView listView1;
        ListView listView2;
        ListView listView3;
        ListView listView4;
        ListView listView5;
        int MaxRoundSize;
        int NeedRound;
        int CurrentRound;
        int MaxPeopleSize;
        int MaxGODSSize;
        int field00_width;
        int field01_width;
        int field02_width;
        int field03_width;
        int listViewSpacing = 10;

        string CustomerID = "100888";
        string[] ChouJiangRoundKeyArr = new string[3000];
        string[] ChouJiangRoundPlanNameArr = new string[3000];
        string[] ChouJiangRoundPlanCodeArr = new string[3000];
        int[] ChouJiangRoundPlanNumberArr = new int[3000];
        int[] ChouJiangRoundNo1Arr = new int[3000];

        //时间
        string choujiang_time_saomaS = "";
        string choujiang_time_saomaE = "";
        string choujiang_time_shouji_yaohaoS = "";
        string choujiang_time_shouji_yaohaoE = "";
        string choujiang_time_otherS = "";
        string choujiang_time_otherE = "";
        string choujiang_time_aS = "";
        string choujiang_time_aE = "";
        string choujiang_time_bS = "";
        string choujiang_time_bE = "";
        string choujiang_time_cS = "";
        string choujiang_time_cE = "";

        string[] ChouJiangPeopleKeyArr = new string[30000];
        string[] ChouJiangPeopleLeftArr = new string[30000];
        string[] ChouJiangPeopleRightArr = new string[30000];
        string[] ChouJiangGODSKeyArr = new string[3000];
        string[] ChouJiangGODSLeftArr = new string[3000];
        string[] ChouJiangGODSRightArr = new string[3000];
        string field01 = "";
        string field02 = "";
        string field03 = "";
        int[] ListViewWidthArr = new int[4];

        string comboBox_seconds = "";
        string comboBox_addedWidth = "";

        string yao_hao_start_time = "";
        int[] my_index_arr = new int[30000];

        public mainForm()
        {
            InitializeComponent();
            TopMost = false;
            KeyPreview = true;
            this.Text = this.Text + GlobalVariables.SharedVariable_softwareVER;
            //读取setting.ini文件
            CALBEVIK_JSON_SETTINGS tjs = new CALBEVIK_JSON_SETTINGS();
            CALBEVIK_JSON_SETTINGS tjs_readback = tjs.LOAD_SETTINGS_FROM_JSON(GlobalVariables.getSettingPath());
            if (tjs_readback.SETTINGS_CAN_WRITE_LOG == "1")
            {
                GlobalVariables.SharedVariable_logCanWrite = true;
            }
            else
            {
                GlobalVariables.SharedVariable_logCanWrite = false;
            }
            //设置数据库读取方式
            if (tjs_readback.SETTINGS_WHICH_DATABASE == "1")
            {
                GlobalVariables.SharedVariable_whichDatabase = 1;
            }
            else if (tjs_readback.SETTINGS_WHICH_DATABASE == "2")
            {
                GlobalVariables.SharedVariable_whichDatabase = 2;
            }
            else if (tjs_readback.SETTINGS_WHICH_DATABASE == "3")
            {
                GlobalVariables.SharedVariable_whichDatabase = 3;
            }
            else
            {
                GlobalVariables.SharedVariable_whichDatabase = 0;
            }
            //SQL
            if (tjs_readback.SETTINGS_WHICH_DATABASE == "1")
            {
                GlobalVariables.SharedVariable_settingsDatabase = tjs_readback.SETTINGS_DATABASE;
                DATASOURCE_STR = tjs_readback.SETTINGS_DATABASE;
                openSQL = true;
            }
            else if (tjs_readback.SETTINGS_WHICH_DATABASE == "2" || tjs_readback.SETTINGS_WHICH_DATABASE == "3")
            {
                if (tjs_readback.SETTINGS_WHICH_DATABASE == "3")
                {
                    if (tjs_readback.SETTINGS_CAN_CONN_YUN == "1")
                    {
                        //1001.123(注册码):连云验证
                        string YanZhengResult = CALBEVIK.CALBEVIK_YUN.YUN_YAN_ZHENG("1001", "123");
                        if (YanZhengResult.Contains("是否正常"))
                        {
                            MessageBox.Show(YanZhengResult, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (YanZhengResult.Contains("存在实体"))
                        {
                            if (GlobalVariables.CALBEVIK_customer_shiYongShow == "True")
                            {
                                MessageBox.Show(GlobalVariables.CALBEVIK_customer_shiYongInfo, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            if (GlobalVariables.CALBEVIK_customer_shengMingShow == "True")
                            {
                                MessageBox.Show(GlobalVariables.CALBEVIK_customer_shengMingInfo, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            if (GlobalVariables.CALBEVIK_customer_otherShow == "True")
                            {
                                MessageBox.Show(GlobalVariables.CALBEVIK_customer_otherInfo, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            MessageBox.Show("连接云失败，请联系软件开发人员！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else if (tjs_readback.SETTINGS_CAN_CONN_YUN == "2")
                    {

                    }
                    else
                    {
                        openSQL = true;
                    }
                }
                else
                {
                    openSQL = true;
                }
                initi_db();
                if (ACTIVATION_CODE == "非常无法很" || ACTIVATION_CODE == "ACTIVATION_CODE")
                {
                    MessageBox.Show("软件系统异常，请联系软件开发人员！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Environment.Exit(0);
                }
            }
            //初始化配置文件信息
            my_settings_initi();
            //遍历图片
            listPICS = tc.get_filesList(System.Windows.Forms.Application.StartupPath + "\\images\\images\\", "*.jpg", "*.png", "*.jpeg");
            //音乐随机播放
            list_music = tc.get_filesList(System.Windows.Forms.Application.StartupPath + "\\wavs\\bg\\", "*.wav");

            //位置
            label_titleTopMiddle.Text = "";
            label_titleCenterMiddle.Text = center_title;
            int x = (this.ClientSize.Width - this.label_titleCenterMiddle.Width) / 2;
            int y = (this.ClientSize.Height - this.label_titleCenterMiddle.Height) / 2;
            this.label_titleCenterMiddle.Location = new Point(x, y);

            initi_Location();

            //透明效果
            initi_Transparent();
            label_YeMa.Text = "";
            initiTimeValues();

            string randomKey = GenerateRandomKey();
            string base64Key = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(randomKey));
            try
            {
                if (Convert.ToDateTime(this.choujiang_time_otherE) < DateTime.Now)
                {
                    string filePath = System.IO.Path.Combine(Application.StartupPath, "logs", "bin");
                    string directoryPath = System.IO.Path.GetDirectoryName(filePath);
                    if (!System.IO.Directory.Exists(directoryPath))
                    {
                        System.IO.Directory.CreateDirectory(directoryPath);
                    }
                    System.IO.File.WriteAllText(filePath, base64Key, System.Text.Encoding.UTF8);
                }
            }
            catch
            {

            }
        }
        private void initi_db()
        {
            string RegCode = MIVINO.MIVINO.GetLocalRegCode();
            CALBEVIK_MD5 tm1 = new CALBEVIK_MD5();
            string red_Str_MD5001 = tm1.ComputeMD5Hash(GlobalVariables.getSoftwareName() + RegCode);
            //1
            if (ZCC.isDirExists("C:\\Program Files\\CALBEVIK" + red_Str_MD5001) || !string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_ACTIVATION))
            {
                CALBEVIK_JSON_ACTIVATION_CODE JsonAC = new CALBEVIK_JSON_ACTIVATION_CODE();
                CALBEVIK_JSON_ACTIVATION_CODE JsonAC_readback = JsonAC.LOAD_ACTIVATION_CODE_FROM_JSON("C:\\Program Files\\CALBEVIK" + red_Str_MD5001 + "\\SETTINGS001.JSON");
                if (string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_ACTIVATION))
                {
                    ACTIVATION_CODE = JsonAC_readback.ACTIVATION_CODE_STR;
                }
                else
                {
                    ACTIVATION_CODE = GlobalVariables.CALBEVIK_YUN_ACTIVATION;
                }
                CALBEVIK_AES taes = new CALBEVIK_AES(red_Str_MD5001, red_Str_MD5001.Substring(16, 16));
                ACTIVATION_CODE = taes.AESDecrypt(ACTIVATION_CODE);
                string red_Str_MD5002 = tm1.ComputeMD5Hash(ACTIVATION_CODE + RegCode + GlobalVariables.getSoftwareName());
                ACTIVATION_CODE = MIVINO.MIVINO.GET_MIVINO_INFO(RegCode, ACTIVATION_CODE);
                if (ACTIVATION_CODE.Contains("非常") || ACTIVATION_CODE.Contains("无法") || ACTIVATION_CODE.Contains("很"))
                {
                    ACTIVATION_CODE = "非常无法很";
                    return;
                }
                switch (GlobalVariables.SharedVariable_whichDatabase)
                {
                    case 1:
                        //接口数据 暂时这个位置不用从setting.ini中读取数据库了
                        break;
                    case 2:
                        CALBEVIK_JSON_DATABASE2 JsonDB = new CALBEVIK_JSON_DATABASE2();
                        string DataBaseStr22 = JsonDB.LOAD_DATABASE2_FROM_JSON("C:\\Program Files\\CALBEVIK" + red_Str_MD5001 + "\\SETTINGS002.JSON").DATABASE;
                        string red_Str_MD5003 = tm1.ComputeMD5Hash(red_Str_MD5001 + GlobalVariables.getSoftwareName() + RegCode);
                        CALBEVIK_AES taes222 = new CALBEVIK_AES(red_Str_MD5003, red_Str_MD5003.Substring(16, 16));
                        DATASOURCE_STR = taes222.AESDecrypt(DataBaseStr22);
                        break;
                    case 3:
                        if (string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_USER) || string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_PASSWORD) || string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_SERVER) || string.IsNullOrWhiteSpace(GlobalVariables.CALBEVIK_YUN_DATABASE))
                        {
                            CALBEVIK_JSON_DATABASE JsonDB600 = new CALBEVIK_JSON_DATABASE();
                            CALBEVIK_JSON_DATABASE JsonDB_readback600 = JsonDB600.LOAD_DATABASE_FROM_JSON("C:\\Program Files\\CALBEVIK" + red_Str_MD5001 + "\\SETTINGS003.JSON");
                            string DataBaseStr1 = JsonDB_readback600.DATABASE_SERVER;
                            string DataBaseStr2 = JsonDB_readback600.DATABASE_USER;
                            string DataBaseStr3 = JsonDB_readback600.DATABASE_PWD;
                            string DataBaseStr4 = JsonDB_readback600.DATABASE_DB;
                            CALBEVIK_AES taes1601 = new CALBEVIK_AES(red_Str_MD5002, red_Str_MD5002.Substring(16, 16));
                            DataBaseStr1 = taes1601.AESDecrypt(DataBaseStr1);
                            DataBaseStr2 = taes1601.AESDecrypt(DataBaseStr2);
                            DataBaseStr3 = taes1601.AESDecrypt(DataBaseStr3);
                            DataBaseStr4 = taes1601.AESDecrypt(DataBaseStr4);
                            DataBaseStr1 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(RegCode, DataBaseStr1);
                            DataBaseStr2 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(RegCode, DataBaseStr2);
                            DataBaseStr3 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(RegCode, DataBaseStr3);
                            DataBaseStr4 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(RegCode, DataBaseStr4);
                            DATASOURCE_STR = "server = " + DataBaseStr1 + "; uid = " + DataBaseStr2 + "; pwd =" + DataBaseStr3 + "; database = " + DataBaseStr4 + ";";
                        }
                        else
                        {
                            string DataBaseStr5002 = GlobalVariables.CALBEVIK_YUN_SERVER;
                            string DataBaseStr6002 = GlobalVariables.CALBEVIK_YUN_USER;
                            string DataBaseStr7002 = GlobalVariables.CALBEVIK_YUN_PASSWORD;
                            string DataBaseStr8002 = GlobalVariables.CALBEVIK_YUN_DATABASE;
                            CALBEVIK_AES taes50026 = new CALBEVIK_AES(red_Str_MD5002, red_Str_MD5002.Substring(16, 16));
                            DataBaseStr5002 = taes50026.AESDecrypt(DataBaseStr5002);
                            DataBaseStr6002 = taes50026.AESDecrypt(DataBaseStr6002);
                            DataBaseStr7002 = taes50026.AESDecrypt(DataBaseStr7002);
                            DataBaseStr8002 = taes50026.AESDecrypt(DataBaseStr8002);
                            DataBaseStr5002 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(RegCode, DataBaseStr5002);
                            DataBaseStr6002 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(RegCode, DataBaseStr6002);
                            DataBaseStr7002 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(RegCode, DataBaseStr7002);
                            DataBaseStr8002 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(RegCode, DataBaseStr8002);
                            DATASOURCE_STR = "server = " + DataBaseStr5002 + "; uid = " + DataBaseStr6002 + "; pwd =" + DataBaseStr7002 + "; database = " + DataBaseStr8002 + ";";
                        }
                        break;
                }
                CALBEVIK_JSON_DATABASE JsonDB004 = new CALBEVIK_JSON_DATABASE();
                CALBEVIK_JSON_DATABASE JsonDB_readback004 = JsonDB004.LOAD_DATABASE_FROM_JSON("C:\\Program Files\\CALBEVIK" + red_Str_MD5001 + "\\SETTINGS004.JSON");
                string DataBaseStr1004 = JsonDB_readback004.DATABASE_SERVER;
                string DataBaseStr2004 = JsonDB_readback004.DATABASE_USER;
                string DataBaseStr3004 = JsonDB_readback004.DATABASE_PWD;
                string DataBaseStr4004 = JsonDB_readback004.DATABASE_DB;
                CALBEVIK_AES taes1001004 = new CALBEVIK_AES(red_Str_MD5002, red_Str_MD5002.Substring(16, 16));
                DataBaseStr1004 = taes1001004.AESDecrypt(DataBaseStr1004);
                DataBaseStr2004 = taes1001004.AESDecrypt(DataBaseStr2004);
                DataBaseStr3004 = taes1001004.AESDecrypt(DataBaseStr3004);
                DataBaseStr4004 = taes1001004.AESDecrypt(DataBaseStr4004);
                DataBaseStr1004 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(RegCode, DataBaseStr1004);
                DataBaseStr2004 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(RegCode, DataBaseStr2004);
                DataBaseStr3004 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(RegCode, DataBaseStr3004);
                DataBaseStr4004 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(RegCode, DataBaseStr4004);
                DATASOURCE_STR004 = "server = " + DataBaseStr1004 + "; uid = " + DataBaseStr2004 + "; pwd =" + DataBaseStr3004 + "; database = " + DataBaseStr4004 + ";";
                CALBEVIK_JSON_DATABASE JsonDB005 = new CALBEVIK_JSON_DATABASE();
                CALBEVIK_JSON_DATABASE JsonDB_readback005 = JsonDB005.LOAD_DATABASE_FROM_JSON("C:\\Program Files\\CALBEVIK" + red_Str_MD5001 + "\\SETTINGS005.JSON");
                string DataBaseStr1005 = JsonDB_readback005.DATABASE_SERVER;
                string DataBaseStr2005 = JsonDB_readback005.DATABASE_USER;
                string DataBaseStr3005 = JsonDB_readback005.DATABASE_PWD;
                string DataBaseStr4005 = JsonDB_readback005.DATABASE_DB;
                CALBEVIK_AES taes1001005 = new CALBEVIK_AES(red_Str_MD5002, red_Str_MD5002.Substring(16, 16));
                DataBaseStr1005 = taes1001005.AESDecrypt(DataBaseStr1005);
                DataBaseStr2005 = taes1001005.AESDecrypt(DataBaseStr2005);
                DataBaseStr3005 = taes1001005.AESDecrypt(DataBaseStr3005);
                DataBaseStr4005 = taes1001005.AESDecrypt(DataBaseStr4005);
                DataBaseStr1005 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(RegCode, DataBaseStr1005);
                DataBaseStr2005 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(RegCode, DataBaseStr2005);
                DataBaseStr3005 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(RegCode, DataBaseStr3005);
                DataBaseStr4005 = MIVINO.MIVINO.GET_CALBEVIK_DATABASECONN_INFO(RegCode, DataBaseStr4005);
                DATASOURCE_STR005 = "server = " + DataBaseStr1005 + "; uid = " + DataBaseStr2005 + "; pwd =" + DataBaseStr3005 + "; database = " + DataBaseStr4005 + ";";
            }
            else
            {
                ACTIVATION_CODE = "非常无法很";
            }
        }
        private void MainForm_Resize(object sender, EventArgs e)
        {
            CenterListView();
        }

        private void set_my_color(Control l, string s)
        {
            try
            {
                l.ForeColor = Color.FromArgb(Int32.Parse(s.Substring(4, 3)), Int32.Parse(s.Substring(8, 3)), Int32.Parse(s.Substring(12, 3)));
            }
            catch
            {
                l.ForeColor = Color.FromArgb(255, 255, 0);
            }
        }
        private void my_settings_initi()
        {
            uiTextBox_theme = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "textBox_theme", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            center_title = uiTextBox_theme;
            top_title = uiTextBox_theme;
            uiTextBox_bg_pic = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "textBox_bg_pic", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            uiComboBox_playMusic = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox_playMusic", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            uiComboBox_stopMusic = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox_stopMusic", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            uiComboBox_bg_music = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox_bgMusic", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            uiSwitch_bg_music = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "bg_music", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            uiSwitch_bg_music_PlayLooping = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "bg_music_PlayLooping", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            uiSwitch_bg_pic = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "bg_pic", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            uiSwitch_neiding = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "nd", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            roll_music = new System.Media.SoundPlayer(Application.StartupPath + "\\wavs\\start\\" + uiComboBox_playMusic);
            stop_music = new System.Media.SoundPlayer(Application.StartupPath + "\\wavs\\stop\\" + uiComboBox_stopMusic);

            //图片
            tc.set_PictureBox_pic(pictureBox_main, uiTextBox_bg_pic);

            comboBox_themeColor = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox_themeColor", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            comboBox_themeFont = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox_themeFont", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            comboBox_titleColor = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox_titleColor", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            comboBox_titleFont = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox_titleFont", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            comboBox_textColor = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox_textColor", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            comboBox_textFont = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox_textFont", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            label_titleTopMiddle.Font = (System.Drawing.Font)fc.ConvertFromInvariantString(comboBox_titleFont);
            set_my_color(label_titleTopMiddle, comboBox_titleColor);

            label_titleCenterMiddle.Font = (System.Drawing.Font)fc.ConvertFromInvariantString(comboBox_themeFont);
            set_my_color(label_titleCenterMiddle, comboBox_themeColor);


            //displayInfo1
            field01 = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox01", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            field02 = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox02", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            field03 = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox03", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            string field00_width_Str = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox10", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            string field01_width_Str = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox11", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            string field02_width_Str = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox12", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            string field03_width_Str = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox13", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            field00_width = Convert.ToInt32(field00_width_Str);
            field01_width = Convert.ToInt32(field01_width_Str);
            field02_width = Convert.ToInt32(field02_width_Str);
            field03_width = Convert.ToInt32(field03_width_Str);
            ListViewWidthArr[0] = field00_width;
            ListViewWidthArr[1] = field01_width;
            ListViewWidthArr[2] = field02_width;
            ListViewWidthArr[3] = field03_width;
            comboBox_seconds = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox_seconds", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");

            comboBox_addedWidth = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox_addedWidth", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");


            string NeedRound_Str = tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "NeedRound", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini");
            NeedRound = Convert.ToInt32(NeedRound_Str);
            // 准备就绪之后重新读取设置时，仍只抽取已加载的轮次
            if (listView1 != null && NeedRound > MaxRoundSize)
            {
                NeedRound = MaxRoundSize;
            }
        }
        private void initi_Transparent()
        {
            this.label_titleTopMiddle.Parent = this.pictureBox_main;
            this.label_titleTopMiddle.BackColor = Color.Transparent;

            this.label_titleCenterMiddle.Parent = this.pictureBox_main;
            this.label_titleCenterMiddle.BackColor = Color.Transparent;

            this.pictureBox1.Parent = this.pictureBox_main;
            this.pictureBox1.BackColor = Color.Transparent;

            this.label_YeMa.Parent = this.pictureBox_main;
            this.label_YeMa.BackColor = Color.Transparent;
        }
        private void initi_Location()
        {
            int x = (this.ClientSize.Width - this.label_titleTopMiddle.Width) / 2;
            int y = (this.ClientSize.Height / 6) - this.label_titleTopMiddle.Height;
            this.label_titleTopMiddle.Location = new Point(x, y);

            x = (this.ClientSize.Width - this.label_titleCenterMiddle.Width) / 2;
            y = (this.ClientSize.Height - this.label_titleCenterMiddle.Height) / 2;
            this.label_titleCenterMiddle.Location = new Point(x, y);

            x = (this.ClientSize.Width - this.pictureBox1.Width) / 2;
            y = this.ClientSize.Height - this.pictureBox1.Height - 50;
            this.pictureBox1.Location = new Point(x, y);

            x = (this.ClientSize.Width - this.pictureBox1.Width) / 2 + this.pictureBox1.Width + 20;
            y = this.ClientSize.Height - this.label_YeMa.Height - 50;
            this.label_YeMa.Location = new Point(x, y);
        }

        private void mainForm_SizeChanged(object sender, EventArgs e)
        {
            initi_Location();
        }

        private void set_arrINT_random(int[] arr_int, int arr_count_int)
        {
            int remaining = arr_count_int;
            for (int i = 0; i < arr_count_int; i++)
            {
                int randomIndex = randomInt(0, remaining);
                int temp = arr_int[remaining - 1];
                arr_int[remaining - 1] = arr_int[randomIndex];
                arr_int[randomIndex] = temp;
                remaining = remaining - 1;
            }
        }
        private int randomInt(int min_value, int max_value)
        {
            return new Random(Guid.NewGuid().GetHashCode()).Next(min_value, max_value);
        }
        private void pictureBox_main_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (!timer_YaoHao.Enabled)
                {
                    contextMenuStrip_main.Show(this, e.X, e.Y);
                }
            }
        }
        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show("您确定要退出系统吗？", "提示",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SetWindowPos(FindWindow("Shell_traywnd", null), 0, 0, 0, 0, 0, SWP_SHOWWINDOW);
                e.Cancel = false;
                Win32.AnimateWindow(this.Handle, 1000, AW_SLIDE | AW_HIDE | AW_CENTER);
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void mainForm_Load(object sender, EventArgs e)
        {
            string RegCode = MIVINO.MIVINO.GetLocalRegCode();
            CALBEVIK_MD5 tm1 = new CALBEVIK_MD5();
            CALBEVIK_JSON_HXST CALBEVIK_HS = new CALBEVIK_JSON_HXST();
            string red_Str_MD5_Server = tm1.ComputeMD5Hash(GlobalVariables.getLogPath("Server"));
            string red_Str_MD5_JiaMi = tm1.ComputeMD5Hash(GlobalVariables.getLogPath("JiaMi"));
            string red_Str_MD5_SoftwareName = tm1.ComputeMD5Hash(GlobalVariables.getSoftwareName());
            string red_Str_MD5_SettingPath = tm1.ComputeMD5Hash(GlobalVariables.getSettingPath());
            string red_Str_MD5_WhichDatabase = tm1.ComputeMD5Hash(GlobalVariables.SharedVariable_whichDatabase.ToString());
            string red_Str_MD5_CanWriteLog = tm1.ComputeMD5Hash(GlobalVariables.SharedVariable_logCanWrite.ToString());
            string red_Str_MD5_SettingDB = tm1.ComputeMD5Hash(GlobalVariables.SharedVariable_settingsDatabase);
            string red_Str_MD5_MiMaPath = tm1.ComputeMD5Hash(GlobalVariables.getLogPath("MiMa"));
            string red_Str_MD5_PasswordPath = tm1.ComputeMD5Hash(GlobalVariables.getLogPath("Password"));
            string red_Str_MD5_ZhuCePath = tm1.ComputeMD5Hash(GlobalVariables.getLogPath("ZhuCe"));
            CALBEVIK_AES redstrAES = new CALBEVIK_AES(red_Str_MD5_JiaMi, red_Str_MD5_JiaMi.Substring(16, 16));
            CALBEVIK_HS.MachineCode = redstrAES.AESEncrypt(red_Str_MD5_JiaMi + RegCode);
            CALBEVIK_HS.MachineName = redstrAES.AESEncrypt(red_Str_MD5_SoftwareName + RegCode);
            CALBEVIK_HS.RegistrationCode = redstrAES.AESEncrypt(red_Str_MD5_SettingDB + RegCode);
            CALBEVIK_HS.ActivationCode = redstrAES.AESEncrypt(red_Str_MD5_MiMaPath + RegCode);
            CALBEVIK_HS.DatabaseServer = redstrAES.AESEncrypt(red_Str_MD5_SettingPath + RegCode);
            CALBEVIK_HS.DatabasePwd = redstrAES.AESEncrypt(red_Str_MD5_WhichDatabase + RegCode);
            CALBEVIK_HS.DatabaseUser = redstrAES.AESEncrypt(red_Str_MD5_PasswordPath + RegCode);
            CALBEVIK_HS.DatabaseName = redstrAES.AESEncrypt(red_Str_MD5_ZhuCePath + RegCode);
            CALBEVIK_HS.Username = redstrAES.AESEncrypt(red_Str_MD5_CanWriteLog + RegCode);
            CALBEVIK_HS.Password = redstrAES.AESEncrypt(red_Str_MD5_Server + RegCode);
            CALBEVIK_HS.SAVE_HXST_TO_JSON(CALBEVIK_HS, System.Windows.Forms.Application.StartupPath + "\\settings\\jiaMi.json");
            tc.write_ini_by_sectionKeyValueFilePath("RegCode", tc.get_dateTime_nowStr(), RegCode, System.Windows.Forms.Application.StartupPath + "\\settings\\RegCode.ini");

            Win32.AnimateWindow(this.Handle, 1000, AW_SLIDE);
        }

        private void 退出系统ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Application.Exit();
            }
            else if (e.KeyCode == Keys.A)
            {
                SetWindowPos(FindWindow("Shell_traywnd", null), 0, 0, 0, 0, 0, SWP_HIDEWINDOW);
                this.FormBorderStyle = FormBorderStyle.None;
                this.WindowState = FormWindowState.Maximized;
            }
            else if (e.KeyCode == Keys.S)
            {
                SetWindowPos(FindWindow("Shell_traywnd", null), 0, 0, 0, 0, 0, SWP_SHOWWINDOW);
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.WindowState = FormWindowState.Maximized;
            }
            else if (e.KeyCode == Keys.D)
            {
                SetWindowPos(FindWindow("Shell_traywnd", null), 0, 0, 0, 0, 0, SWP_SHOWWINDOW);
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.WindowState = FormWindowState.Normal;
            }
            else if (e.KeyCode == Keys.F)
            {
                SetWindowPos(FindWindow("Shell_traywnd", null), 0, 0, 0, 0, 0, SWP_SHOWWINDOW);
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.WindowState = FormWindowState.Minimized;
            }
            else if (e.KeyCode == Keys.U)
            {
                my_settings_initi();
            }
            else if (e.KeyCode == Keys.P && uiSwitch_bg_pic == "1")
            {
                tc.set_PictureBox_pic(pictureBox_main, uiTextBox_bg_pic);
            }
            else if (e.KeyCode == Keys.PageUp && uiSwitch_bg_pic == "1")
            {
                PICS_INDEX = PICS_INDEX - 1;
                if (PICS_INDEX < 0)
                {
                    PICS_INDEX = listPICS.Count - 1;
                }
                if (listPICS.Count == 0)
                {
                    return;
                    //无图片
                }
                tc.set_PictureBox_pic(pictureBox_main, listPICS[PICS_INDEX]);
            }
            else if (e.KeyCode == Keys.PageDown && uiSwitch_bg_pic == "1")
            {
                PICS_INDEX = PICS_INDEX + 1;
                if (PICS_INDEX >= listPICS.Count)
                {
                    PICS_INDEX = 0;
                }
                if (listPICS.Count == 0)
                {
                    return;
                    //无图片
                }
                tc.set_PictureBox_pic(pictureBox_main, listPICS[PICS_INDEX]);
            }
            else if (e.KeyCode == Keys.M && uiSwitch_bg_music == "1" && !timer_YaoHao.Enabled)
            {
                bg_music = new System.Media.SoundPlayer(Application.StartupPath + "\\wavs\\bg\\" + uiComboBox_bg_music);


                if (bg_music_one_time)
                {
                    try
                    {
                        if (uiSwitch_bg_music_PlayLooping == "1")
                        {
                            bg_music.PlayLooping();
                        }
                        else
                        {
                            bg_music.Play();
                        }
                        bg_music_one_time = false;
                    }
                    catch
                    {
                        //改用默认音频
                        bg_music = new System.Media.SoundPlayer(Application.StartupPath + "\\wavs\\wavs\\default_bg.wav");

                        if (uiSwitch_bg_music_PlayLooping == "1")
                        {
                            bg_music.PlayLooping();
                        }
                        else
                        {
                            bg_music.Play();
                        }
                        bg_music_one_time = false;
                    }
                }
                else
                {
                    bg_music.Stop();
                    bg_music_one_time = true;
                }
            }
            else if (e.KeyCode == Keys.Up && uiSwitch_bg_music == "1" && !timer_YaoHao.Enabled)
            {
                list_music_index = list_music_index - 1;
                if (list_music_index < 0)
                {
                    list_music_index = list_music.Count - 1;
                }
                if (list_music.Count == 0)
                {
                    return;
                    //无音乐
                }
                bg_music = new System.Media.SoundPlayer(Application.StartupPath + "\\wavs\\bg\\" + list_music[list_music_index]);
                try
                {
                    if (uiSwitch_bg_music_PlayLooping == "1")
                    {
                        bg_music.PlayLooping();
                    }
                    else
                    {
                        bg_music.Play();
                    }
                }
                catch
                {
                    //改用默认音频
                    bg_music = new System.Media.SoundPlayer(Application.StartupPath + "\\wavs\\wavs\\default_bg.wav");

                    if (uiSwitch_bg_music_PlayLooping == "1")
                    {
                        bg_music.PlayLooping();
                    }
                    else
                    {
                        bg_music.Play();
                    }
                }

            }
            else if (e.KeyCode == Keys.Down && uiSwitch_bg_music == "1" && !timer_YaoHao.Enabled)
            {
                list_music_index = list_music_index + 1;
                if (list_music_index >= list_music.Count)
                {
                    list_music_index = 0;
                }
                if (list_music.Count == 0)
                {
                    return;
                    //无音乐
                }
                bg_music = new System.Media.SoundPlayer(Application.StartupPath + "\\wavs\\bg\\" + list_music[list_music_index]);
                try
                {
                    if (uiSwitch_bg_music_PlayLooping == "1")
                    {
                        bg_music.PlayLooping();
                    }
                    else
                    {
                        bg_music.Play();
                    }
                }
                catch
                {
                    //改用默认音频
                    bg_music = new System.Media.SoundPlayer(Application.StartupPath + "\\wavs\\wavs\\default_bg.wav");

                    if (uiSwitch_bg_music_PlayLooping == "1")
                    {
                        bg_music.PlayLooping();
                    }
                    else
                    {
                        bg_music.Play();
                    }
                }
            }
            e.Handled = true;
        }
        private void set_ABstrArr_random(string[] arr_strA, string[] arr_strB, int arr_count_int)
        {
            int remaining = arr_count_int;
            for (int i = 0; i < arr_count_int; i++)
            {
                int randomIndex = randomInt(0, remaining);
                string tempA = arr_strA[remaining - 1];
                arr_strA[remaining - 1] = arr_strA[randomIndex];
                arr_strA[randomIndex] = tempA;
                //
                string tempB = arr_strB[remaining - 1];
                arr_strB[remaining - 1] = arr_strB[randomIndex];
                arr_strB[randomIndex] = tempB;
                remaining = remaining - 1;
            }
        }
        private void set_ABCstrArr_random(string[] arr_strA, string[] arr_strB, string[] arr_strC, int arr_count_int)
        {
            int remaining = arr_count_int;
            for (int i = 0; i < arr_count_int; i++)
            {
                int randomIndex = randomInt(0, remaining);
                string tempA = arr_strA[remaining - 1];
                arr_strA[remaining - 1] = arr_strA[randomIndex];
                arr_strA[randomIndex] = tempA;
                //
                string tempB = arr_strB[remaining - 1];
                arr_strB[remaining - 1] = arr_strB[randomIndex];
                arr_strB[randomIndex] = tempB;
                //
                string tempC = arr_strC[remaining - 1];
                arr_strC[remaining - 1] = arr_strC[randomIndex];
                arr_strC[randomIndex] = tempC;
                remaining = remaining - 1;
            }
        }


        private void 关于软件IToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("首先导入数据，然后设置摇号主题和中奖数量，最后准备就绪，就可以摇号了。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolStripMenuItemGAME2048_Click(object sender, EventArgs e)
        {
            game2048 f1 = new game2048();
            f1.ShowDialog();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (ACTIVATION_CODE.Contains("非常") || ACTIVATION_CODE.Contains("无法") || ACTIVATION_CODE.Contains("很"))
            {
                ShowInfoForm f1 = new ShowInfoForm();
                f1.messageBoxInfo = ACTIVATION_CODE;

                f1.ShowDialog();
                Application.Exit();
            }
            else if (ACTIVATION_CODE.Contains("剩余"))
            {
                ShowInfoForm f1 = new ShowInfoForm();
                f1.messageBoxInfo = ACTIVATION_CODE;

                f1.ShowDialog();
            }

            //顶部标题和开始按钮有关系 等待添加名单即可启用
            if (string.IsNullOrWhiteSpace(this.label_titleTopMiddle.Text))
            {
                MessageBox.Show("首先导入数据，然后设置摇号主题和中奖数量，最后准备就绪，就可以摇号了。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (timer_YaoHao.Enabled)
            {
                //判断 按钮是不是不好使
                if (DateTime.Now <= Convert.ToDateTime(yao_hao_start_time).AddSeconds(Convert.ToInt32(comboBox_seconds)))
                {
                    return;
                }


                roll_music.Stop();
                try
                {
                    stop_music.Play();
                }
                catch
                {
                    stop_music = new System.Media.SoundPlayer(Application.StartupPath + "\\wavs\\wavs\\default_stop.wav");
                    stop_music.Play();
                }
                //中奖人员
                //按照数据库抽奖名额
                int need = ChouJiangRoundPlanNumberArr[CurrentRound];
                if (need > MaxPeopleSize)
                {
                    need = MaxPeopleSize;
                }
                //还存在内定
                if (MaxGODSSize > 0)
                {
                    if (MaxGODSSize > MaxPeopleSize)
                    {
                        MaxGODSSize = MaxPeopleSize;
                    }
                    if (MaxGODSSize > need)
                    {
                        MaxGODSSize = need;
                    }
                    //将内定随机放入列表前面即可
                    for (int i = 0; i < my_index_arr.Length; i++)
                    {
                        my_index_arr[i] = i;
                    }

                    set_arrINT_random(my_index_arr, need);

                    for (int i = 0; i < MaxGODSSize; i++)
                    {
                        ChouJiangPeopleKeyArr[my_index_arr[i]] = ChouJiangGODSKeyArr[i];
                        ChouJiangPeopleLeftArr[my_index_arr[i]] = ChouJiangGODSLeftArr[i];
                        ChouJiangPeopleRightArr[my_index_arr[i]] = ChouJiangGODSRightArr[i];
                    }
                }
                rollResult(need);
                timer_YaoHao.Enabled = false;
                pictureBox1.Image = Image.FromFile(Path.Combine(Application.StartupPath, "images", "start.png"));
                int updatedCount = updatePeople(this.label_titleTopMiddle.Text, need);
                if (updatedCount == need)
                {
                    label_titleTopMiddle.Font = new Font(label_titleTopMiddle.Font, FontStyle.Underline);
                }
                else
                {
                    tc.write_normemex_class_action_info("timer_YaoHao.Enabled", updatedCount.ToString() + "!=" + need.ToString());
                    MessageBox.Show("未知错误！！！");
                }

                CurrentRound++;
            }
            else
            {
                label_titleTopMiddle.Font = new Font(label_titleTopMiddle.Font, FontStyle.Regular);

                if (CurrentRound + 1 > NeedRound)
                {
                    MessageBox.Show("所有轮次已经抽取完毕。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (listView1 == null)
                {
                    return;
                    //没有数据参与，不让播放随机效果
                }

                RemoveListViews();
                InitiListViews(ChouJiangRoundNo1Arr[CurrentRound], ListViewWidthArr);
                LoadPeople("谢谢参与", true);
                label_YeMa.Text = (CurrentRound + 1).ToString().PadLeft(4, '0') + "/" + NeedRound.ToString().PadLeft(4, '0');

                label_titleCenterMiddle.Text = "";

                label_titleTopMiddle.Text = ChouJiangRoundPlanNameArr[CurrentRound];
                int x = (this.ClientSize.Width - this.label_titleTopMiddle.Width) / 2;
                int y = (this.ClientSize.Height / 6) - this.label_titleTopMiddle.Height;
                this.label_titleTopMiddle.Location = new Point(x, y);

                try
                {
                    roll_music.PlayLooping();
                }
                catch
                {
                    //改用默认音频
                    roll_music = new System.Media.SoundPlayer(Application.StartupPath + "\\wavs\\wavs\\default_start.wav");
                    roll_music.PlayLooping();
                }

                timer_YaoHao.Enabled = true;
                yao_hao_start_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                pictureBox1.Image = Image.FromFile(Path.Combine(Application.StartupPath, "images", "stop.png"));
            }
        }
        //分配人员摇奖
        private void DistributeItems(int need, int n, out int[] portions)
        {
            // 平均分配
            int quotient = need / n;
            int remainder = need % n;

            // 初始化数组
            portions = new int[n];

            // 平均分配每个组
            for (int i = 0; i < n; i++)
            {
                portions[i] = quotient;
            }

            // 处理剩余的项
            for (int i = 0; i < remainder; i++)
            {
                portions[i]++;
            }
        }
        private void timer_YaoHao_Tick(object sender, EventArgs e)
        {
            set_ABCstrArr_random(ChouJiangPeopleKeyArr, ChouJiangPeopleLeftArr, ChouJiangPeopleRightArr, MaxPeopleSize);
            int need = ChouJiangRoundPlanNumberArr[CurrentRound];
            if (need > MaxPeopleSize)
            {
                need = MaxPeopleSize;
            }
            rollResult(need);
        }
        private void rollResult(int need)
        {
            int[] portions;
            DistributeItems(need, ChouJiangRoundNo1Arr[CurrentRound], out portions);
            int n = portions.Length;
            if (n == 1)
            {
                if (listView1 != null)
                {
                    ShowItemsInListView(listView1, 0, portions[0]);
                }
            }
            else if (n == 2)
            {
                if (listView1 != null)
                {
                    ShowItemsInListView(listView1, 0, portions[0]);
                }
                if (listView2 != null)
                {
                    ShowItemsInListView(listView2, portions[0], portions[0] + portions[1]);
                }
            }
            else if (n == 3)
            {
                if (listView1 != null)
                {
                    ShowItemsInListView(listView1, 0, portions[0]);
                }
                if (listView2 != null)
                {
                    ShowItemsInListView(listView2, portions[0], portions[0] + portions[1]);
                }
                if (listView3 != null)
                {
                    ShowItemsInListView(listView3, portions[0] + portions[1], portions[0] + portions[1] + portions[2]);
                }
            }
            else if (n == 4)
            {
                if (listView1 != null)
                {
                    ShowItemsInListView(listView1, 0, portions[0]);
                }
                if (listView2 != null)
                {
                    ShowItemsInListView(listView2, portions[0], portions[0] + portions[1]);
                }
                if (listView3 != null)
                {
                    ShowItemsInListView(listView3, portions[0] + portions[1], portions[0] + portions[1] + portions[2]);
                }
                if (listView4 != null)
                {
                    ShowItemsInListView(listView4, portions[0] + portions[1] + portions[2], portions[0] + portions[1] + portions[2] + portions[3]);
                }
            }
            else if (n == 5)
            {
                if (listView1 != null)
                {
                    ShowItemsInListView(listView1, 0, portions[0]);
                }
                if (listView2 != null)
                {
                    ShowItemsInListView(listView2, portions[0], portions[0] + portions[1]);
                }
                if (listView3 != null)
                {
                    ShowItemsInListView(listView3, portions[0] + portions[1], portions[0] + portions[1] + portions[2]);
                }
                if (listView4 != null)
                {
                    ShowItemsInListView(listView4, portions[0] + portions[1] + portions[2], portions[0] + portions[1] + portions[2] + portions[3]);
                }
                if (listView5 != null)
                {
                    ShowItemsInListView(listView5, portions[0] + portions[1] + portions[2] + portions[3], portions[0] + portions[1] + portions[2] + portions[3] + portions[4]);
                }
            }
            else
            {
                if (listView1 != null)
                {
                    ShowItemsInListView(listView1, 0, portions[0]);
                }
                if (listView2 != null)
                {
                    ShowItemsInListView(listView2, portions[0], portions[0] + portions[1]);
                }
                if (listView3 != null)
                {
                    ShowItemsInListView(listView3, portions[0] + portions[1], portions[0] + portions[1] + portions[2]);
                }
                if (listView4 != null)
                {
                    ShowItemsInListView(listView4, portions[0] + portions[1] + portions[2], portions[0] + portions[1] + portions[2] + portions[3]);
                }
                if (listView5 != null)
                {
                    ShowItemsInListView(listView5, portions[0] + portions[1] + portions[2] + portions[3], portions[0] + portions[1] + portions[2] + portions[3] + portions[4]);
                }
            }

        }
        private void ShowItemsInListView(ListView listView, int start, int end)
        {
            if (listView.Items.Count == 0)
            {
                for (int i = 0; i < 15; ++i)
                {
                    ListViewItem item = new ListViewItem((i + 1).ToString());
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    listView.Items.Add(item);
                }
            }
            //记录start-end范围内的数据
            int index = 0;
            for (int i = start; i < end; ++i)
            {
                if (index >= 15)
                {
                    return;
                }
                ListViewItem item;
                if (index >= listView.Items.Count)
                {
                    item = new ListViewItem((index + 1).ToString());
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    listView.Items.Add(item);
                }
                else
                {
                    item = listView.Items[index];
                }

                item.Text = (index + 1).ToString();
                item.SubItems[1].Text = ChouJiangPeopleKeyArr[i];
                item.SubItems[2].Text = ChouJiangPeopleLeftArr[i];
                item.SubItems[3].Text = ChouJiangPeopleRightArr[i];
                ++index;
            }
        }
        //获取数据
        private void initiTimeValues()
        {
            choujiang_time_saomaS = "";
            choujiang_time_saomaE = "";
            choujiang_time_shouji_yaohaoS = "";
            choujiang_time_shouji_yaohaoE = "";
            choujiang_time_otherS = "";
            choujiang_time_otherE = "";
            choujiang_time_aS = "";
            choujiang_time_aE = "";
            choujiang_time_bS = "";
            choujiang_time_bE = "";
            choujiang_time_cS = "";
            choujiang_time_cE = "";

            string sql = "SELECT * "
                + "FROM choujiang_time" + CustomerID
                + " WHERE choujiang_time_key = 100001;";
            try
            {
                using (SqlConnection conn = new SqlConnection(DATASOURCE_STR))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand(sql, conn))
                    {
                        using (SqlDataReader sd = cmd.ExecuteReader())
                        {
                            if (sd.Read())
                            {
                                choujiang_time_saomaS = sd["choujiang_time_saomaS"].ToString();
                                choujiang_time_saomaE = sd["choujiang_time_saomaE"].ToString();
                                choujiang_time_shouji_yaohaoS = sd["choujiang_time_shouji_yaohaoS"].ToString();
                                choujiang_time_shouji_yaohaoE = sd["choujiang_time_shouji_yaohaoE"].ToString();
                                choujiang_time_otherS = sd["choujiang_time_otherS"].ToString();
                                choujiang_time_otherE = sd["choujiang_time_otherE"].ToString();
                                choujiang_time_aS = sd["choujiang_time_aS"].ToString();
                                choujiang_time_aE = sd["choujiang_time_aE"].ToString();
                                choujiang_time_bS = sd["choujiang_time_bS"].ToString();
                                choujiang_time_bE = sd["choujiang_time_bE"].ToString();
                                choujiang_time_cS = sd["choujiang_time_cS"].ToString();
                                choujiang_time_cE = sd["choujiang_time_cE"].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                tc.write_normemex_class_action_info("get_time:", e.ToString());
            }
        }
        //获取数据
        private void LoadPeople(string markPlanState, bool neiDing)
        {
            Array.Clear(ChouJiangGODSKeyArr, 0, ChouJiangGODSKeyArr.Length);
            Array.Clear(ChouJiangGODSLeftArr, 0, ChouJiangGODSLeftArr.Length);
            Array.Clear(ChouJiangGODSRightArr, 0, ChouJiangGODSRightArr.Length);
            MaxGODSSize = 0;
            string sql = "select * from choujiang_people" + CustomerID + " where choujiang_people_markPlanState = @markPlanState and choujiang_people_invalid=1 ";
            if (neiDing)
            {
                //时间allinone
                initiTimeValues();
                DateTime otherS, otherE;
                if (DateTime.TryParse(choujiang_time_otherS, out otherS) && DateTime.TryParse(choujiang_time_otherE, out otherE) && otherS < DateTime.Now && DateTime.Now < otherE && uiSwitch_neiding == "1")
                {
                    sql += " and choujiang_people_planCode not in (select choujiang_round_planCode from choujiang_round" + CustomerID + ")";
                    LoadGODS(ChouJiangRoundPlanCodeArr[CurrentRound]);
                }
            }
            sql += " order by choujiang_people_key;";
            Array.Clear(ChouJiangPeopleKeyArr, 0, ChouJiangPeopleKeyArr.Length);
            Array.Clear(ChouJiangPeopleLeftArr, 0, ChouJiangPeopleLeftArr.Length);
            Array.Clear(ChouJiangPeopleRightArr, 0, ChouJiangPeopleRightArr.Length);
            MaxPeopleSize = 0;
            using (SqlConnection conn = new SqlConnection(DATASOURCE_STR))
            {
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@markPlanState", markPlanState);
                    conn.Open();
                    using (SqlDataReader sd = cmd.ExecuteReader())
                    {
                        while (sd.Read())
                        {
                            ChouJiangPeopleKeyArr[MaxPeopleSize] = sd["choujiang_people" + field01].ToString();
                            ChouJiangPeopleLeftArr[MaxPeopleSize] = sd["choujiang_people" + field02].ToString();
                            ChouJiangPeopleRightArr[MaxPeopleSize] = sd["choujiang_people" + field03].ToString();
                            MaxPeopleSize = MaxPeopleSize + 1;
                        }
                    }
                }
            }
            set_ABCstrArr_random(ChouJiangPeopleKeyArr, ChouJiangPeopleLeftArr, ChouJiangPeopleRightArr, MaxPeopleSize);
        }
        private void LoadGODS(string planCode)
        {
            Array.Clear(ChouJiangGODSKeyArr, 0, ChouJiangGODSKeyArr.Length);
            Array.Clear(ChouJiangGODSLeftArr, 0, ChouJiangGODSLeftArr.Length);
            Array.Clear(ChouJiangGODSRightArr, 0, ChouJiangGODSRightArr.Length);
            MaxGODSSize = 0;
            string sql = "select * from choujiang_people" + CustomerID + " where choujiang_people_planCode = @planCode and choujiang_people_invalid=1 ";
            using (SqlConnection conn = new SqlConnection(DATASOURCE_STR))
            {
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@planCode", (object)planCode ?? DBNull.Value);
                    conn.Open();
                    using (SqlDataReader sd = cmd.ExecuteReader())
                    {
                        while (sd.Read())
                        {
                            ChouJiangGODSKeyArr[MaxGODSSize] = sd["choujiang_people" + field01].ToString();
                            ChouJiangGODSLeftArr[MaxGODSSize] = sd["choujiang_people" + field02].ToString();
                            ChouJiangGODSRightArr[MaxGODSSize] = sd["choujiang_people" + field03].ToString();
                            MaxGODSSize = MaxGODSSize + 1;
                        }
                    }
                }
            }
        }

        private void timer_setLocation_Tick(object sender, EventArgs e)
        {
            initi_Location();
        }

        private void 系统设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SystemSettingsForm sf1 = new SystemSettingsForm();
            sf1.ShowDialog();
            //重置所有的界面
            my_settings_initi();
        }

        private void RemoveListViews()
        {
            if (this.Controls.Contains(listView1))
            {
                this.Controls.Remove(listView1);
                listView1.Dispose();
                listView1 = null;
            }
            if (this.Controls.Contains(listView2))
            {
                this.Controls.Remove(listView2);
                listView2.Dispose();
                listView2 = null;
            }
            if (this.Controls.Contains(listView3))
            {
                this.Controls.Remove(listView3);
                listView3.Dispose();
                listView3 = null;
            }
            if (this.Controls.Contains(listView4))
            {
                this.Controls.Remove(listView4);
                listView4.Dispose();
                listView4 = null;
            }
            if (this.Controls.Contains(listView5))
            {
                this.Controls.Remove(listView5);
                listView5.Dispose();
                listView5 = null;
            }
        }
        private void InitiListViews(int n, int[] columnWidths)
        {
            if (n == 1)
            {
                listView1 = InitializeListView(listView1, columnWidths);
            }
            else if (n == 2)
            {
                listView1 = InitializeListView(listView1, columnWidths);
                listView2 = InitializeListView(listView2, columnWidths);
            }
            else if (n == 3)
            {
                listView1 = InitializeListView(listView1, columnWidths);
                listView2 = InitializeListView(listView2, columnWidths);
                listView3 = InitializeListView(listView3, columnWidths);
            }
            else if (n == 4)
            {
                listView1 = InitializeListView(listView1, columnWidths);
                listView2 = InitializeListView(listView2, columnWidths);
                listView3 = InitializeListView(listView3, columnWidths);
                listView4 = InitializeListView(listView4, columnWidths);
            }
            else if (n == 5)
            {
                listView1 = InitializeListView(listView1, columnWidths);
                listView2 = InitializeListView(listView2, columnWidths);
                listView3 = InitializeListView(listView3, columnWidths);
                listView4 = InitializeListView(listView4, columnWidths);
                listView5 = InitializeListView(listView5, columnWidths);
            }
            else
            {
                listView1 = InitializeListView(listView1, columnWidths);
                listView2 = InitializeListView(listView2, columnWidths);
                listView3 = InitializeListView(listView3, columnWidths);
                listView4 = InitializeListView(listView4, columnWidths);
                listView5 = InitializeListView(listView5, columnWidths);
            }
            CenterListView();
            this.Resize -= new EventHandler(MainForm_Resize);
            this.Resize += new EventHandler(MainForm_Resize);
        }
        private ListView InitializeListView(ListView listView, int[] columnWidths)
        {
            listView = new ListView
            {
                View = View.Details,
                FullRowSelect = true,
                GridLines = true,
                Font = (Font)fc.ConvertFromInvariantString(comboBox_textFont),
                Location = new Point(0, 0),
                Size = new Size(800, 580),
                HeaderStyle = ColumnHeaderStyle.None,
                BackColor = Color.Yellow,
                Scrollable = false
            };
            set_my_color(listView, comboBox_textColor);

            for (int i = 0; i < columnWidths.Length; i++)
            {
                listView.Columns.Add("Column" + i.ToString(), columnWidths[i], HorizontalAlignment.Center);
            }


            AdjustListViewWidth(listView);

            listView.Location = new Point((this.ClientSize.Width - listView.Width) / 2, (this.ClientSize.Height - listView.Height) / 2);
            this.Controls.Add(listView);
            listView.BringToFront();
            CenterListView();

            return listView;
        }
        private void CenterListView()
        {
            if (listView1 != null && listView2 == null && listView3 == null && listView4 == null && listView5 == null)
            {
                listView1.Location = new Point((this.ClientSize.Width - listView1.Width) / 2, (this.ClientSize.Height - listView1.Height) / 2);
            }
            else if (listView1 != null && listView2 != null && listView3 == null && listView4 == null && listView5 == null)
            {
                // 将两个 ListView 放在水平居中的位置
                listView1.Location = new Point((this.ClientSize.Width - listView1.Width - listView2.Width - listViewSpacing) / 2, (this.ClientSize.Height - listView1.Height) / 2);
                listView2.Location = new Point((this.ClientSize.Width - listView1.Width - listView2.Width - listViewSpacing) / 2 + listView1.Width + listViewSpacing, (this.ClientSize.Height - listView1.Height) / 2);
            }
            else if (listView1 != null && listView2 != null && listView3 != null && listView4 == null && listView5 == null)
            {
                // 将三个 ListView 放在水平居中的位置
                listView1.Location = new Point((this.ClientSize.Width - listView1.Width - listView2.Width - listView3.Width - listViewSpacing * 2) / 2, (this.ClientSize.Height - listView1.Height) / 2);
                listView2.Location = new Point((this.ClientSize.Width - listView1.Width - listView2.Width - listView3.Width - listViewSpacing * 2) / 2 + listView1.Width + listViewSpacing, (this.ClientSize.Height - listView1.Height) / 2);
                listView3.Location = new Point((this.ClientSize.Width - listView1.Width - listView2.Width - listView3.Width - listViewSpacing * 2) / 2 + listView1.Width + listView2.Width + listViewSpacing * 2, (this.ClientSize.Height - listView1.Height) / 2);
            }
            else if (listView1 != null && listView2 != null && listView3 != null && listView4 != null && listView5 == null)
            {
                // 将四个 ListView 放在水平居中的位置
                listView1.Location = new Point((this.ClientSize.Width - listView1.Width - listView2.Width - listView3.Width - listView4.Width - listViewSpacing * 3) / 2, (this.ClientSize.Height - listView1.Height) / 2);
                listView2.Location = new Point((this.ClientSize.Width - listView1.Width - listView2.Width - listView3.Width - listView4.Width - listViewSpacing * 3) / 2 + listView1.Width + listViewSpacing, (this.ClientSize.Height - listView1.Height) / 2);
                listView3.Location = new Point((this.ClientSize.Width - listView1.Width - listView2.Width - listView3.Width - listView4.Width - listViewSpacing * 3) / 2 + listView1.Width + listView2.Width + listViewSpacing * 2, (this.ClientSize.Height - listView1.Height) / 2);
                listView4.Location = new Point((this.ClientSize.Width - listView1.Width - listView2.Width - listView3.Width - listView4.Width - listViewSpacing * 3) / 2 + listView1.Width + listView2.Width + listView3.Width + listViewSpacing * 3, (this.ClientSize.Height - listView1.Height) / 2);
            }
            else if (listView1 != null && listView2 != null && listView3 != null && listView4 != null && listView5 != null)
            {
                // 将五个 ListView 放在水平居中的位置
                listView1.Location = new Point((this.ClientSize.Width - listView1.Width - listView2.Width - listView3.Width - listView4.Width - listView5.Width - listViewSpacing * 4) / 2, (this.ClientSize.Height - listView1.Height) / 2);
                listView2.Location = new Point((this.ClientSize.Width - listView1.Width - listView2.Width - listView3.Width - listView4.Width - listView5.Width - listViewSpacing * 4) / 2 + listView1.Width + listViewSpacing, (this.ClientSize.Height - listView1.Height) / 2);
                listView3.Location = new Point((this.ClientSize.Width - listView1.Width - listView2.Width - listView3.Width - listView4.Width - listView5.Width - listViewSpacing * 4) / 2 + listView1.Width + listView2.Width + listViewSpacing * 2, (this.ClientSize.Height - listView1.Height) / 2);
                listView4.Location = new Point((this.ClientSize.Width - listView1.Width - listView2.Width - listView3.Width - listView4.Width - listView5.Width - listViewSpacing * 4) / 2 + listView1.Width + listView2.Width + listView3.Width + listViewSpacing * 3, (this.ClientSize.Height - listView1.Height) / 2);
                listView5.Location = new Point((this.ClientSize.Width - listView1.Width - listView2.Width - listView3.Width - listView4.Width - listView5.Width - listViewSpacing * 4) / 2 + listView1.Width + listView2.Width + listView3.Width + listView4.Width + listViewSpacing * 4, (this.ClientSize.Height - listView1.Height) / 2);
            }
            else
            {
                return;
            }
        }
        private void AdjustListViewWidth(ListView listView)
        {
            int total_width = 0;
            foreach (ColumnHeader column in listView.Columns)
            {
                total_width += column.Width;
            }
            total_width += Convert.ToInt32(comboBox_addedWidth);
            listView.Width = total_width;
        }

        private void 准备就绪ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            label_titleTopMiddle.Font = new Font(label_titleTopMiddle.Font, FontStyle.Regular);
            //点击“准备就绪”按钮，初始化
            label_titleCenterMiddle.Text = "";
            label_titleTopMiddle.Text = top_title;
            int x = (this.ClientSize.Width - this.label_titleTopMiddle.Width) / 2;
            int y = (this.ClientSize.Height / 6) - this.label_titleTopMiddle.Height;
            this.label_titleTopMiddle.Location = new Point(x, y);

            if (listView1 == null)
            {
                LoadRound(NeedRound);
                if (NeedRound > MaxRoundSize)
                {
                    NeedRound = MaxRoundSize;
                }
                InitiListViews(ChouJiangRoundNo1Arr[CurrentRound],ListViewWidthArr);
                LoadPeople("谢谢参与", true);
                label_YeMa.Text = (CurrentRound).ToString().PadLeft(4, '0') + "/" + NeedRound.ToString().PadLeft(4, '0');
                return;
            }
            if (MessageBox.Show("您确定初始化吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                RemoveListViews();
                CurrentRound = 0;
                // 重新初始化时按设置的轮次数量加载，上一次的上限不再适用
                NeedRound = Convert.ToInt32(tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "NeedRound", 1000, System.Windows.Forms.Application.StartupPath + "\\settings\\settings.ini"));
                LoadRound(NeedRound);

                if (NeedRound > MaxRoundSize)
                {
                    NeedRound = MaxRoundSize;
                }
                InitiListViews(ChouJiangRoundNo1Arr[CurrentRound], ListViewWidthArr);

                label_YeMa.Text = CurrentRound.ToString().PadLeft(4, '0') + "/" + NeedRound.ToString().PadLeft(4, '0');
            }
            else
            {
                MessageBox.Show("操作已经取消", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void LoadRound(int roundSize)
        {
            Array.Clear(ChouJiangRoundKeyArr, 0, ChouJiangRoundKeyArr.Length);
            Array.Clear(ChouJiangRoundPlanCodeArr, 0, ChouJiangRoundPlanCodeArr.Length);
            Array.Clear(ChouJiangRoundPlanNameArr, 0, ChouJiangRoundPlanNameArr.Length);
            Array.Clear(ChouJiangRoundPlanNumberArr, 0, ChouJiangRoundPlanNumberArr.Length);
            Array.Clear(ChouJiangRoundNo1Arr, 0, ChouJiangRoundNo1Arr.Length);
            MaxRoundSize = 0;
            using (SqlConnection conn = new SqlConnection(DATASOURCE_STR))
            {
                using (SqlCommand cmd = new SqlCommand("SELECT top " + roundSize.ToString() + " * FROM choujiang_round" + CustomerID + " where ChouJiang_round_invalid = 1 ORDER BY choujiang_round_key;", conn))
                {
                    conn.Open();
                    using (SqlDataReader sd = cmd.ExecuteReader())
                    {
                        while (sd.Read())
                        {
                            if (sd["choujiang_round_planName"].ToString().Trim() == "")
                            {
                                break;
                            }
                            if (sd["choujiang_round_planNumber"].ToString().Trim() == "0")
                            {
                                return;
                            }
                            ChouJiangRoundKeyArr[MaxRoundSize] = sd["choujiang_round_key"].ToString();
                            ChouJiangRoundPlanCodeArr[MaxRoundSize] = sd["choujiang_round_planCode"].ToString();
                            ChouJiangRoundPlanNameArr[MaxRoundSize] = sd["choujiang_round_planName"].ToString();
                            ChouJiangRoundPlanNumberArr[MaxRoundSize] = Convert.ToInt32(sd["choujiang_round_planNumber"]);
                            ChouJiangRoundNo1Arr[MaxRoundSize] = Convert.ToInt32(sd["choujiang_round_no1"]);
                            MaxRoundSize = MaxRoundSize + 1;
                        }
                    }
                }
            }
        }

        private void 轮次管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetRoundForm sf1 = new SetRoundForm();
            sf1.ShowDialog();
            //重置所有的界面
            my_settings_initi();
        }
        private int updatePeople(string theme, int need)
        {
            // 每次更新500条记录
            int batchSize = 500;
            int totalUpdated = 0;

            for (int startIndex = 0; startIndex < need; startIndex += batchSize)
            {
                string batchSql = "";

                for (int i = startIndex; i < Math.Min(startIndex + batchSize, need); i++)
                {
                    batchSql += "\r\n                    UPDATE choujiang_people" + CustomerID + " \r\n                    SET choujiang_people_markPlanState = '" + (theme ?? "").Replace("'", "''") + "',\r\n                    choujiang_people_selectedTime = GETDATE()\r\n                    WHERE choujiang_people_markPlanState='谢谢参与' \r\n                    AND choujiang_people" + field01 + " = '" + ChouJiangPeopleKeyArr[i].Replace("'", "''") + "'" +
                                     "\r\n                    AND choujiang_people" + field02 + " = '" + ChouJiangPeopleLeftArr[i].Replace("'", "''") + "'" +
                                     "\r\n                    AND choujiang_people" + field03 + " = '" + ChouJiangPeopleRightArr[i].Replace("'", "''") + "'";

                    if (i < Math.Min(startIndex + batchSize, need) - 1)
                    {
                        batchSql += ";";
                    }
                }

                // 包装在事务中
                string transactionSql = "BEGIN TRANSACTION; " + batchSql + " COMMIT TRANSACTION;";

                totalUpdated += tc.ExecuteDML(DATASOURCE_STR, transactionSql);
            }
            return totalUpdated;
        }
        private void 数据导入toolStripMenuItem_Click(object sender, EventArgs e)
        {
            daoRuPeopleInfoForm sf1 = new daoRuPeopleInfoForm();
            sf1.ShowDialog();
        }

        private void 数据导出BToolStripMenuItem_Click(object sender, EventArgs e)
        {
            daoChuPeopleInfoForm sf1 = new daoChuPeopleInfoForm();
            sf1.ShowDialog();
        }

        private void 中签展示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showResultForm sf1 = new showResultForm();
            sf1.ShowDialog();
        }
        public string SafeDecrypt(string ciphertextBase64, string base64Key)
        {
            try
            {
                return Decrypt(ciphertextBase64, base64Key);
            }
            catch (InvalidCipherTextException)
            {
                // 特定错误：密文无效（如被篡改）
                return null;
            }
            catch (Exception ex)
            {
                // 其他错误
                Console.WriteLine($"解密异常: {ex.Message}");
                return null;
            }
        }
        private string GenerateRandomKey()
        {
            StringBuilder sb = new StringBuilder(16);
            byte[] randomBytes = new byte[16];
            using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                rng.GetBytes(randomBytes);
            }

            for (int i = 0; i < 16; i++)
            {
                string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789!@#$%^&*()_+";
                sb.Append(chars[randomBytes[i] % chars.Length]);
            }

            return sb.ToString();
        }
        private string Encrypt(string plaintext, string base64Key)
        {
            byte[] keyBytes = Convert.FromBase64String(base64Key);
            if (keyBytes.Length != 16)
            {
                throw new ArgumentException("Invalid key length. SM4 requires a 16-byte key.");
            }

            KeyParameter key = new KeyParameter(keyBytes);
            IBufferedCipher cipher = CipherUtilities.GetCipher("SM4/ECB/PKCS7Padding");
            cipher.Init(true, key);

            byte[] encryptedBytes = cipher.DoFinal(Encoding.UTF8.GetBytes(plaintext));
            return Convert.ToBase64String(encryptedBytes);
        }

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

            byte[] ciphertextBytes = Convert.FromBase64String(ciphertextBase64);
            byte[] decryptedBytes = cipher.DoFinal(ciphertextBytes);

            return Encoding.UTF8.GetString(decryptedBytes);
        }
        //启动本地数据库服务程序
        private void OpenExe(string ExeName, string path, bool b)
        {
            Process se = null;

            try
            {
                se = new Process();
                se.StartInfo.FileName = ExeName;
                se.StartInfo.WorkingDirectory = path;
                se.StartInfo.CreateNoWindow = true;
                se.Start();
                if (b)
                {
                    se.WaitForExit();
                }
            }
            catch (Exception readback_e1)
            {
                MessageBox.Show("系统找不到指定的文件，请联系软件开发者获取！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                MessageBox.Show(readback_e1.ToString());
            }
            finally
            {
                if (se != null)
                {
                    se.Close();
                    se.Dispose();
                }
            }
        }

        private void mainForm_Shown(object sender, EventArgs e)
        {
            if (openSQL)
            {
                OpenExe("calbevik_SQL\\Sql2k.exe", System.Windows.Forms.Application.StartupPath + "\\", false);
            }
        }
    }
}
