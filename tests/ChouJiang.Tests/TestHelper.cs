/*
 * Shared test support. ServerFixture is attached through the "db" collection, so it starts the
 * database server once for every class in that collection. It points SETTINGS.JSON at H.Port,
 * deletes the old database file, runs Sql2k.exe under mono and waits until the port accepts a
 * connection. H holds the paths and connection string, clears tables and ini keys between tests,
 * seeds rows with SQL, and reaches private handlers and fields by reflection. Answer and Pick run
 * an action while a WinForms timer handles the modal dialogs it opens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using Xunit;

// The tests share one SQL Server stand-in, started on its own port from this copy of the program's folder.
public class ServerFixture : IDisposable
{
    /// <summary>
    /// Started in the constructor and killed in Dispose when the collection finishes.
    /// </summary>
    private Process server;

    public ServerFixture()
    {
        string settings = Path.Combine(H.Dir, "settings", "SETTINGS.JSON");
        // Swaps the ",14330;" port in the settings file for H.Port. If the text was already
        // swapped, Replace finds nothing and the file stays as it is.
        File.WriteAllText(settings, File.ReadAllText(settings).Replace(",14330;", "," + H.Port + ";"));
        // Removing the file means the server starts without data from an earlier run.
        File.Delete(Path.Combine(H.Dir, "calbevik_SQL", "choujiang.db"));
        server = Process.Start(new ProcessStartInfo("mono", "calbevik_SQL/Sql2k.exe") { UseShellExecute = false, WorkingDirectory = H.Dir });
        // Up to 100 tries 100 ms apart, about 10 seconds in all. If none connects, the constructor
        // returns anyway and the first query fails instead.
        for (int i = 0; i < 100; i++)
        {
            try
            {
                // The first successful connection ends the wait; using closes the probe socket at
                // once.
                using (new TcpClient("127.0.0.1", H.Port)) return;
            }
            catch (SocketException)
            {
                Thread.Sleep(100);
            }
        }
    }

    public void Dispose()
    {
        server.Kill();
    }
}

/// <summary>
/// Every class marked [Collection("db")] shares this one fixture, and xUnit does not run those
/// classes in parallel. That keeps the shared tables and ini from being changed by two tests at
/// once.
/// </summary>
[CollectionDefinition("db")]
public class DbCollection : ICollectionFixture<ServerFixture>
{
}

public static class H
{
    public const int Port = 14331;
    public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
    public static string Conn { get { return "server=127.0.0.1," + Port + ";uid=sa;pwd=choujiang;database=choujiang;"; } }
    public static readonly string Ini = Path.Combine(Dir, "settings", "settings.ini");

    // Empty tables, the special-settings window closed, no wait before a stop, the shipped list fields
    public static void Reset()
    {
        // Some tests move the current directory, so it is put back to the program folder before
        // the program reads its relative paths.
        Directory.SetCurrentDirectory(Dir);
        Exec("delete from choujiang_people100888; delete from choujiang_round100888; delete from choujiang_values100888; update choujiang_time100888 set choujiang_time_otherS='2000-01-01 00:00:00', choujiang_time_otherE='2000-01-01 00:00:00';");
        var tc = new ChouJiang.normemex_class();
        tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "comboBox_seconds", "0", Ini);
        tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "nd", "0", Ini);
        tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "NeedRound", "10", Ini);
        tc.write_ini_by_sectionKeyValueFilePath("CHOUJIANG", "comboBox02", "_name", Ini);
    }

    public static int Exec(string sql)
    {
        using (var c = new SqlConnection(Conn))
        using (var cmd = new SqlCommand(sql, c))
        {
            c.Open();
            return cmd.ExecuteNonQuery();
        }
    }

    public static List<object[]> Rows(string sql)
    {
        var dt = new DataTable();
        new SqlDataAdapter(sql, Conn).Fill(dt);
        return dt.Rows.Cast<DataRow>().Select(r => r.ItemArray).ToList();
    }

    public static void AddPeople(int count)
    {
        for (int i = 1; i <= count; i++)
        {
            // Person i is named 学生i with contact IDi, state 谢谢参与 and plan code Pi. For example,
            // AddPeople(3) adds 学生1 to 学生3, whose codes match no round code such as R1.
            Exec("insert into choujiang_people100888 (choujiang_people_name, choujiang_people_contact1, choujiang_people_markPlanState, choujiang_people_invalid, choujiang_people_planCode) values ('学生" + i + "', 'ID" + i + "', '谢谢参与', 1, 'P" + i + "');");
        }
    }

    public static void AddRound(string name, int number, string planCode)
    {
        // Every round added here has code 1 and list count 1; only the name, count and plan code
        // vary.
        Exec("insert into choujiang_round100888 (choujiang_round_code, choujiang_round_planName, choujiang_round_planNumber, choujiang_round_no1, ChouJiang_round_invalid, choujiang_round_planCode) values (1, '" + name + "', " + number + ", 1, 1, '" + planCode + "');");
    }

    public static object Call(object target, string method, params object[] args)
    {
        try
        {
            // Finds a private or public instance method by name, so event handlers can be called
            // without raising the event.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }
        catch (TargetInvocationException e)
        {
            // Invoke wraps the handler's exception; rethrowing the inner one lets a test see the
            // handler's own exception type.
            throw e.InnerException;
        }
    }

    // Start and stop one round on the draw screen. The pause lets Mono's SoundPlayer begin its loop
    // before Stop, as a person's pause does: a Stop that comes first is lost and the loop never ends.
    public static void StartStop(object mainForm)
    {
        Click(mainForm, "pictureBox1_Click");
        Thread.Sleep(1000);
        Click(mainForm, "pictureBox1_Click");
    }

    public static object Click(object form, string handler)
    {
        // Handlers receive the form itself as sender and empty event arguments.
        return Call(form, handler, form, EventArgs.Empty);
    }

    public static T Get<T>(object target, string field)
    {
        // Reads fields only, not properties, so the name must be a field of the object's own type.
        return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
    }

    public static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
    }

    // Runs the action, answering each message box with the given result and closing any dialog
    // of the type named by close; returns the message texts
    public static List<string> Answer(Action action, DialogResult answer = DialogResult.Yes, string close = "MessageBoxForm")
    {
        var texts = new List<string>();
        // The timer fires every 20 ms. Each tick takes every open MessageBoxForm, and any form of
        // the type named by close, records its text and sets DialogResult. On a modal form,
        // setting DialogResult closes it and lets action go on.
        Ticking(action, 20, (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" || f.GetType().Name == close).ToList())
            {
                // A MessageBoxForm's text is read from its msgbox_text field; any other form gives
                // its title.
                texts.Add(f.GetType().Name == "MessageBoxForm" ? Get<string>(f, "msgbox_text") : f.Text);
                f.DialogResult = answer;
            }
        });
        return texts;
    }

    // Runs the action, choosing the given file in the open-file dialog that it shows
    public static void Pick(Action action, string path)
    {
        int ticks = 0;
        Ticking(action, 300, (s, e) =>
        {
            // Because of &&, ticks only counts while a DialogForm is open. The first two ticks
            // that see it are skipped, so at 300 ms per tick the file name is set on the third.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm" && ++ticks > 2).ToList())
            {
                // The editable DropDown combo box takes the file path, and the dialog's accept
                // button confirms it.
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                f.AcceptButton.PerformClick();
            }
        });
    }

    // Runs the action while a timer on the UI thread calls tick, as the dialogs it opens wait
    private static void Ticking(Action action, int interval, EventHandler tick)
    {
        // A WinForms timer ticks through the UI thread's message loop, which keeps running while a
        // modal dialog opened by action waits. That lets the tick close the dialog. Stopping in
        // finally keeps a failed action from leaving the timer running.
        var timer = new System.Windows.Forms.Timer { Interval = interval };
        timer.Tick += tick;
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Stop();
        }
    }

    /// <summary>
    /// Each array is one row, the first being the header. The workbook is saved as an .xlsx under a
    /// new GUID name in the temp folder, and its path is returned.
    /// </summary>
    public static string Workbook(params string[][] rows)
    {
        var wb = new XSSFWorkbook();
        var sheet = wb.CreateSheet("Sheet1");
        for (int r = 0; r < rows.Length; r++)
        {
            var row = sheet.CreateRow(r);
            for (int c = 0; c < rows[r].Length; c++)
            {
                row.CreateCell(c).SetCellValue(rows[r][c]);
            }
        }
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
        using (var fs = File.Create(path))
        {
            wb.Write(fs);
        }
        return path;
    }
}
