/*
 * Drives the whole program through scripts of UI commands (click, type, wait, show, key) passed to
 * Play.Run with an answers file, then checks two text logs: the client's output and the server
 * log, whose lines read "[server] MessageName {request JSON}" as GameServer prints them. Client
 * checks look for floating-message lines and for dumps made by show commands. Tests that need
 * other replies pass a lambda that edits the answers JSON first. J2 hands one data folder to two
 * runs, so the second starts from what the first stored.
 */
using System.IO;
using System.Linq;
using Xunit;

// 账号与进入（J1-J9），整程序运行：游戏服务器替身 + 宿主示例
public class AccountJobsTests
{
    /// <summary>
    /// Answers file for every test here except J5, which loads answers.json and so goes through
    /// role creation before reaching the game screen.
    /// </summary>
    const string Account = "answers-account.json";
    /// <summary>
    /// Prefix for tests that begin inside the game. The extra wait lets loading finish before the
    /// next command.
    /// </summary>
    const string Entered = Play.Enter + "wait 2\n";                  // 忙的机器上载入慢些
    /// <summary>
    /// J6 shows this window before confirming it. J7 to J9 confirm it at once, so their later
    /// clicks reach the game screens and not the reward window.
    /// </summary>
    const string Reward = "click tipPage/window/confirmBtn\n";   // 确认离线奖励窗

    /// <summary>
    /// Counts lines, not occurrences, so a line holding part twice still counts once. For the two
    /// lines "a: x" and "b: x", Count(text, ": x") is 2. Passing ": " plus a message matches only
    /// printed text lines.
    /// </summary>
    static int Count(string text, string part) => text.Split('\n').Count(l => l.Contains(part));

