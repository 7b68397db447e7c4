/*
 * Shows a modal settings window that loads the stored theme name, background picture, sound
 * choices, playback flags and the fonts and colours for three text styles, lets the user change
 * them, and writes them back when Save is pressed. The constructor builds the controls, fills the
 * text boxes, radio pairs and font/colour boxes through my_settings_initi, then binds the picture
 * and sound boxes to file lists from folders under the startup path and selects the entries whose
 * names match the stored values. Every read and write goes through tc with section "CHOUJIANG",
 * one key per control, and the file settings\settings.ini. Three labels inside panel3 act as live
 * previews, and the colour and font pickers update them at once through set_my_color and the
 * FontConverter. The three SoundPlayer fields hold the current preview sounds, and both Save and
 * any form close stop them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace ChouJiang
{
    public class SystemSettingsForm : Form
    {
        normemex_class tc = new normemex_class();
        private IContainer components;

        private GroupBox groupBox1;

        private ComboBox comboBox_quickSelect;

        private TextBox textBox_bg_pic;

        private TextBox textBox_theme;

        private Label label3;

        private Label label2;

        private Label label1;

        private GroupBox groupBox2;

        private RadioButton radioButton4;

        private RadioButton radioButton3;

        private RadioButton radioButton2;

        private RadioButton radioButton1;

        private ComboBox comboBox_bgMusic;

        private ComboBox comboBox_stopMusic;

        private ComboBox comboBox_playMusic;

        private Label label4;

        private Label label8;

        private Label label6;

        private Label label7;

        private Label label5;

        private Button button1;

        private Button button2;

        private Button button5;

        private Button button4;

        private Button button3;

        private Panel panel2;

        private Panel panel1;

        private GroupBox groupBox6;

        private Button button_themeColor;

        private Button button_themeFont;

        private ComboBox comboBox_titleColor;

        private ComboBox comboBox_titleFont;

        private Label label15;

        private Label label16;

        private GroupBox groupBox3;

        private Button button_titleColor;

        private Button button_titleFont;

        private ComboBox comboBox_themeColor;

        private ComboBox comboBox_themeFont;

        private Label label9;

        private Label label10;

        private GroupBox groupBox4;

        private Button button_textColor;

        private Button button_textFont;

        private ComboBox comboBox_textColor;

        private ComboBox comboBox_textFont;

        private Label label11;

        private Label label12;

        private Label label13;

        private Label label14;

        private Label label17;

        private FontDialog fontDialog1;

        private ColorDialog colorDialog1;

        /// <summary>
        /// Converts between Font objects and invariant strings such as "黑体, 12pt, style=Bold", the
        /// same form as the preset items in the font boxes; one instance serves all three previews.
        /// </summary>
        private FontConverter fc = new FontConverter();

        /// <summary>
        /// Preview players for the start, stop and background sound. They exist from construction,
        /// so Save and FormClosing can call Stop on all three even if no preview was ever played;
        /// each preview click replaces the matching field.
        /// </summary>
        private System.Media.SoundPlayer s1 = new System.Media.SoundPlayer();
        private System.Media.SoundPlayer s2 = new System.Media.SoundPlayer();
        private System.Media.SoundPlayer s3 = new System.Media.SoundPlayer();
        private Panel panel3;

        private Panel panel4;

        private RadioButton radioButton6;

        private RadioButton radioButton5;

        private Label label18;

        private GroupBox groupBox5;

        private Label label19;

        private Button button_register;

        private Button button6;

        /// <summary>
        /// Order matters here: controls must exist before my_settings_initi writes into them, and
        /// the lists must be bound before the loops below can search them for the stored names.
        /// </summary>
        public SystemSettingsForm()
        {
            this.InitializeComponent();
            base.TopMost = false;
            base.KeyPreview = true;
            // Appends the version string to the caption set in InitializeComponent.
            base.Text = base.Text + GlobalVariables.SharedVariable_softwareVER;
            this.my_settings_initi();
            this.comboBox_quickSelect.DataSource = this.tc.get_filesList(Application.StartupPath + "\\images\\images\\", "*.jpg", "*.png", "*.jpeg");
            // Binding a data source can leave an item selected. Setting -1 clears it, so the
            // picture box ends up selected only if a stored name matches below.
            this.comboBox_quickSelect.SelectedIndex = -1;
            this.comboBox_playMusic.DataSource = this.tc.get_filesList(Application.StartupPath + "\\wavs\\start\\", "*.wav");
            this.comboBox_stopMusic.DataSource = this.tc.get_filesList(Application.StartupPath + "\\wavs\\stop\\", "*.wav");
            this.comboBox_bgMusic.DataSource = this.tc.get_filesList(Application.StartupPath + "\\wavs\\bg\\", "*.wav");
            string savedPicture = this.tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "textBox_bg_pic", 1000, Application.StartupPath + "\\settings\\settings.ini");
            // Linear search by exact string equality against the stored file name. If nothing
            // matches, the box stays unselected and textBox_bg_pic keeps whatever it already
            // holds, so a later Save writes that value back.
            for (int i = 0; i < this.comboBox_quickSelect.Items.Count; i++)
            {
                if (this.comboBox_quickSelect.Items[i].ToString() == savedPicture)
                {
                    // Changing SelectedIndex raises SelectedIndexChanged, so
                    // comboBox_quickSelect_SelectedIndexChanged copies the name into
                    // textBox_bg_pic and loads the preview picture.
                    this.comboBox_quickSelect.SelectedIndex = i;
                    break;
                }
            }
            // The sound boxes are not reset to -1 first, so when no entry matches the stored name
            // they keep the selection that data binding left.
            string savedPlayMusic = this.tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox_playMusic", 1000, Application.StartupPath + "\\settings\\settings.ini");
            for (int i = 0; i < this.comboBox_playMusic.Items.Count; i++)
            {
                if (this.comboBox_playMusic.Items[i].ToString() == savedPlayMusic)
                {
                    this.comboBox_playMusic.SelectedIndex = i;
                    break;
                }
            }
            string savedStopMusic = this.tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox_stopMusic", 1000, Application.StartupPath + "\\settings\\settings.ini");
            for (int i = 0; i < this.comboBox_stopMusic.Items.Count; i++)
            {
                if (this.comboBox_stopMusic.Items[i].ToString() == savedStopMusic)
                {
                    this.comboBox_stopMusic.SelectedIndex = i;
                    break;
                }
            }
            string savedBgMusic = this.tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox_bgMusic", 1000, Application.StartupPath + "\\settings\\settings.ini");
            for (int i = 0; i < this.comboBox_bgMusic.Items.Count; i++)
            {
                if (this.comboBox_bgMusic.Items[i].ToString() == savedBgMusic)
                {
                    this.comboBox_bgMusic.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Loads the theme text, the three yes/no flags and the six font and colour strings. A flag
        /// counts as yes only when the stored value is exactly "1"; any other value, including an
        /// empty one, selects the "no" button of the pair.
        /// </summary>
        private void my_settings_initi()
        {
            this.textBox_theme.Text = this.tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "textBox_theme", 1000, Application.StartupPath + "\\settings\\settings.ini");
            if (this.tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "bg_music", 1000, Application.StartupPath + "\\settings\\settings.ini") == "1")
            {
                this.radioButton1.Checked = true;
                this.radioButton2.Checked = false;
            }
            else
            {
                this.radioButton1.Checked = false;
                this.radioButton2.Checked = true;
            }
            if (this.tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "bg_music_PlayLooping", 1000, Application.StartupPath + "\\settings\\settings.ini") == "1")
            {
                this.radioButton3.Checked = true;
                this.radioButton4.Checked = false;
            }
            else
            {
                this.radioButton3.Checked = false;
                this.radioButton4.Checked = true;
            }
            if (this.tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "bg_pic", 1000, Application.StartupPath + "\\settings\\settings.ini") == "1")
            {
                this.radioButton5.Checked = true;
                this.radioButton6.Checked = false;
            }
            else
            {
                this.radioButton5.Checked = false;
                this.radioButton6.Checked = true;
            }
            // The saved strings go straight into Text rather than being matched against the item
            // lists, so custom values picked through the dialogs survive a reload.
            this.comboBox_themeColor.Text = this.tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox_themeColor", 1000, Application.StartupPath + "\\settings\\settings.ini");
            this.comboBox_themeFont.Text = this.tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox_themeFont", 1000, Application.StartupPath + "\\settings\\settings.ini");
            this.comboBox_titleColor.Text = this.tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox_titleColor", 1000, Application.StartupPath + "\\settings\\settings.ini");
            this.comboBox_titleFont.Text = this.tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox_titleFont", 1000, Application.StartupPath + "\\settings\\settings.ini");
            this.comboBox_textColor.Text = this.tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox_textColor", 1000, Application.StartupPath + "\\settings\\settings.ini");
            this.comboBox_textFont.Text = this.tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox_textFont", 1000, Application.StartupPath + "\\settings\\settings.ini");
            // Must run after the six combo texts are set, because it builds the preview fonts and
            // colours from them.
            this.set_font_color();
        }

        /// <summary>
        /// Applies the stored styles to the previews: label13 takes the theme font and colour,
        /// label14 the title font and colour, and label17 the name font and colour. Nothing here
        /// catches an exception from the font converter, so a font string it rejects stops the
        /// constructor.
        /// </summary>
        private void set_font_color()
        {
            this.label13.Font = (Font)this.fc.ConvertFromInvariantString(this.comboBox_themeFont.Text);
            this.set_my_color(this.label13, this.comboBox_themeColor.Text);
            this.label14.Font = (Font)this.fc.ConvertFromInvariantString(this.comboBox_titleFont.Text);
            this.set_my_color(this.label14, this.comboBox_titleColor.Text);
            this.label17.Font = (Font)this.fc.ConvertFromInvariantString(this.comboBox_textFont.Text);
            this.set_my_color(this.label17, this.comboBox_textColor.Text);
        }

        /// <summary>
        /// Plays the chosen file from wavs\start\. If Play throws, it falls back to
        /// wavs\wavs\default_start.wav, and that second Play has no guard of its own.
        /// </summary>
        private void uiButton_playTry_Click(object sender, EventArgs e)
        {
            this.s1 = new System.Media.SoundPlayer(Application.StartupPath + "\\wavs\\start\\" + this.comboBox_playMusic.Text);
            try
            {
                this.s1.Play();
            }
            catch
            {
                this.s1 = new System.Media.SoundPlayer(Application.StartupPath + "\\wavs\\wavs\\default_start.wav");
                this.s1.Play();
            }
        }

        /// <summary>
        /// Same pattern as the start preview, using wavs\stop\ and the default_stop.wav fallback.
        /// </summary>
        private void uiButton_stopTry_Click(object sender, EventArgs e)
        {
            this.s2 = new System.Media.SoundPlayer(Application.StartupPath + "\\wavs\\stop\\" + this.comboBox_stopMusic.Text);
            try
            {
                this.s2.Play();
            }
            catch
            {
                this.s2 = new System.Media.SoundPlayer(Application.StartupPath + "\\wavs\\wavs\\default_stop.wav");
                this.s2.Play();
            }
        }

        /// <summary>
        /// Same pattern again, using wavs\bg\ and the default_bg.wav fallback; the preview plays
        /// once, whatever the looping flag says.
        /// </summary>
        private void uiButton_bgTry_Click(object sender, EventArgs e)
        {
            this.s3 = new System.Media.SoundPlayer(Application.StartupPath + "\\wavs\\bg\\" + this.comboBox_bgMusic.Text);
            try
            {
                this.s3.Play();
            }
            catch
            {
                this.s3 = new System.Media.SoundPlayer(Application.StartupPath + "\\wavs\\wavs\\default_bg.wav");
                this.s3.Play();
            }
        }

        /// <summary>
        /// Stops the previews, then writes every setting back under the same keys my_settings_initi
        /// and the constructor read. Text fields and combo texts are stored as shown. Each radio
        /// pair is stored as "1" or "0", matching the exact "1" test used on load.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.s1.Stop();
            this.s2.Stop();
            this.s3.Stop();
            this.tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "textBox_theme", this.textBox_theme.Text, Application.StartupPath + "\\settings\\settings.ini");
            this.tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "textBox_bg_pic", this.textBox_bg_pic.Text, Application.StartupPath + "\\settings\\settings.ini");
            this.tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "comboBox_playMusic", this.comboBox_playMusic.Text, Application.StartupPath + "\\settings\\settings.ini");
            this.tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "comboBox_stopMusic", this.comboBox_stopMusic.Text, Application.StartupPath + "\\settings\\settings.ini");
            this.tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "comboBox_bgMusic", this.comboBox_bgMusic.Text, Application.StartupPath + "\\settings\\settings.ini");
            // Only radioButton1, radioButton3 and radioButton5 are consulted; their partner
            // buttons are never read when saving.
            if (this.radioButton1.Checked)
            {
                this.tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "bg_music", "1", Application.StartupPath + "\\settings\\settings.ini");
            }
            else
            {
                this.tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "bg_music", "0", Application.StartupPath + "\\settings\\settings.ini");
            }
            if (this.radioButton3.Checked)
            {
                this.tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "bg_music_PlayLooping", "1", Application.StartupPath + "\\settings\\settings.ini");
            }
            else
            {
                this.tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "bg_music_PlayLooping", "0", Application.StartupPath + "\\settings\\settings.ini");
            }
            if (this.radioButton5.Checked)
            {
                this.tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "bg_pic", "1", Application.StartupPath + "\\settings\\settings.ini");
            }
            else
            {
                this.tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "bg_pic", "0", Application.StartupPath + "\\settings\\settings.ini");
            }
            this.tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "comboBox_themeColor", this.comboBox_themeColor.Text, Application.StartupPath + "\\settings\\settings.ini");
            this.tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "comboBox_themeFont", this.comboBox_themeFont.Text, Application.StartupPath + "\\settings\\settings.ini");
            this.tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "comboBox_titleColor", this.comboBox_titleColor.Text, Application.StartupPath + "\\settings\\settings.ini");
            this.tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "comboBox_titleFont", this.comboBox_titleFont.Text, Application.StartupPath + "\\settings\\settings.ini");
            this.tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "comboBox_textColor", this.comboBox_textColor.Text, Application.StartupPath + "\\settings\\settings.ini");
            this.tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "comboBox_textFont", this.comboBox_textFont.Text, Application.StartupPath + "\\settings\\settings.ini");
            MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Closing here also raises FormClosing, which stops the players a second time; that
            // call is harmless.
            base.Close();
        }

        /// <summary>
        /// Leaves without writing anything, so all edits made in the form are dropped; FormClosing
        /// still stops the previews.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// The yes/no pairs 1/2 and 3/4 set both buttons explicitly on click, in addition to being
        /// grouped in panel1 and panel2. Pair 5/6 has no click handler and relies only on panel4
        /// grouping.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            this.radioButton1.Checked = true;
            this.radioButton2.Checked = false;
        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            this.radioButton1.Checked = false;
            this.radioButton2.Checked = true;
        }

        private void radioButton3_Click(object sender, EventArgs e)
        {
            this.radioButton3.Checked = true;
            this.radioButton4.Checked = false;
        }

        private void radioButton4_Click(object sender, EventArgs e)
        {
            this.radioButton3.Checked = false;
            this.radioButton4.Checked = true;
        }

        /// <summary>
        /// Runs on every close path, including the title bar and Save, so no preview keeps playing
        /// after the window is gone.
        /// </summary>
        private void SystemSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.s1.Stop();
            this.s2.Stop();
            this.s3.Stop();
        }

        /// <summary>
        /// Expects the fixed-width form "RGB:rrr,ggg,bbb" and slices three digits at offsets 4, 8
        /// and 12. For example, "RGB:255,128,000" gives 255, 128, 0. An unpadded "RGB:5,10,20"
        /// yields "5,1" at offset 4, fails to parse, and falls back to yellow (255,255,0). A short
        /// or null string, or a component above 255 that Color.FromArgb rejects, takes the same
        /// fallback.
        /// </summary>
        private void set_my_color(Label l, string s)
        {
            try
            {
                l.ForeColor = Color.FromArgb(int.Parse(s.Substring(4, 3)), int.Parse(s.Substring(8, 3)), int.Parse(s.Substring(12, 3)));
            }
            catch
            {
                l.ForeColor = Color.FromArgb(255, 255, 0);
            }
        }

        /// <summary>
        /// On OK, each channel is zero-padded to three digits (R=5 becomes "005") so the text
        /// matches the offsets set_my_color slices, and then the theme preview is recoloured.
        /// Cancel leaves the box and the preview unchanged.
        /// </summary>
        private void button_themeColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                int r = this.colorDialog1.Color.R;
                int g = this.colorDialog1.Color.G;
                int b = this.colorDialog1.Color.B;
                this.comboBox_themeColor.Text = "RGB:" + r.ToString().PadLeft(3, '0') + "," + g.ToString().PadLeft(3, '0') + "," + b.ToString().PadLeft(3, '0');
                this.set_my_color(this.label13, this.comboBox_themeColor.Text);
            }
        }

        /// <summary>
        /// The chosen font is turned into its invariant string for storage and then parsed back, so
        /// the preview shows exactly what the saved text will produce on the next load.
        /// </summary>
        private void button_themeFont_Click(object sender, EventArgs e)
        {
            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                this.comboBox_themeFont.Text = this.fc.ConvertToInvariantString(this.fontDialog1.Font);
                this.label13.Font = (Font)this.fc.ConvertFromInvariantString(this.comboBox_themeFont.Text);
            }
        }

        /// <summary>
        /// Title variant of the colour picker; it writes comboBox_titleColor and recolours label14.
        /// </summary>
        private void button_titleColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                int r = this.colorDialog1.Color.R;
                int g = this.colorDialog1.Color.G;
                int b = this.colorDialog1.Color.B;
                this.comboBox_titleColor.Text = "RGB:" + r.ToString().PadLeft(3, '0') + "," + g.ToString().PadLeft(3, '0') + "," + b.ToString().PadLeft(3, '0');
                this.set_my_color(this.label14, this.comboBox_titleColor.Text);
            }
        }

        /// <summary>
        /// Title variant of the font picker; it writes comboBox_titleFont and sets label14's font.
        /// </summary>
        private void button_titleFont_Click(object sender, EventArgs e)
        {
            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                this.comboBox_titleFont.Text = this.fc.ConvertToInvariantString(this.fontDialog1.Font);
                this.label14.Font = (Font)this.fc.ConvertFromInvariantString(this.comboBox_titleFont.Text);
            }
        }

        /// <summary>
        /// Name-text variant of the colour picker; it writes comboBox_textColor and recolours
        /// label17.
        /// </summary>
        private void button_textColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                int r = this.colorDialog1.Color.R;
                int g = this.colorDialog1.Color.G;
                int b = this.colorDialog1.Color.B;
                this.comboBox_textColor.Text = "RGB:" + r.ToString().PadLeft(3, '0') + "," + g.ToString().PadLeft(3, '0') + "," + b.ToString().PadLeft(3, '0');
                this.set_my_color(this.label17, this.comboBox_textColor.Text);
            }
        }

        /// <summary>
        /// Name-text variant of the font picker; it writes comboBox_textFont and sets label17's
        /// font.
        /// </summary>
        private void button_textFont_Click(object sender, EventArgs e)
        {
            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                this.comboBox_textFont.Text = this.fc.ConvertToInvariantString(this.fontDialog1.Font);
                this.label17.Font = (Font)this.fc.ConvertFromInvariantString(this.comboBox_textFont.Text);
            }
        }

        /// <summary>
        /// Blank text is skipped, which covers the reset to -1 in the constructor. Otherwise the
        /// file name goes into textBox_bg_pic and images\images\&lt;name&gt; becomes panel3's
        /// background. Image.FromFile throws for a missing or unreadable file, and nothing here
        /// catches it.
        /// </summary>
        private void comboBox_quickSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox_quickSelect.Text.Trim() != "")
            {
                this.textBox_bg_pic.Text = this.comboBox_quickSelect.Text;
                this.panel3.BackgroundImage = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "images", "images", this.textBox_bg_pic.Text));
            }
        }

        /// <summary>
        /// Opens RegisterForm modally; this form waits until that window closes.
        /// </summary>
        private void button_register_Click(object sender, EventArgs e)
        {
            RegisterForm registerForm = new RegisterForm();
            registerForm.ShowDialog();
        }

        /// <summary>
        /// The whole preview panel, shown with a hand cursor, opens a fixed web address through
        /// Process.Start when clicked.
        /// </summary>
        private void panel3_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example");
        }

        /// <summary>
        /// Opens SpecialForm modally. Nothing it changes is read back here, and this form's Save
        /// does not include it.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            SpecialForm otherSettingsForm = new SpecialForm();
            otherSettingsForm.ShowDialog();
        }

        /// <summary>
        /// Disposes the components container only for an explicit dispose; the base Form then
        /// releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions every control inside SuspendLayout/ResumeLayout and wires the event
        /// handlers. The colour boxes are preloaded with strings in the padded "RGB:rrr,ggg,bbb"
        /// form that set_my_color slices, and the font boxes with strings the FontConverter parses.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SystemSettingsForm));
            this.groupBox1 = new GroupBox();
            this.comboBox_quickSelect = new ComboBox();
            this.textBox_bg_pic = new TextBox();
            this.textBox_theme = new TextBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.panel4 = new Panel();
            this.radioButton6 = new RadioButton();
            this.radioButton5 = new RadioButton();
            this.label18 = new Label();
            this.panel2 = new Panel();
            this.radioButton4 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.panel1 = new Panel();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.button5 = new Button();
            this.button4 = new Button();
            this.button3 = new Button();
            this.comboBox_bgMusic = new ComboBox();
            this.comboBox_stopMusic = new ComboBox();
            this.comboBox_playMusic = new ComboBox();
            this.label4 = new Label();
            this.label8 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label5 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.groupBox6 = new GroupBox();
            this.button_themeColor = new Button();
            this.button_themeFont = new Button();
            this.comboBox_themeColor = new ComboBox();
            this.comboBox_themeFont = new ComboBox();
            this.label15 = new Label();
            this.label16 = new Label();
            this.comboBox_titleColor = new ComboBox();
            this.comboBox_titleFont = new ComboBox();
            this.groupBox3 = new GroupBox();
            this.button_titleColor = new Button();
            this.button_titleFont = new Button();
            this.label9 = new Label();
            this.label10 = new Label();
            this.groupBox4 = new GroupBox();
            this.button_textColor = new Button();
            this.button_textFont = new Button();
            this.comboBox_textColor = new ComboBox();
            this.comboBox_textFont = new ComboBox();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label17 = new Label();
            this.fontDialog1 = new FontDialog();
            this.colorDialog1 = new ColorDialog();
            this.panel3 = new Panel();
            this.groupBox5 = new GroupBox();
            this.label19 = new Label();
            this.button_register = new Button();
            this.button6 = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.comboBox_quickSelect);
            this.groupBox1.Controls.Add(this.textBox_bg_pic);
            this.groupBox1.Controls.Add(this.textBox_theme);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(16, 16);
            this.groupBox1.Margin = new Padding(4, 4, 4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(4, 4, 4, 4);
            this.groupBox1.Size = new Size(795, 120);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "系统主题名称和背景图片";
            this.comboBox_quickSelect.FormattingEnabled = true;
            this.comboBox_quickSelect.Location = new Point(461, 69);
            this.comboBox_quickSelect.Margin = new Padding(4, 4, 4, 4);
            this.comboBox_quickSelect.Name = "comboBox_quickSelect";
            this.comboBox_quickSelect.Size = new Size(307, 24);
            this.comboBox_quickSelect.TabIndex = 3;
            this.comboBox_quickSelect.SelectedIndexChanged += new EventHandler(this.comboBox_quickSelect_SelectedIndexChanged);
            this.textBox_bg_pic.Location = new Point(112, 68);
            this.textBox_bg_pic.Margin = new Padding(4, 4, 4, 4);
            this.textBox_bg_pic.Name = "textBox_bg_pic";
            this.textBox_bg_pic.Size = new Size(213, 26);
            this.textBox_bg_pic.TabIndex = 2;
            this.textBox_theme.Location = new Point(112, 32);
            this.textBox_theme.Margin = new Padding(4, 4, 4, 4);
            this.textBox_theme.Name = "textBox_theme";
            this.textBox_theme.Size = new Size(656, 26);
            this.textBox_theme.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(335, 75);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(119, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "快速选择背景：";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(21, 73);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(87, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "默认背景：";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(21, 37);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(87, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "系统主题：";
            this.groupBox2.Controls.Add(this.panel4);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.button5);
            this.groupBox2.Controls.Add(this.button4);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Controls.Add(this.comboBox_bgMusic);
            this.groupBox2.Controls.Add(this.comboBox_stopMusic);
            this.groupBox2.Controls.Add(this.comboBox_playMusic);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new Point(16, 144);
            this.groupBox2.Margin = new Padding(4, 4, 4, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(4, 4, 4, 4);
            this.groupBox2.Size = new Size(795, 139);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "背景音乐";
            this.panel4.Controls.Add(this.radioButton6);
            this.panel4.Controls.Add(this.radioButton5);
            this.panel4.Location = new Point(647, 99);
            this.panel4.Margin = new Padding(4, 4, 4, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(123, 29);
            this.panel4.TabIndex = 8;
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new Point(59, 4);
            this.radioButton6.Margin = new Padding(4, 4, 4, 4);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new Size(41, 20);
            this.radioButton6.TabIndex = 4;
            this.radioButton6.TabStop = true;
            this.radioButton6.Text = "否";
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new Point(4, 4);
            this.radioButton5.Margin = new Padding(4, 4, 4, 4);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new Size(41, 20);
            this.radioButton5.TabIndex = 4;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = "是";
            this.radioButton5.UseVisualStyleBackColor = true;
            this.label18.AutoSize = true;
            this.label18.Location = new Point(492, 105);
            this.label18.Margin = new Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new Size(151, 16);
            this.label18.TabIndex = 7;
            this.label18.Text = "摇号界面图片切换：";
            this.panel2.Controls.Add(this.radioButton4);
            this.panel2.Controls.Add(this.radioButton3);
            this.panel2.Location = new Point(647, 61);
            this.panel2.Margin = new Padding(4, 4, 4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(123, 29);
            this.panel2.TabIndex = 6;
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new Point(59, 4);
            this.radioButton4.Margin = new Padding(4, 4, 4, 4);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new Size(41, 20);
            this.radioButton4.TabIndex = 4;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "否";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.Click += new EventHandler(this.radioButton4_Click);
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new Point(4, 4);
            this.radioButton3.Margin = new Padding(4, 4, 4, 4);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(41, 20);
            this.radioButton3.TabIndex = 4;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "是";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Click += new EventHandler(this.radioButton3_Click);
            this.panel1.Controls.Add(this.radioButton2);
            this.panel1.Controls.Add(this.radioButton1);
            this.panel1.Location = new Point(647, 23);
            this.panel1.Margin = new Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(123, 31);
            this.panel1.TabIndex = 5;
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(61, 5);
            this.radioButton2.Margin = new Padding(4, 4, 4, 4);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(41, 20);
            this.radioButton2.TabIndex = 4;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "否";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Click += new EventHandler(this.radioButton2_Click);
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new Point(7, 5);
            this.radioButton1.Margin = new Padding(4, 4, 4, 4);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(41, 20);
            this.radioButton1.TabIndex = 4;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "是";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new EventHandler(this.radioButton1_Click);
            this.button5.Location = new Point(367, 93);
            this.button5.Margin = new Padding(4, 4, 4, 4);
            this.button5.Name = "button5";
            this.button5.Size = new Size(100, 31);
            this.button5.TabIndex = 2;
            this.button5.Text = "试听";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.uiButton_bgTry_Click);
            this.button4.Location = new Point(367, 59);
            this.button4.Margin = new Padding(4, 4, 4, 4);
            this.button4.Name = "button4";
            this.button4.Size = new Size(100, 31);
            this.button4.TabIndex = 2;
            this.button4.Text = "试听";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.uiButton_stopTry_Click);
            this.button3.Location = new Point(367, 24);
            this.button3.Margin = new Padding(4, 4, 4, 4);
            this.button3.Name = "button3";
            this.button3.Size = new Size(100, 31);
            this.button3.TabIndex = 2;
            this.button3.Text = "试听";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.uiButton_playTry_Click);
            this.comboBox_bgMusic.FormattingEnabled = true;
            this.comboBox_bgMusic.Location = new Point(112, 95);
            this.comboBox_bgMusic.Margin = new Padding(4, 4, 4, 4);
            this.comboBox_bgMusic.Name = "comboBox_bgMusic";
            this.comboBox_bgMusic.Size = new Size(244, 24);
            this.comboBox_bgMusic.TabIndex = 3;
            this.comboBox_stopMusic.FormattingEnabled = true;
            this.comboBox_stopMusic.Location = new Point(112, 61);
            this.comboBox_stopMusic.Margin = new Padding(4, 4, 4, 4);
            this.comboBox_stopMusic.Name = "comboBox_stopMusic";
            this.comboBox_stopMusic.Size = new Size(244, 24);
            this.comboBox_stopMusic.TabIndex = 3;
            this.comboBox_playMusic.FormattingEnabled = true;
            this.comboBox_playMusic.Location = new Point(112, 27);
            this.comboBox_playMusic.Margin = new Padding(4, 4, 4, 4);
            this.comboBox_playMusic.Name = "comboBox_playMusic";
            this.comboBox_playMusic.Size = new Size(244, 24);
            this.comboBox_playMusic.TabIndex = 3;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(21, 31);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(87, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "摇号音乐：";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(492, 68);
            this.label8.Margin = new Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(151, 16);
            this.label8.TabIndex = 0;
            this.label8.Text = "会场音乐是否循环：";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(21, 99);
            this.label6.Margin = new Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(87, 16);
            this.label6.TabIndex = 0;
            this.label6.Text = "会场音乐：";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(492, 31);
            this.label7.Margin = new Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(151, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "会场音乐是否启用：";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(21, 67);
            this.label5.Margin = new Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(87, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "结束音乐：";
            this.button1.Location = new Point(1041, 16);
            this.button1.Margin = new Padding(4, 4, 4, 4);
            this.button1.Name = "button1";
            this.button1.Size = new Size(80, 31);
            this.button1.TabIndex = 2;
            this.button1.Text = "保存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(1132, 16);
            this.button2.Margin = new Padding(4, 4, 4, 4);
            this.button2.Name = "button2";
            this.button2.Size = new Size(80, 31);
            this.button2.TabIndex = 2;
            this.button2.Text = "退出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.groupBox6.Controls.Add(this.button_themeColor);
            this.groupBox6.Controls.Add(this.button_themeFont);
            this.groupBox6.Controls.Add(this.comboBox_themeColor);
            this.groupBox6.Controls.Add(this.comboBox_themeFont);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Location = new Point(16, 291);
            this.groupBox6.Margin = new Padding(4, 4, 4, 4);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new Padding(4, 4, 4, 4);
            this.groupBox6.Size = new Size(393, 123);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "主题";
            this.button_themeColor.Location = new Point(283, 33);
            this.button_themeColor.Margin = new Padding(4, 4, 4, 4);
            this.button_themeColor.Name = "button_themeColor";
            this.button_themeColor.Size = new Size(100, 31);
            this.button_themeColor.TabIndex = 37;
            this.button_themeColor.Text = "选择颜色";
            this.button_themeColor.UseVisualStyleBackColor = true;
            this.button_themeColor.Click += new EventHandler(this.button_themeColor_Click);
            this.button_themeFont.Location = new Point(283, 69);
            this.button_themeFont.Margin = new Padding(4, 4, 4, 4);
            this.button_themeFont.Name = "button_themeFont";
            this.button_themeFont.Size = new Size(100, 31);
            this.button_themeFont.TabIndex = 37;
            this.button_themeFont.Text = "选择字体";
            this.button_themeFont.UseVisualStyleBackColor = true;
            this.button_themeFont.Click += new EventHandler(this.button_themeFont_Click);
            this.comboBox_themeColor.FormattingEnabled = true;
            this.comboBox_themeColor.Items.AddRange(new object[] { "RGB:000,000,000", "RGB:255,000,000", "RGB:255,255,000", "RGB:255,255,255", "RGB:000,255,000", "RGB:000,255,255", "RGB:000,000,255", "RGB:255,000,255" });
            this.comboBox_themeColor.Location = new Point(73, 35);
            this.comboBox_themeColor.Margin = new Padding(4, 4, 4, 4);
            this.comboBox_themeColor.Name = "comboBox_themeColor";
            this.comboBox_themeColor.Size = new Size(200, 24);
            this.comboBox_themeColor.TabIndex = 36;
            this.comboBox_themeFont.FormattingEnabled = true;
            this.comboBox_themeFont.Items.AddRange(new object[] { "黑体, 10pt, style=Bold", "黑体, 11pt, style=Bold", "黑体, 12pt, style=Bold", "黑体, 13pt, style=Bold", "黑体, 14pt, style=Bold", "黑体, 15pt, style=Bold", "黑体, 16pt, style=Bold", "黑体, 17pt, style=Bold", "黑体, 18pt, style=Bold", "黑体, 19pt, style=Bold", "黑体, 20pt, style=Bold", "黑体, 21pt, style=Bold", "黑体, 22pt, style=Bold", "黑体, 23pt, style=Bold", "黑体, 24pt, style=Bold", "黑体, 25pt, style=Bold", "黑体, 26pt, style=Bold", "黑体, 27pt, style=Bold", "黑体, 28pt, style=Bold", "黑体, 29pt, style=Bold", "黑体, 30pt, style=Bold", "黑体, 40pt, style=Bold", "黑体, 50pt, style=Bold", "黑体, 60pt, style=Bold", "黑体, 70pt, style=Bold", "黑体, 80pt, style=Bold", "黑体, 90pt, style=Bold", "黑体, 100pt, style=Bold" });
            this.comboBox_themeFont.Location = new Point(73, 71);
            this.comboBox_themeFont.Margin = new Padding(4, 4, 4, 4);
            this.comboBox_themeFont.Name = "comboBox_themeFont";
            this.comboBox_themeFont.Size = new Size(200, 24);
            this.comboBox_themeFont.TabIndex = 36;
            this.label15.AutoSize = true;
            this.label15.ForeColor = SystemColors.MenuHighlight;
            this.label15.Location = new Point(11, 40);
            this.label15.Margin = new Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new Size(55, 16);
            this.label15.TabIndex = 33;
            this.label15.Text = "颜色：";
            this.label16.AutoSize = true;
            this.label16.ForeColor = SystemColors.MenuHighlight;
            this.label16.Location = new Point(11, 76);
            this.label16.Margin = new Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new Size(55, 16);
            this.label16.TabIndex = 33;
            this.label16.Text = "字体：";
            this.comboBox_titleColor.FormattingEnabled = true;
            this.comboBox_titleColor.Items.AddRange(new object[] { "RGB:000,000,000", "RGB:255,000,000", "RGB:255,255,000", "RGB:255,255,255", "RGB:000,255,000", "RGB:000,255,255", "RGB:000,000,255", "RGB:255,000,255" });
            this.comboBox_titleColor.Location = new Point(73, 35);
            this.comboBox_titleColor.Margin = new Padding(4, 4, 4, 4);
            this.comboBox_titleColor.Name = "comboBox_titleColor";
            this.comboBox_titleColor.Size = new Size(200, 24);
            this.comboBox_titleColor.TabIndex = 36;
            this.comboBox_titleFont.FormattingEnabled = true;
            this.comboBox_titleFont.Items.AddRange(new object[] { "黑体, 10pt, style=Bold", "黑体, 11pt, style=Bold", "黑体, 12pt, style=Bold", "黑体, 13pt, style=Bold", "黑体, 14pt, style=Bold", "黑体, 15pt, style=Bold", "黑体, 16pt, style=Bold", "黑体, 17pt, style=Bold", "黑体, 18pt, style=Bold", "黑体, 19pt, style=Bold", "黑体, 20pt, style=Bold", "黑体, 21pt, style=Bold", "黑体, 22pt, style=Bold", "黑体, 23pt, style=Bold", "黑体, 24pt, style=Bold", "黑体, 25pt, style=Bold", "黑体, 26pt, style=Bold", "黑体, 27pt, style=Bold", "黑体, 28pt, style=Bold", "黑体, 29pt, style=Bold", "黑体, 30pt, style=Bold", "黑体, 40pt, style=Bold", "黑体, 50pt, style=Bold", "黑体, 60pt, style=Bold", "黑体, 70pt, style=Bold", "黑体, 80pt, style=Bold", "黑体, 90pt, style=Bold", "黑体, 100pt, style=Bold" });
            this.comboBox_titleFont.Location = new Point(73, 71);
            this.comboBox_titleFont.Margin = new Padding(4, 4, 4, 4);
            this.comboBox_titleFont.Name = "comboBox_titleFont";
            this.comboBox_titleFont.Size = new Size(200, 24);
            this.comboBox_titleFont.TabIndex = 36;
            this.groupBox3.Controls.Add(this.button_titleColor);
            this.groupBox3.Controls.Add(this.button_titleFont);
            this.groupBox3.Controls.Add(this.comboBox_titleColor);
            this.groupBox3.Controls.Add(this.comboBox_titleFont);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Location = new Point(417, 291);
            this.groupBox3.Margin = new Padding(4, 4, 4, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new Padding(4, 4, 4, 4);
            this.groupBox3.Size = new Size(393, 123);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "标题";
            this.button_titleColor.Location = new Point(283, 33);
            this.button_titleColor.Margin = new Padding(4, 4, 4, 4);
            this.button_titleColor.Name = "button_titleColor";
            this.button_titleColor.Size = new Size(100, 31);
            this.button_titleColor.TabIndex = 37;
            this.button_titleColor.Text = "选择颜色";
            this.button_titleColor.UseVisualStyleBackColor = true;
            this.button_titleColor.Click += new EventHandler(this.button_titleColor_Click);
            this.button_titleFont.Location = new Point(283, 69);
            this.button_titleFont.Margin = new Padding(4, 4, 4, 4);
            this.button_titleFont.Name = "button_titleFont";
            this.button_titleFont.Size = new Size(100, 31);
            this.button_titleFont.TabIndex = 37;
            this.button_titleFont.Text = "选择字体";
            this.button_titleFont.UseVisualStyleBackColor = true;
            this.button_titleFont.Click += new EventHandler(this.button_titleFont_Click);
            this.label9.AutoSize = true;
            this.label9.ForeColor = SystemColors.MenuHighlight;
            this.label9.Location = new Point(11, 40);
            this.label9.Margin = new Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(55, 16);
            this.label9.TabIndex = 33;
            this.label9.Text = "颜色：";
            this.label10.AutoSize = true;
            this.label10.ForeColor = SystemColors.MenuHighlight;
            this.label10.Location = new Point(11, 76);
            this.label10.Margin = new Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(55, 16);
            this.label10.TabIndex = 33;
            this.label10.Text = "字体：";
            this.groupBox4.Controls.Add(this.button_textColor);
            this.groupBox4.Controls.Add(this.button_textFont);
            this.groupBox4.Controls.Add(this.comboBox_textColor);
            this.groupBox4.Controls.Add(this.comboBox_textFont);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Location = new Point(819, 291);
            this.groupBox4.Margin = new Padding(4, 4, 4, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new Padding(4, 4, 4, 4);
            this.groupBox4.Size = new Size(393, 123);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "名字";
            this.button_textColor.Location = new Point(283, 33);
            this.button_textColor.Margin = new Padding(4, 4, 4, 4);
            this.button_textColor.Name = "button_textColor";
            this.button_textColor.Size = new Size(100, 31);
            this.button_textColor.TabIndex = 37;
            this.button_textColor.Text = "选择颜色";
            this.button_textColor.UseVisualStyleBackColor = true;
            this.button_textColor.Click += new EventHandler(this.button_textColor_Click);
            this.button_textFont.Location = new Point(283, 69);
            this.button_textFont.Margin = new Padding(4, 4, 4, 4);
            this.button_textFont.Name = "button_textFont";
            this.button_textFont.Size = new Size(100, 31);
            this.button_textFont.TabIndex = 37;
            this.button_textFont.Text = "选择字体";
            this.button_textFont.UseVisualStyleBackColor = true;
            this.button_textFont.Click += new EventHandler(this.button_textFont_Click);
            this.comboBox_textColor.FormattingEnabled = true;
            this.comboBox_textColor.Items.AddRange(new object[] { "RGB:000,000,000", "RGB:255,000,000", "RGB:255,255,000", "RGB:255,255,255", "RGB:000,255,000", "RGB:000,255,255", "RGB:000,000,255", "RGB:255,000,255" });
            this.comboBox_textColor.Location = new Point(73, 36);
            this.comboBox_textColor.Margin = new Padding(4, 4, 4, 4);
            this.comboBox_textColor.Name = "comboBox_textColor";
            this.comboBox_textColor.Size = new Size(200, 24);
            this.comboBox_textColor.TabIndex = 36;
            this.comboBox_textFont.FormattingEnabled = true;
            this.comboBox_textFont.Items.AddRange(new object[] { "黑体, 10pt, style=Bold", "黑体, 11pt, style=Bold", "黑体, 12pt, style=Bold", "黑体, 13pt, style=Bold", "黑体, 14pt, style=Bold", "黑体, 15pt, style=Bold", "黑体, 16pt, style=Bold", "黑体, 17pt, style=Bold", "黑体, 18pt, style=Bold", "黑体, 19pt, style=Bold", "黑体, 20pt, style=Bold", "黑体, 21pt, style=Bold", "黑体, 22pt, style=Bold", "黑体, 23pt, style=Bold", "黑体, 24pt, style=Bold", "黑体, 25pt, style=Bold", "黑体, 26pt, style=Bold", "黑体, 27pt, style=Bold", "黑体, 28pt, style=Bold", "黑体, 29pt, style=Bold", "黑体, 30pt, style=Bold", "黑体, 40pt, style=Bold", "黑体, 50pt, style=Bold", "黑体, 60pt, style=Bold", "黑体, 70pt, style=Bold", "黑体, 80pt, style=Bold", "黑体, 90pt, style=Bold", "黑体, 100pt, style=Bold" });
            this.comboBox_textFont.Location = new Point(73, 72);
            this.comboBox_textFont.Margin = new Padding(4, 4, 4, 4);
            this.comboBox_textFont.Name = "comboBox_textFont";
            this.comboBox_textFont.Size = new Size(200, 24);
            this.comboBox_textFont.TabIndex = 36;
            this.label11.AutoSize = true;
            this.label11.ForeColor = SystemColors.MenuHighlight;
            this.label11.Location = new Point(11, 40);
            this.label11.Margin = new Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(55, 16);
            this.label11.TabIndex = 33;
            this.label11.Text = "颜色：";
            this.label12.AutoSize = true;
            this.label12.ForeColor = SystemColors.MenuHighlight;
            this.label12.Location = new Point(11, 76);
            this.label12.Margin = new Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new Size(55, 16);
            this.label12.TabIndex = 33;
            this.label12.Text = "字体：";
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.Transparent;
            this.label13.Location = new Point(11, 36);
            this.label13.Margin = new Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new Size(71, 16);
            this.label13.TabIndex = 4;
            this.label13.Text = "示例文本";
            this.label14.AutoSize = true;
            this.label14.BackColor = Color.Transparent;
            this.label14.Location = new Point(412, 36);
            this.label14.Margin = new Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new Size(71, 16);
            this.label14.TabIndex = 4;
            this.label14.Text = "示例文本";
            this.label17.AutoSize = true;
            this.label17.BackColor = Color.Transparent;
            this.label17.Location = new Point(813, 36);
            this.label17.Margin = new Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new Size(71, 16);
            this.label17.TabIndex = 4;
            this.label17.Text = "示例文本";
            this.panel3.BackgroundImage = (Image)resources.GetObject("panel3.BackgroundImage");
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Cursor = Cursors.Hand;
            this.panel3.Location = new Point(16, 421);
            this.panel3.Margin = new Padding(4, 4, 4, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1196, 273);
            this.panel3.TabIndex = 6;
            this.panel3.Click += new EventHandler(this.panel3_Click);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Location = new Point(819, 65);
            this.groupBox5.Margin = new Padding(4, 4, 4, 4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new Padding(4, 4, 4, 4);
            this.groupBox5.Size = new Size(391, 217);
            this.groupBox5.TabIndex = 7;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "快捷键说明";
            this.label19.AutoSize = true;
            this.label19.ForeColor = Color.Blue;
            this.label19.Location = new Point(11, 39);
            this.label19.Margin = new Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new Size(295, 112);
            this.label19.TabIndex = 0;
            this.label19.Text = "M 播放/暂停音乐\r\n\r\n     向上箭头 上一首 向下箭头 下一首\r\n\r\nP 显示设置背景图片\r\n\r\n     page up 上一张 page down 下一张\r\n";
            this.button_register.Location = new Point(937, 16);
            this.button_register.Margin = new Padding(4, 4, 4, 4);
            this.button_register.Name = "button_register";
            this.button_register.Size = new Size(93, 31);
            this.button_register.TabIndex = 2;
            this.button_register.Text = "注册授权";
            this.button_register.UseVisualStyleBackColor = true;
            this.button_register.Click += new EventHandler(this.button_register_Click);
            this.button6.Location = new Point(833, 16);
            this.button6.Margin = new Padding(4, 4, 4, 4);
            this.button6.Name = "button6";
            this.button6.Size = new Size(93, 31);
            this.button6.TabIndex = 2;
            this.button6.Text = "其他设置";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new EventHandler(this.button6_Click);
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(1225, 711);
            base.Controls.Add(this.groupBox5);
            base.Controls.Add(this.groupBox4);
            base.Controls.Add(this.groupBox3);
            base.Controls.Add(this.groupBox6);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button_register);
            base.Controls.Add(this.button6);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.panel3);
            this.Font = new Font("宋体", 12f);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Margin = new Padding(4, 4, 4, 4);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SystemSettingsForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "系统设置";
            base.FormClosing += new FormClosingEventHandler(this.SystemSettingsForm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
