/*
 * Checks the cloud licence check, the activation-code check, the 2048 game and the action log. The
 * cloud test starts a stub licence server under mono on a local port written to the ini. It
 * expects a refusal while that server runs and a network message once it is killed. Private board
 * and score fields of game2048 are set and read through H's reflection helpers. The log test
 * switches the shared SharedVariable_logCanWrite flag.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ChouJiang;
using Xunit;

[Collection("db")]
public class LicenceAndOtherTests
{
    public LicenceAndOtherTests()
    {
        H.Reset();
    }

    [Fact]
    public void Cloud_check_is_refused_by_the_licence_server_and_reports_a_missing_one()
    {
        var tc = new normemex_class();
        tc.write_ini_by_sectionKeyValueFilePath("YUN", "ChouJiang", "http://localhost:18089/", H.Ini);
        var server = Process.Start(new ProcessStartInfo("mono", "stubs/LicenceServer.exe http://localhost:18089/") { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = H.Dir });
        try
        {
            // Reading one line of the stub's output blocks until the stub has written it, so the
            // first check does not hit a port that is not yet open.
            server.StandardOutput.ReadLine();
            Assert.Equal("错误的验证方式！||验证失败！||返回False！", CALBEVIK.CALBEVIK_YUN.YUN_YAN_ZHENG("1001", "123"));
        }
        finally
        {
            server.Kill();
            // Waiting for exit means the port is closed before the second call, which then gets
            // the network message.
            server.WaitForExit();
        }
        Assert.Equal("请检查网络连接是否正常！", CALBEVIK.CALBEVIK_YUN.YUN_YAN_ZHENG("1001", "123"));
        // After both failed checks, the shared activation value is still empty.
        Assert.Equal("", GlobalVariables.CALBEVIK_YUN_ACTIVATION);
    }

    [Fact]
    public void Activation_codes_are_refused_without_the_vendor_key()
    {
        string reg = MIVINO.MIVINO.GetLocalRegCode();
        Assert.Equal(29, reg.Length);
        // Two different bad codes give two different messages, so the check can fail at more than
        // one step.
        Assert.Equal("非常严重的错误信息！！！", MIVINO.MIVINO.GET_MIVINO_INFO(reg, " "));
        Assert.Equal("很严重的错误信息！！！", MIVINO.MIVINO.GET_MIVINO_INFO(reg, Convert.ToBase64String(new byte[128])));
        Assert.Equal("", new CALBEVIK_AES("0123456789ABCDEF0123456789ABCDEF", "0123456789ABCDEF").AESDecrypt("不是密文"));

        var form = new RegisterForm();
        // The register form fills in the same local code that GetLocalRegCode returns.
        Assert.Equal(reg, H.Get<TextBox>(form, "textBox_regCode").Text);
        H.Get<TextBox>(form, "textBox_activationCode").Text = "ABCDE-12345";
        Assert.Equal(new[] { "激活码无效：很严重的错误信息！！！" }, H.Answer(() => H.Click(form, "button1_Click")));
    }

    [Fact]
    public void Game_2048_slides_merges_once_and_ends_when_no_move_is_left()
    {
        var game = new game2048();
        H.Set(game, "board", new int[4, 4] { { 2, 2, 2, 2 }, { 4, 0, 4, 8 }, { 0, 0, 0, 0 }, { 0, 0, 0, 0 } });
        H.Set(game, "score", 0);
        // Slide(0, -1) moves left. {2,2,2,2} becomes {4,4,0,0}: each tile merges once, so the row
        // does not collapse to 8. {4,0,4,8} becomes {8,8,0,0}. The score is 4+4+8 = 16, and true
        // means the board changed.
        Assert.True((bool)H.Call(game, "Slide", 0, -1));
        var board = H.Get<int[,]>(game, "board");
        Assert.Equal(new[] { 4, 4, 0, 0, 8, 8, 0, 0 }, new[] { board[0, 0], board[0, 1], board[0, 2], board[0, 3], board[1, 0], board[1, 1], board[1, 2], board[1, 3] });
        Assert.Equal(16, H.Get<int>(game, "score"));

        H.Set(game, "board", new int[4, 4] { { 2, 4, 2, 4 }, { 4, 2, 4, 2 }, { 2, 4, 2, 4 }, { 4, 2, 4, 2 } });
        // In this checkerboard no two neighbours are equal and there are no gaps, so sliding right
        // changes nothing and returns false. The key handler then reports the end with the score
        // of 16 kept from before.
        Assert.False((bool)H.Call(game, "Slide", 0, 1));
        var messages = H.Answer(() => H.Call(game, "game2048_KeyDown", game, new KeyEventArgs(Keys.Right)));
        Assert.Equal(new[] { "游戏结束！分数：16" }, messages);
    }

    [Fact]
    public void Logs_are_written_only_when_the_setting_allows()
    {
        // The log file is named from "action" plus today's date, so one file is deleted first to
        // get a clean check.
        string log = GlobalVariables.getLogPath("action" + DateTime.Now.ToString("yyyyMMdd"));
        File.Delete(log);
        GlobalVariables.SharedVariable_logCanWrite = false;
        // With the flag off, this write must not create the file.
        new normemex_class().write_normemex_class_action_info("测试", "关闭");
        Assert.False(File.Exists(log));
        GlobalVariables.SharedVariable_logCanWrite = true;
        new normemex_class().write_normemex_class_action_info("测试", "打开");
        Assert.Contains("打开", File.ReadAllText(log));
    }
}
