/*
 * Tests mainForm's start-up, help, re-initialise, close and keyboard handlers by calling them
 * directly through H. The load test deletes jiaMi.json and RegCode.ini first, so their content can
 * only come from that load. Message boxes are answered by H.Answer, which also returns their
 * texts. The theme test writes a new theme to the ini and puts "抽签系统" back in a finally block,
 * because other tests expect that title.
 */
using System.IO;
using System.Windows.Forms;
using ChouJiang;
using Xunit;

[Collection("db")]
public class MainFormTests
{
    public MainFormTests()
    {
        H.Reset();
    }

    [Fact]
    public void Start_shows_the_theme_and_load_writes_the_machine_files()
    {
        File.Delete(Path.Combine(H.Dir, "settings", "jiaMi.json"));
        File.Delete(Path.Combine(H.Dir, "settings", "RegCode.ini"));
        var form = new mainForm();
        // Load sets the title from the ini, shows the main picture and writes both machine files.
        H.Click(form, "mainForm_Load");

        Assert.Equal("抽签系统", H.Get<Label>(form, "label_titleCenterMiddle").Text);
        Assert.NotNull(H.Get<PictureBox>(form, "pictureBox_main").Image);
        Assert.Contains("MachineCode", File.ReadAllText(Path.Combine(H.Dir, "settings", "jiaMi.json")));
        Assert.Contains(MIVINO.MIVINO.GetLocalRegCode(), File.ReadAllText(Path.Combine(H.Dir, "settings", "RegCode.ini")));
    }

    [Fact]
    public void Start_button_before_ready_and_the_help_menu_show_the_instructions()
    {
        var form = new mainForm();
        var messages = H.Answer(() =>
        {
            // Both the start button before 准备就绪 and the help menu show the same instructions text.
            H.Click(form, "pictureBox1_Click");
            H.Click(form, "关于软件IToolStripMenuItem_Click");
        });
        Assert.Equal(2, messages.Count);
        Assert.All(messages, m => Assert.StartsWith("首先导入数据", m));
    }

    [Fact]
    public void Ready_again_asks_and_starts_over_from_the_first_round()
    {
        H.AddPeople(2);
        H.AddRound("一等奖", 1, "R1");
        var form = new mainForm();
        H.Click(form, "准备就绪ToolStripMenuItem_Click");
        H.Answer(() =>
        {
            H.StartStop(form);
        });
        // One start-stop cycle advances CurrentRound from 0 to 1.
        Assert.Equal(1, H.Get<int>(form, "CurrentRound"));

        // A second 准备就绪 asks for confirmation; Answer's default Yes lets it set the round back to
        // 0.
        var asked = H.Answer(() => H.Click(form, "准备就绪ToolStripMenuItem_Click"));
        Assert.Equal(new[] { "您确定初始化吗？" }, asked);
        Assert.Equal(0, H.Get<int>(form, "CurrentRound"));
    }

    [Fact]
    public void Closing_asks_and_is_cancelled_on_no()
    {
        var form = new mainForm();
        var no = new FormClosingEventArgs(CloseReason.UserClosing, false);
        // Answering No must set Cancel so the form stays open; answering Yes leaves Cancel false.
        H.Answer(() => H.Call(form, "mainForm_FormClosing", form, no), DialogResult.No);
        var yes = new FormClosingEventArgs(CloseReason.UserClosing, false);
        H.Answer(() => H.Call(form, "mainForm_FormClosing", form, yes), DialogResult.Yes);
        Assert.True(no.Cancel);
        Assert.False(yes.Cancel);
    }

    [Fact]
    public void Shortcuts_change_the_window_mode_and_reload_settings()
    {
        var form = new mainForm();
        // S switches to a sizable window; A goes back to borderless and maximised.
        H.Call(form, "mainForm_KeyDown", form, new KeyEventArgs(Keys.S));
        Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);
        H.Call(form, "mainForm_KeyDown", form, new KeyEventArgs(Keys.A));
        Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
        Assert.Equal(FormWindowState.Maximized, form.WindowState);

        var tc = new normemex_class();
        tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "textBox_theme", "新主题", H.Ini);
        try
        {
            // U rereads the ini, so top_title takes the theme written just above.
            H.Call(form, "mainForm_KeyDown", form, new KeyEventArgs(Keys.U));
            Assert.Equal("新主题", H.Get<string>(form, "top_title"));
        }
        finally
        {
            tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "textBox_theme", "抽签系统", H.Ini);
        }
    }
}
