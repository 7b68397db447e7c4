/*
 * Runs the draw on mainForm from start to finish against the shared database. Each test starts
 * from H.Reset, seeds participants and rounds, and clicks 准备就绪 to load them. It then runs rounds
 * with H.StartStop and checks the choujiang_people100888 rows. Ini settings that mainForm reads at
 * 准备就绪 are written just before that click and restored in a finally block, so later tests see the
 * default text look.
 */
using System.Linq;
using System.Windows.Forms;
using ChouJiang;
using Xunit;

[Collection("db")]
public class DrawTests
{
    public DrawTests()
    {
        H.Reset();
    }

    private static mainForm Ready()
    {
        var form = new mainForm();
        // Until this click, pictureBox1_Click only shows the instructions (see MainFormTests), so
        // every draw test goes through here first.
        H.Click(form, "准备就绪ToolStripMenuItem_Click");
        return form;
    }

    [Fact]
    public void Each_round_draws_its_count_under_its_theme_and_none_twice()
    {
        H.AddPeople(5);
        H.AddRound("一等奖", 2, "R1");
        H.AddRound("二等奖", 2, "R2");
        var tc = new normemex_class();
        // These values must be in the ini before Ready, because that is when the list takes its
        // look: "RGB:200,010,020" comes back as Color.FromArgb(200, 10, 20), and the font as 30pt
        // bold.
        tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "comboBox_textColor", "RGB:200,010,020", H.Ini);
        tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "comboBox_textFont", "宋体, 30pt, style=Bold", H.Ini);
        mainForm form;
        try
        {
            form = Ready();
        }
        finally
        {
            // Runs even if Ready throws, so the shared ini always gets its default colour and font
            // back.
            tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "comboBox_textColor", "RGB:000,000,000", H.Ini);
            tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "comboBox_textFont", "宋体, 26pt", H.Ini);
        }
        var list = H.Get<ListView>(form, "listView1");
        Assert.Equal(System.Drawing.Color.FromArgb(200, 10, 20).ToArgb(), list.ForeColor.ToArgb());
        Assert.Equal(30f, list.Font.Size);
        Assert.True(list.Font.Bold);

        H.StartStop(form);
        Assert.True(H.Get<Label>(form, "label_titleTopMiddle").Font.Underline);
        // Two start-stop cycles run both rounds, two names each.
        H.StartStop(form);
        // a settings reload (U) after the last round keeps the rounds that 准备就绪 loaded
        H.Call(form, "mainForm_KeyDown", form, new KeyEventArgs(Keys.U));
        // With every round drawn, one more start click only answers with the finished message.
        var last = H.Answer(() => H.Click(form, "pictureBox1_Click"));

        var drawn = H.Rows("select choujiang_people_markPlanState, choujiang_people_name, choujiang_people_selectedTime from choujiang_people100888 where choujiang_people_markPlanState<>'谢谢参与'");
        Assert.Equal(2, drawn.Count(r => (string)r[0] == "一等奖"));
        Assert.Equal(2, drawn.Count(r => (string)r[0] == "二等奖"));
        // Four distinct names among the four drawn rows show that nobody was drawn in both rounds.
        Assert.Equal(4, drawn.Select(r => r[1]).Distinct().Count());
        Assert.All(drawn, r => Assert.NotEqual(System.DBNull.Value, r[2]));
        Assert.Equal(new[] { "所有轮次已经抽取完毕。" }, last);
    }

    [Fact]
    public void A_round_larger_than_the_participants_left_draws_those_left()
    {
        H.AddPeople(3);
        H.AddRound("大奖", 5, "R1");
        // no preset time window saved
        H.Exec("update choujiang_time100888 set choujiang_time_otherS='', choujiang_time_otherE='';");
        var form = Ready();

        // The round asks for 5 names with 3 left: the draw raises no message and marks all 3.
        var messages = H.Answer(() => H.StartStop(form));

        Assert.Empty(messages);
        Assert.Equal(3, H.Rows("select * from choujiang_people100888 where choujiang_people_markPlanState='大奖'").Count);
    }
}