    // 登录页三张表单的输入检查：每条不合规的输入只飘出它的提示，不发请求
    [Fact]
    public void LoginPageFormsRejectBadInputWithTheirMessages()
    {
        // Each bad entry is followed by a click of that form's button, so each expected message
        // comes from one rejected click. The closing wait 0.2 and show Canvas bring the floating
        // messages into the client log.
        var (client, server) = Play.Run(Account, @"click login/prelogin/loginBtn
type login/prelogin/account 123456789012345678901
type login/prelogin/pwd 123
click login/prelogin/loginBtn
type login/prelogin/account tester
type login/prelogin/pwd 1234567890123456789012345678901
click login/prelogin/loginBtn
click login/prelogin/regiterBtn
type login/assign/account tester
click login/assign/btn
type login/assign/pwd 123
type login/assign/account te ster
click login/assign/btn
click login/assign/backBtn
click login/prelogin/changePwdBtn
click login/pwdPage/btn
type login/pwdPage/account 123456789012345678901
click login/pwdPage/btn
type login/pwdPage/account tester
type login/pwdPage/oldInput 1234567890123456789012345678901
click login/pwdPage/btn
type login/pwdPage/oldInput 123
click login/pwdPage/btn
wait 0.2
show Canvas");
        Assert.Equal(1, Count(client, ": 账号和密码不能为空"));
        Assert.Equal(2, Count(client, ": 账号不符合规范"));
        Assert.Equal(2, Count(client, ": 密码不符合规范"));
        foreach (var msg in new[] { "账号名不能为空", "账号名不符合规则", "老密码长度不符合规则", "新密码不符合规则" })
            Assert.Equal(1, Count(client, ": " + msg));
        // The server log has no LoginToSer, RegisterNewUser or ChangePwd line, which shows each
        // check stopped its form before anything was sent.
        Assert.DoesNotContain("[login] LoginToSer", server);
        Assert.DoesNotContain("[login] RegisterNewUser", server);
        Assert.DoesNotContain("[login] ChangePwd", server);
    }

    // J1：注册成功后账号密码填进登录表单，直接可登录
    [Fact]
    public void RegisteredAccountIsFilledInAndLogsIn()
    {
        // The second click on loginBtn comes with no typing, so a LoginToSer carrying newbie and
        // abc can only come from registration filling in the login fields.
        var (client, server) = Play.Run(Account, @"click login/prelogin/regiterBtn
type login/assign/account newbie
type login/assign/pwd abc
click login/assign/btn
wait 1
show tipPage
click tipPage/window/confirmBtn
click login/prelogin/loginBtn
wait 1.5");
        Assert.Contains("msg: 注册成功", client);
        Assert.Contains("[login] RegisterNewUser {\"Account\":\"newbie\",\"Pwd\":\"abc\"}", server);
        Assert.Contains("[login] LoginToSer {\"Account\":\"newbie\",\"Pwd\":\"abc\"}", server);
    }

    // J2：手动登录选服（未选服务器先被拦下；上次的服排在最前），下次启动从缓存自动登录并进入同一服
    [Fact]
    public void LoginPicksServerAndNextStartLogsInFromCache()
    {
        // Both runs get this folder as data, so the second run starts with what the first stored
        // and logs in without any typing.
        var data = Directory.CreateTempSubdirectory("accountdata").FullName;
        // A trailing #n clicks the child at position n, counting from 0, so #1 is the second
        // server in the list.
        var list = "login/serverList/serverBg/listOfSer/Viewport/Content/";
        var (client, server) = Play.Run(Account, @"type login/prelogin/account tester
type login/prelogin/pwd 123456
click login/prelogin/loginBtn
wait 1.5
click login/serverList/startBtn
wait 0.1
show Canvas
click login/serverList/serverInfo/changeBtn
click " + list + @"#1
click login/serverList/startBtn
wait 0.5
click tipPage/window/yesBtn
wait 3", data: data);
        // The first startBtn click comes before any server is picked, which gives this message.
        Assert.Contains(": 未选择服务器", client);
        // InRange puts the index of 本地服 between 0 and the index of 二区, so it must be present and
        // listed earlier. If 二区 is missing, its index is -1 and the range check fails.
        Assert.InRange(client.IndexOf("Content/server(Clone)/name: 本地服"), 0, client.IndexOf("Content/server/name: 二区"));
        Assert.Contains("[login] ChooseGameSer {\"ServerUid\":\"2\"}", server);
        Assert.Contains("[logic] Login {\"Token\":\"local-token\"}", server);

        (client, server) = Play.Run(Account, "wait 2.5\nshow login/serverList/serverInfo\nclick login/serverList/startBtn\nwait 0.5\nclick tipPage/window/yesBtn\nwait 3\nshow stateUI/topUI", data: data);
        Assert.Contains("[login] LoginToSer {\"Account\":\"tester\",\"Pwd\":\"123456\"}", server);
        Assert.Contains("serverInfo/serName: 二区", client);
        Assert.Contains("[login] ChooseGameSer {\"ServerUid\":\"2\"}", server);
        // The name 老玩家 comes from the answers file, which shows that the logic server's Login
        // reply reached the top bar.
        Assert.Contains("topUI/name/val: 老玩家", client);
    }

    // J3：改密码发出账号、旧密码、新密码，成功后提示
    [Fact]
    public void PasswordChangeIsSentAndConfirmed()
    {
        // All three fields are typed before the single click, so one ChangePwd carries account,
        // old and new password together.
        var (client, server) = Play.Run(Account, @"click login/prelogin/changePwdBtn
type login/pwdPage/account tester
type login/pwdPage/oldInput 123456
type login/pwdPage/pwd 654321
click login/pwdPage/btn
wait 1
show tipPage");
        Assert.Contains("[login] ChangePwd {\"Account\":\"tester\",\"OldPwd\":\"123456\",\"NewPwd\":\"654321\"}", server);
        Assert.Contains("msg: 密码修改成功，请牢记密码", client);
    }

    // J4：开场取到的公告，点公告按钮显示，点背景关闭
    [Fact]
    public void BulletinFetchedAtStartOpensAndCloses()
    {
        // Splitting on "[show " puts the first dump at index 1 and the second at index 2; text
        // before the first show is index 0. After the background click, the second dump has no
        // content line.
        var (client, _) = Play.Run(Account, "wait 1\nclick login/bulletinBtn\nshow login/bulletin\nclick login/bulletin/bg\nshow login/bulletin\n");
        var shown = client.Split("[show ");
        Assert.Contains("bulletin/page/text/v/c/content: 本地替身服公告：今晚八点攻城", shown[1]);
        Assert.DoesNotContain("content", shown[2]);
    }

    // J5：含 @ 的名字被拒；输入的名字用于建角，建好后进入游戏
    [Fact]
    public void RoleIsCreatedWithTypedNameAndIllegalNameRefused()
    {
        // The name with @ is refused by the client. A count of 1 shows that only 侠客 reached the
        // server.
        var (client, server) = Play.Run("answers.json", Entered + @"type createRole/roleName 坏@人
click createRole/ConfirmBtn
wait 0.2
show Canvas
type createRole/roleName 侠客
click createRole/ConfirmBtn
wait 4
show stateUI/topUI");
        Assert.Contains(": 名字不合法", client);
        Assert.Equal(1, Count(server, "[logic] CreateNewRole"));
        Assert.Contains("[logic] CreateNewRole {\"Name\":\"侠客\"}", server);
        Assert.Contains("[logic] EnterGame", server);
        // The top bar shows 新人 and not the typed 侠客, because the name comes from the reply in the
        // answers file.
        Assert.Contains("topUI/name/val: 新人  Lv.1", client);
    }

    // J6：进入后载入仓库、收集、邮件、副本数据，顶栏显示金币元宝；离线奖励确认后加入
    [Fact]
    public void EnteringLoadsRoleAndAddsOfflineRewardOnConfirm()
    {
        // Two top bar dumps bracket the reward: gold is 5000 before confirming and 5300 after, so
        // the confirmed reward adds 300 gold.
        var (client, server) = Play.Run(Account, Entered + "show stateUI/topUI\nshow tipPage\n" + Reward + "wait 0.2\nshow stateUI/topUI");
        // Each request must appear at least once; their order is not checked.
        foreach (var req in new[] { "GetStorageData", "EquipCollectionInfo", "MailList", "GameInstanceData", "EnterGame", "OfflineReward" })
            Assert.Contains("[logic] " + req, server);
        Assert.Contains("topUI/gold/val: 5000", client);
        Assert.Contains("topUI/diamond/val: 1000", client);
        Assert.Contains("msg: 挂机时长2小时30分", client);
        Assert.Contains("/name: 小血瓶", client);
        Assert.Contains("topUI/gold/val: 5300", client);
    }

    // J7：改名先查名字（@、长度）再查元宝；正好 1000 元宝可改，改后元宝不足
    [Fact]
    public void RenameChecksNameThenIngotAndCostsExactlyOneThousand()
    {
        const string ask = "click stateUI/topUI/name/val\nwait 0.1\n";
        // Trace: 坏@人 and 名字太长了吧 are refused by the client with their messages. 新名 is sent, and
        // ingots drop from 1000 to 0. The second rename with 再改 is then refused for lack of
        // ingots, so AlterName appears only once.
        var (client, server) = Play.Run(Account, Entered + Reward + ask
            + "type tipPage/window/input 坏@人\nclick tipPage/window/yesBtn\n"
            + "type tipPage/window/input 名字太长了吧\nclick tipPage/window/yesBtn\n"
            + "type tipPage/window/input 新名\nclick tipPage/window/yesBtn\nwait 1\nshow stateUI/topUI\n"
            + ask + "type tipPage/window/input 再改\nclick tipPage/window/yesBtn\nwait 0.2\nshow Canvas");
        Assert.Contains(": 取个名字你也调皮？", client);
        Assert.Contains(": 名字也太长了吧", client);
        Assert.Equal(1, Count(server, "[logic] AlterName"));
        Assert.Contains("[logic] AlterName {\"Name\":\"新名\"}", server);
        // Lv.10 comes from the role in the answers file; only the name part changed.
        Assert.Contains("topUI/name/val: 新名  Lv.10", client);
        Assert.Contains("topUI/diamond/val: 0", client);
        Assert.Contains(": 元宝不足", client);
    }

    // J8：返回键询问是否退出（月卡用户多一行），取消留下；设置页“退出”确认后程序结束
    [Fact]
    public void BackKeyAsksAndSettingsExitQuits()
    {
        // The lambda sets MonthCardUser in the Login reply, which adds the month-card line to the
        // exit prompt. noBtn dismisses that prompt. The settings page's exit option then asks
        // again, and yesBtn confirms.
        var (client, _) = Play.Run(Account, Entered + Reward + @"key Escape
wait 0.2
show tipPage
click tipPage/window/noBtn
click stateUI/bottomUI/missionBtn
wait 0.3
click uiGroup/GamePlay/pageBg/btnGroupSys/Option
click uiGroup/GamePlay/pageBg/pageContent/Content/Option/exit
wait 0.2
click tipPage/window/yesBtn
wait 0.5
show stateUI", a => a["Login"]["response"]["Info"]["MonthCardUser"] = true);
        // The doubled backslash means the logged message holds a literal backslash followed by n,
        // not a line break.
        Assert.Contains("msg: 大侠真的不再玩会儿了嘛?\\n您是月卡用户享受离线自动主线战斗权益", client);
        Assert.Contains("[Application.Quit]", client);
        // The last show stateUI prints no dump, so no command ran after the quit.
        Assert.DoesNotContain("[show Canvas/UI/ROOT(Clone)/stateUI]", client);
    }

    // J9：底栏是一组页签，战斗页签开着进入：点角色页关掉战斗页，再点开着的角色页不关；点地图页关掉角色页，点玩法页关掉地图页（玩法页打开时再取副本数据）
    [Fact]
    public void BottomTogglesOpenAndCloseTheMainPages()
    {
        // Three dumps of uiGroup follow: one after the two roleBtn clicks, one after mapBtn and
        // one after missionBtn.
        var (client, server) = Play.Run(Account, Entered + Reward + @"click stateUI/bottomUI/roleBtn
wait 0.3
click stateUI/bottomUI/roleBtn
show uiGroup
click stateUI/bottomUI/mapBtn
wait 0.3
show uiGroup
click stateUI/bottomUI/missionBtn
wait 0.3
show uiGroup");
        var shown = client.Split("[show ");
        Assert.Contains("package/Content/child0/itemSlot(Clone)/name: 小血瓶", shown[1]);
        Assert.DoesNotContain("battlePage", shown[1]);   // 战斗页签开着进入，点角色就关掉战斗页
        Assert.DoesNotContain("rolePage", shown[2]);
        Assert.Contains("mapPage(Clone)/mapPage/outSide/view/Content/child0/Name: 新手村", shown[2]);
        Assert.DoesNotContain("mapPage", shown[3]);
        Assert.Contains("GamePlay(Clone)/pageBg/btnGroup/child0/Text: 开服福利", shown[3]);
        // GameInstanceData is sent on entering the game and again when missionBtn opens the
        // GamePlay page, which makes two.
        Assert.Equal(2, Count(server, "[logic] GameInstanceData"));
    }
}
