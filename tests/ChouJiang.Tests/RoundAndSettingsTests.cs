/*
 * Exercises SetRoundForm and SystemSettingsForm and checks that what they save is what mainForm
 * later reads. Fill sets the four round text boxes. The add, update and delete handlers act on the
 * grid's current row, so the test moves CurrentCell before updating or deleting. The validation
 * test expects three refusals in order and no saved row. Settings tests change settings.ini, and
 * where other tests rely on the theme, they put it back in a finally block.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ChouJiang;
using Xunit;

[Collection("db")]
public class RoundAndSettingsTests
{
    public RoundAndSettingsTests()
    {
        H.Reset();
    }

    /// <summary>
    /// The last argument goes to textBox_no1, the list count, which must be 1 to 5 or the add is
    /// refused.
    /// </summary>
    private static void Fill(SetRoundForm form, string code, string name, string number, string lists)
    {
        H.Get<TextBox>(form, "textBox_code").Text = code;
        H.Get<TextBox>(form, "textBox_planName").Text = name;
        H.Get<TextBox>(form, "textBox_planNumber").Text = number;
        H.Get<TextBox>(form, "textBox_no1").Text = lists;
    }

    [Fact]
    public void Rounds_are_added_changed_and_deleted_and_the_draw_reads_them()
    {
        var form = new SetRoundForm();
        Fill(form, "1", "一等奖", "2", "1");
        H.Answer(() => H.Click(form, "button_add_Click"));
        Fill(form, "2", "二等奖", "3", "2");
        H.Answer(() => H.Click(form, "button_add_Click"));
        var grid = H.Get<DataGridView>(form, "dataGridView1");
        Assert.Equal(2, grid.Rows.Count);

        // Row 1 is the second round; the update turns it into 特等奖 with count 1. Row 0 is deleted
        // next, so only the updated round is left.
        grid.CurrentCell = grid.Rows[1].Cells[1];
        Fill(form, "2", "特等奖", "1", "1");
        H.Answer(() => H.Click(form, "button_update_Click"));
        grid.CurrentCell = grid.Rows[0].Cells[1];
        H.Answer(() => H.Click(form, "button_delete_Click"));

        var rows = H.Rows("select choujiang_round_planName, choujiang_round_planNumber, ChouJiang_round_invalid, choujiang_round_planCode from choujiang_round100888");
        Assert.Equal("特等奖", rows.Single()[0]);
        Assert.Equal(1, rows.Single()[1]);
        Assert.Equal(1, rows.Single()[2]);
        // The form generates the plan code itself; the test only checks its length of 25.
        Assert.Equal(25, ((string)rows.Single()[3]).Length);

        H.AddPeople(2);
        var main = new mainForm();
        H.Click(main, "准备就绪ToolStripMenuItem_Click");
        // Two participants and a count of 1 give exactly one 特等奖 after one cycle, which shows the
        // draw read the edited round.
        H.StartStop(main);
        Assert.Single(H.Rows("select * from choujiang_people100888 where choujiang_people_markPlanState='特等奖'"));
    }

    [Fact]
    public void A_round_with_a_wrong_field_is_refused()
    {
        var form = new SetRoundForm();
        // The count "两个" is not a number. The next fill asks for 6 lists, and the one after has a
        // blank name. Each gives one message.
        Fill(form, "1", "一等奖", "两个", "1");
        var first = H.Answer(() => H.Click(form, "button_add_Click"));
        Fill(form, "1", "一等奖", "2", "6");
        var second = H.Answer(() => H.Click(form, "button_add_Click"));
        Fill(form, "1", " ", "2", "1");
        var third = H.Answer(() => H.Click(form, "button_add_Click"));

        Assert.Equal(new[] { "数量必须是大于0的数字！", "列表数必须是1到5的数字！", "抽签主题不能为空！" }, first.Concat(second).Concat(third));
        // None of the three refused rounds reached the table.
        Assert.Empty(H.Rows("select * from choujiang_round100888"));
    }

    [Fact]
    public void Draw_screen_settings_are_saved_for_the_main_window()
    {
        var form = new SetRoundForm();
        // settingBoxes holds the draw-screen combo boxes by index; index 8 is the minimum seconds
        // and index 2 the list field, as the messages and ini keys here show.
        var boxes = H.Get<ComboBox[]>(form, "settingBoxes");
        boxes[8].Text = "x";
        // A non-number in the seconds box stops the save with one message.
        Assert.Equal(new[] { "最少摇号秒数输入有误！" }, H.Answer(() => H.Click(form, "button_save_Click")));
        boxes[8].Text = "3";
        // 列表字段 can only be picked: a typed name that is no column is not taken
        boxes[2].Text = "姓名";
        H.Answer(() => H.Click(form, "button_save_Click"));
        // A new mainForm reads the saved "3" from the ini.
        Assert.Equal("3", H.Get<string>(new mainForm(), "comboBox_seconds"));
        // "_name" is the value Reset wrote, so the typed "姓名" was not saved.
        Assert.Equal("_name", new normemex_class().read_ini_by_sectionKeyFilePath("CHOUJIANG", "comboBox02", 1000, H.Ini));
    }

    [Fact]
    public void System_settings_save_the_theme_and_background_for_the_main_window()
    {
        var tc = new normemex_class();
        try
        {
            var form = new SystemSettingsForm();
            Assert.NotNull(H.Get<Panel>(form, "panel3").BackgroundImage);
            // 试听 finds the music beside the program when it is started from another folder
            Directory.SetCurrentDirectory(Path.GetTempPath());
            H.Click(form, "uiButton_playTry_Click");
            Thread.Sleep(500);
            Directory.SetCurrentDirectory(H.Dir);
            H.Get<TextBox>(form, "textBox_theme").Text = "年终抽奖";
            H.Answer(() => H.Click(form, "button1_Click"));

            Assert.Equal("年终抽奖", tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "textBox_theme", 1000, H.Ini));
            // Saving also writes the background name, here bg.png, next to the theme.
            Assert.Equal("bg.png", tc.read_ini_by_sectionKeyFilePath("CHOUJIANG", "textBox_bg_pic", 1000, H.Ini));
            Assert.Equal("年终抽奖", H.Get<string>(new mainForm(), "top_title"));
        }
        finally
        {
            tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "textBox_theme", "抽签系统", H.Ini);
        }
    }
}
