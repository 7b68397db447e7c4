/*
 * Tests SpecialForm, which links participants to rounds from an Excel list. Each test starts with
 * three participants and one round, R1. Linked first feeds it a text file named .xls, which cannot
 * be read, then a workbook with two data rows, and runs 执行. Only 学生2, whose row names an existing
 * round, gets linked. The tests then check the encrypted values, the time window, the form's
 * queries, the draw on mainForm and a reset.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ChouJiang;
using Xunit;

[Collection("db")]
public class SpecialFormTests
{
    public SpecialFormTests()
    {
        H.Reset();
        H.AddPeople(3);
        H.AddRound("一等奖", 1, "R1");
    }

    private static SpecialForm Linked()
    {
        var form = new SpecialForm();
        // The third row names a round that does not exist, so it is the failed row 2 of 2 in the
        // message.
        string path = H.Workbook(new[] { "学生姓名", "学生身份证号码", "抽签主题" }, new[] { "学生2", "ID2", "一等奖" }, new[] { "学生3", "ID3", "无此奖" });
        string text = Path.Combine(Path.GetTempPath(), "名单.xls");
        // Plain text under an .xls name makes the Excel read fail with a message, not an
        // exception.
        File.WriteAllText(text, "学生姓名");
        // Pick fills the open dialog with the path while Answer collects the message box that
        // follows.
        var unread = H.Answer(() => H.Pick(() => H.Click(form, "打开AToolStripMenuItem_Click"), text));
        Assert.StartsWith("读取Excel失败：", unread.Single());
        H.Pick(() => H.Click(form, "打开AToolStripMenuItem_Click"), path);
        var messages = H.Answer(() => H.Click(form, "执行BToolStripMenuItem_Click"));
        Assert.Equal("部分执行成功！成功处理: 1/2 条数据，失败行号: 2", messages.Last());
        return form;
    }

    [Fact]
    public void Preset_list_links_participants_and_the_open_window_draws_them()
    {
        var form = Linked();
        Assert.Equal(new object[] { "学生2" }, H.Rows("select choujiang_people_name from choujiang_people100888 where choujiang_people_planCode='R1'").Select(r => r[0]));
        // a second 执行 keeps the stored key, so the first one's rows still decrypt
        H.Answer(() => H.Click(form, "执行BToolStripMenuItem_Click"));
        // The key is read from logs/bin so the test can decrypt the stored names itself.
        string key = File.ReadAllText(Path.Combine(H.Dir, "logs", "bin"));
        Assert.All(H.Rows("select choujiang_values_name from choujiang_values100888"), r => Assert.Equal("学生2", form.SafeDecrypt((string)r[0], key)));

        form.Show();
        Application.DoEvents();
        // A window from one hour ago to one hour ahead contains the current time, unlike the
        // 2000-01-01 window that Reset leaves.
        H.Get<RadioButton>(form, "radioButton1").Checked = true;
        H.Get<DateTimePicker>(form, "dateTimePicker1").Value = DateTime.Now.AddHours(-1);
        H.Get<DateTimePicker>(form, "dateTimePicker2").Value = DateTime.Now.AddHours(1);
        Assert.Equal(new[] { "保存成功！" }, H.Answer(() => H.Click(form, "button1_Click")));
        form.Close();

        H.Click(form, "参与者查询ToolStripMenuItem_Click");
        Assert.Single(H.Get<ListView>(form, "listView_1").Items);

        var main = new mainForm();
        H.Click(main, "准备就绪ToolStripMenuItem_Click");
        // With the window open, the single place in 一等奖 goes to the linked 学生2.
        H.StartStop(main);
        Assert.Equal(new object[] { "学生2" }, H.Rows("select choujiang_people_name from choujiang_people100888 where choujiang_people_markPlanState='一等奖'").Select(r => r[0]));
    }

    [Fact]
    public void Reset_gives_fresh_codes_so_no_preset_is_left()
    {
        var form = Linked();
        // radioButton3 picks the reset. Afterwards no participant's plan code matches any round's,
        // and the round query lists nothing.
        H.Get<RadioButton>(form, "radioButton3").Checked = true;
        var messages = H.Answer(() => H.Click(form, "button3_Click"));

        Assert.Equal("初始化成功！", messages.Last());
        Assert.Empty(H.Rows("select * from choujiang_people100888 where choujiang_people_planCode in (select choujiang_round_planCode from choujiang_round100888)"));
        H.Click(form, "抽签论查询BToolStripMenuItem_Click");
        Assert.Empty(H.Get<ListView>(form, "listView_1").Items);
    }
}
