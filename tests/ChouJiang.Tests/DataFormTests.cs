/*
 * xUnit tests in the "db" collection, so they don't run in parallel with other tests of that
 * collection. They drive the import, export, result and result-settings forms through their
 * private handlers. They then check the database rows, the exported workbook, the grids, the
 * messages shown and the values saved in settings\other.ini.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ChouJiang;
using NPOI.SS.UserModel;
using Xunit;

[Collection("db")]
public class DataFormTests
{
    public DataFormTests()
    {
        H.Reset();
    }

    [Fact]
    public void Import_adds_the_workbook_participants_as_not_yet_drawn_and_skips_blank_rows()
    {
        // The third row has an empty name, so two of the three rows are expected in the table, and
        // the message counts 2/3.
        string path = H.Workbook(new[] { "学生姓名", "学生身份证号码" }, new[] { "张三", "1101" }, new[] { "李四", "1102" }, new[] { "", "1103" });
        var form = new daoRuPeopleInfoForm();
        H.Call(form, "LoadExcel", path);
        var messages = H.Answer(() => H.Click(form, "执行BToolStripMenuItem_Click"));

        var rows = H.Rows("select choujiang_people_name, choujiang_people_markPlanState, choujiang_people_invalid, choujiang_people_planCode from choujiang_people100888 order by choujiang_people_key");
        Assert.Equal(new object[] { "张三", "李四" }, rows.Select(r => r[0]));
        Assert.All(rows, r => Assert.Equal("谢谢参与", r[1]));
        Assert.All(rows, r => Assert.Equal(1, r[2]));
        // Two distinct plan codes for two rows means each imported person gets a code of their
        // own.
        Assert.Equal(2, rows.Select(r => r[3]).Distinct().Count());
        Assert.Equal("部分执行成功！成功处理: 2/3 条数据", messages.Single());

        // Esc reaches the form's KeyDown through the focused grid
        form.Show();
        var grid = H.Get<DataGridView>(form, "dataGridView1");
        grid.Focus();
        // 0x0100 is WM_KEYDOWN. WndProc is protected, so it is invoked by reflection on the grid,
        // delivering Esc where the focused control would receive it.
        var args = new object[] { Message.Create(grid.Handle, 0x0100, (System.IntPtr)Keys.Escape, System.IntPtr.Zero) };
        typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, args);
        // A disposed form shows that Esc closed it.
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void Export_and_result_screen_number_the_winners_by_selection_time()
    {
        H.AddPeople(3);
        // 学生1 is selected one second after 学生3, so ordering by selection time puts 学生3 first,
        // numbered 1 in the export and 0001 on the result screen.
        H.Exec("update choujiang_people100888 set choujiang_people_markPlanState='一等奖', choujiang_people_selectedTime='2026-01-01 10:00:02' where choujiang_people_name='学生1'");
        H.Exec("update choujiang_people100888 set choujiang_people_markPlanState='一等奖', choujiang_people_selectedTime='2026-01-01 10:00:01' where choujiang_people_name='学生3'");

        // 数据导出 straight after the draw, before 中签展示 has numbered anything
        string path = Path.Combine(Path.GetTempPath(), "export.xls");
        H.Call(new daoChuPeopleInfoForm(), "Export", path);
        using (var fs = File.OpenRead(path))
        {
            var sheet = WorkbookFactory.Create(fs).GetSheetAt(0);
            Assert.Equal("摇号顺序结果", sheet.GetRow(0).GetCell(3).StringCellValue);
            // LastRowNum 2 means rows 0 to 2: a header and exactly two data rows, one for each of
            // the two updated people.
            Assert.Equal(2, sheet.LastRowNum);
            Assert.Equal(new[] { "学生3", "一等奖", "1" }, new[] { 0, 2, 3 }.Select(c => sheet.GetRow(1).GetCell(c).StringCellValue));
            Assert.Equal(new[] { "学生1", "2" }, new[] { 0, 3 }.Select(c => sheet.GetRow(2).GetCell(c).StringCellValue));
        }

        var result = new showResultForm();
        var grid = H.Get<DataGridView>(result, "dataGridView1");
        Assert.Equal(new[] { "学生3", "学生1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
        // The result screen formats the first position as four digits.
        Assert.Equal("0001", grid.Rows[0].Cells[2].Value);
    }

    [Fact]
    public void Result_settings_are_saved_and_refuse_a_non_number()
    {
        string ini = Path.Combine(H.Dir, "settings", "other.ini");
        // The file is read first and written back in finally, so the 30 saved here and the 12
        // written below don't carry into other tests.
        string saved = File.ReadAllText(ini);
        try
        {
            var form = new showResultSettingsForm();
            var box = H.Get<TextBox>(form, "textBox_textSize");
            box.Text = "abc";
            Assert.Equal(new[] { "请输入大于0的整数！" }, H.Answer(() => H.Click(form, "button1_Click")));
            box.Text = "30";
            H.Answer(() => H.Click(form, "button1_Click"));
            Assert.Equal("30", new normemex_ini500(ini).IniReadValue("showResult", "text_size"));

            var result = new showResultForm();
            // 12 is written straight to the file, so the font size checked below can only come
            // from the result form reading other.ini again after the S key.
            new normemex_ini500(ini).IniWriteValue("showResult", "text_size", "12");
            H.Answer(() => H.Call(result, "showResult_KeyDown", result, new KeyEventArgs(Keys.S)), DialogResult.OK, "showResultSettingsForm");
            Assert.Equal(12, H.Get<DataGridView>(result, "dataGridView2").RowsDefaultCellStyle.Font.Size);
        }
        finally
        {
            File.WriteAllText(ini, saved);
        }
    }
}
