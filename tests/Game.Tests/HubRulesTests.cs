/*
 * In-process checks of the rules behind the play page: the private mail predicates that decide
 * delete and take, releasing mail event handlers when the page is destroyed, restoring stored
 * settings at start, and ticking signed days. The private members are reached by reflection. Any
 * static state a test changes is put back in its finally block.
 */
using System;
using System.IO;
using System.Reflection;
using LogicSer;
using PlanTable;
using UnityEngine;
using Xunit;

// 玩法页邮件、设置、签到所依的规则（进程内）
[Collection("engine")]
public class HubRulesTests
{
    // 可删：已读且（过期、无附件或已领）；可领：有附件、未领、未过期
    [Fact]
    public void MailIsDeletableWhenReadAndSettledAndTakeableWhenItsAttachmentIsLiveAndUntaken()
    {
        EngineHost.Reset();
        var go = new GameObject("MailBoxPage");
        // The object stays inactive, so only the private predicates run and no page setup does.
        go.SetActive(false);
        var box = go.AddComponent<MailBoxPage>();
        bool Rule(string name, Mail m) => (bool)typeof(MailBoxPage).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { m });
        // live ends one day from now; gone ended one day ago.
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), live = now + 86400, gone = now - 86400;
        // Builds a mail with the given flags. append adds one item, so the mail has an attachment.
        Mail M(bool read, bool taken, long end, bool append)
        {
            var m = new Mail { Read = read, TakeReward = taken, EndTime = end };
            if (append) m.ItemList.Add(new LogicSer.Item { ItemId = 2, Count = 1 });
            return m;
        }
        var cases = new (Mail mail, bool delete, bool take)[]
        {
            (M(false, false, live, true), false, true),  // 未读，附件未领
            (M(true, false, live, true), false, true),   // 已读，附件未领
            (M(true, true, live, true), true, false),    // 已领
            (M(true, false, live, false), true, false),  // 无附件
            (M(true, false, gone, true), true, false),   // 过期未领
            (M(false, false, live, false), false, false) // 未读
        };
        // Every case checks both predicates on the same mail.
        foreach (var c in cases)
        {
            Assert.Equal(c.delete, Rule("CanDelete", c.mail));
            Assert.Equal(c.take, Rule("CanReceiv", c.mail));
        }
    }

    // 邮件页销毁时撤下它的邮件事件处理，重建页面时不会越积越多
    [Fact]
    public void DestroyedMailPageRemovesItsMailHandlers()
    {
        Play.Scene(new AccountInfo { Level = 30 });
        // Reads the private event table, keyed by event name string, and counts the listeners of
        // that event. An event with no entry counts as 0.
        int Handlers(EType e)
        {
            var events = (System.Collections.IDictionary)typeof(EventManager).GetField("_eventDict", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var ev = events[e.ToString()];
            return ev == null ? 0 : ((System.Collections.ICollection)typeof(MyEvent).GetField("_allListener", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ev)).Count;
        }
        int mail = Handlers(EType.Mail_StateChanged), newMail = Handlers(EType.NewMail_Received);
        // Creating the page adds exactly one Mail_StateChanged handler.
        var box = new GameObject("MailBoxPage").AddComponent<MailBoxPage>();
        Assert.Equal(mail + 1, Handlers(EType.Mail_StateChanged));
        UnityEngine.Object.Destroy(box.gameObject);
        // Unity destroys objects at the end of the frame, so one frame must run before the counts
        // are checked.
        EngineHost.RunFrame();
        Assert.Equal(mail, Handlers(EType.Mail_StateChanged));
        Assert.Equal(newMail, Handlers(EType.NewMail_Received));
    }

    // 开场还原设置：音量、开关、帧率、自动吃药阈值；没存过的取默认
    [Fact]
    public void StoredSettingsAreRestoredAtStart()
    {
        EngineHost.Reset();
        var keep = PlayerPrefs.Folder;
        // A temporary prefs folder keeps these stored values away from other tests. The old folder
        // is restored in finally.
        PlayerPrefs.Folder = Directory.CreateTempSubdirectory("hubprefs").FullName;
        try
        {
            PlayerCache.StoreInUnity("gameVolume", 0.25d);
            PlayerCache.StoreInUnity("物品掉落", false);
            PlayerCache.StoreInUnity("qualitySet", true);
            PlayerCache.StoreInUnity("hpBarValStore", 0.5d);
            // Reads the stored values back into OptionPage and the engine.
            OptionPage.InitAllValue();
            Assert.Equal(0.25f, AudioListener.volume);
            Assert.False(OptionPage.dropEffect);
            // The stored qualitySet of true appears as skillEffect on and a target frame rate of
            // -1.
            Assert.True(OptionPage.skillEffect);
            Assert.Equal(-1, Application.targetFrameRate);
            Assert.Equal(0.5f, OptionPage.hpAutoVal);
            // The mp threshold was never stored, so it keeps its default of 0.9.
            Assert.Equal(0.9f, OptionPage.mpAutoVal);
        }
        finally { PlayerPrefs.Folder = keep; OptionPage.dropEffect = true; OptionPage.hpAutoVal = 0.9f; AudioListener.volume = 1; }
    }

    // 已签 2 天：第 1、2 天打勾，第 3 天起未勾
    [Fact]
    public void SignInTicksTheDaysAlreadySigned()
    {
        EngineHost.Reset();
        ConfigManager.GetInstance();
        // Swaps the private static role for one that has signed 2 days. The original is put back
        // in finally.
        var role = typeof(ServerData).GetField("roleInfo", BindingFlags.NonPublic | BindingFlags.Static);
        var keep = role.GetValue(null);
        role.SetValue(null, new AccountInfo { SignDay = 2 });
        try
        {
            var page = new GameObject("signSys").AddComponent<SignPage>();
            var list = page.transform.Find("list/Viewport/Content");
            // The list holds 28 day entries.
            Assert.Equal(28, list.childCount);
            // Days 1 and 2 are ticked; days 3 and 4 are not.
            for (int i = 0; i < 4; i++)
                Assert.Equal(i < 2, list.GetChild(i).Find("take/take").gameObject.activeSelf);
        }
        finally { role.SetValue(null, keep); }
    }
}
