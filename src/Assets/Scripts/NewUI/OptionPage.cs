/*
 * Settings page backed by PlayerCache. InitAllValue loads the static flags, the volume, the
 * frame-rate choice and the auto-use thresholds without needing the page, and Awake binds toggles
 * and sliders so each change updates both the static field and the stored key. Missing keys mean
 * enabled flags, full volume and 0.9 thresholds. The page also handles activation-code redemption,
 * quitting, a daily ad reward, and four drug shortcut slots. Each shortcut slot saves an item id
 * chosen through the DrugLayout picker that OpenDrugLayout builds.
 */
using System;
using System.Collections.Generic;

using PlanTable;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.PlayerLoop;

public class OptionPage : MonoBehaviour
{
    /// <summary>
    /// Global switches read elsewhere. They default to true and are overwritten by InitAllValue and
    /// by the toggles.
    /// </summary>
    public static bool skillEffect = true;
    public static bool dropEffect = true;
    public static bool dmgTextEffect = true;
    public static bool dropTextEffect = true;

    /// <summary>
    /// Auto-use thresholds in the range 0..1, taken from the hp and mp sliders; 0.9 when nothing is
    /// stored.
    /// </summary>
    public static float hpAutoVal;
    public static float mpAutoVal;

    public static void InitAllValue()
    {
        // Volume is stored as a double and cast back to float; a missing key means full volume 1.
        AudioListener.volume = PlayerCache.HasKey("gameVolume") ? (float)PlayerCache.RestoreInUnity<double>("gameVolume") : 1;
        dropEffect = !PlayerCache.HasKey("物品掉落") ? true : PlayerCache.RestoreInUnity<bool>("物品掉落");
        skillEffect = !PlayerCache.HasKey("skillEffect") ? true : PlayerCache.RestoreInUnity<bool>("skillEffect");
        dmgTextEffect = !PlayerCache.HasKey("dmgTextBtn") ? true : PlayerCache.RestoreInUnity<bool>("dmgTextBtn");
        dropTextEffect = !PlayerCache.HasKey("掉落文字") ? true : PlayerCache.RestoreInUnity<bool>("掉落文字");
        // Both branches use quality level 1 and differ only in targetFrameRate: -1 is the platform
        // default, 30 is a fixed cap.
        if (PlayerCache.RestoreInUnity<bool>("qualitySet")) { QualitySettings.SetQualityLevel(1); Application.targetFrameRate = -1; }
        else { QualitySettings.SetQualityLevel(1); Application.targetFrameRate = 30; }
        hpAutoVal = !PlayerCache.HasKey("hpBarValStore") ? .9f : (float)PlayerCache.RestoreInUnity<double>("hpBarValStore");
        mpAutoVal = !PlayerCache.HasKey("mpBarValStore") ? .9f : (float)PlayerCache.RestoreInUnity<double>("mpBarValStore");
    }

    Transform DrugContent;
    void Awake()
    {
        SocketTcp socketTcp = LogicService.GetInstance().net;
        transform.Find("cdKey/btn").Btn(() =>
        {
            string val = Utils.Find<InputField>(transform, "page/cdKey/val").text;
            // Empty input, or input longer than 100 characters, is rejected before anything is
            // sent.
            if (string.IsNullOrEmpty(val) || val.Length > 100) { ExtentOfTips.Fly("无效激活码"); return; }

            // Each click sends the request and registers the response handler. The reward items
            // are applied to ServerData before the window lists them.
            socketTcp.SendDataToServer<ReqCdKeyReward>(MsgId.CdKeyReward, req => { req.Key = val; });
            socketTcp.RegistFunc<ResCdKeyReward>(MsgId.CdKeyReward, res =>
            {
                ServerData.ReadItemChange(res.List);
                TipsManager.GetInstance().ItemShowWindows(res.List, "获得奖励");
            });
        });

        transform.Find("exit").Btn(() => { ServerData.QuitGame(); });

        Slider vol = Utils.Find<Slider>(transform, "closeSound/sound");
        vol.minValue = 0;
        vol.maxValue = 1;
        vol.value = AudioListener.volume;
        vol.onValueChanged.AddListener((float val) =>
        {
            AudioListener.volume = val;
            PlayerCache.StoreInUnity("gameVolume", (double)val);
        });

        Transform closeDrop = transform.Find("closeDrop");
        // Seeding the key here means later HasKey checks find it.
        if (!PlayerCache.HasKey("物品掉落")) { PlayerCache.StoreInUnity("物品掉落", true); }
        Toggle toggle = Utils.Find<Toggle>(closeDrop, "switch/on");
        // The opposite value is assigned before the listener exists, so the assignment below is a
        // real change. The listener then fires once and writes dropEffect back to PlayerCache.
        Utils.Find<Toggle>(closeDrop, "switch/on").isOn = !dropEffect;
        toggle.onValueChanged.AddListener((bool val) =>
        {
            PlayerCache.StoreInUnity("物品掉落", val);
            dropEffect = val;
        });
        toggle.isOn = dropEffect;

        if (!PlayerCache.HasKey("skillEffect")) { PlayerCache.StoreInUnity("skillEffect", true); }
        Toggle toggle_skillEffect = Utils.Find<Toggle>(transform.Find("closeSkillEffect"), "switch/on");
        // The listener is added before isOn is set, so it fires only if the stored flag differs
        // from the toggle's initial state.
        toggle_skillEffect.onValueChanged.AddListener((bool val) => { PlayerCache.StoreInUnity("skillEffect", val); skillEffect = val; });
        toggle_skillEffect.isOn = skillEffect;

        if (!PlayerCache.HasKey("dmgTextBtn")) { PlayerCache.StoreInUnity("dmgTextBtn", true); }
        Toggle toggle_dmgTextBtn = Utils.Find<Toggle>(transform.Find("closeDmageText"), "switch/on");
        toggle_dmgTextBtn.onValueChanged.AddListener((bool val) => { PlayerCache.StoreInUnity("dmgTextBtn", val); dmgTextEffect = val; });
        toggle_dmgTextBtn.isOn = dmgTextEffect;

        if (!PlayerCache.HasKey("掉落文字")) { PlayerCache.StoreInUnity("掉落文字", true); }
        Toggle toggle_dropText = Utils.Find<Toggle>(transform, "dropText/switch/on");
        toggle_dropText.onValueChanged.AddListener((bool val) => { PlayerCache.StoreInUnity("掉落文字", val); dropTextEffect = val; });
        toggle_dropText.isOn = dropTextEffect;

        Toggle highQualityToggle = Utils.Find<Toggle>(transform.Find("qualitySetting/switch"), "high");
        highQualityToggle.onValueChanged.AddListener((bool val) =>
        {
            if (val) { QualitySettings.SetQualityLevel(1); Application.targetFrameRate = -1; }
            else { QualitySettings.SetQualityLevel(1); Application.targetFrameRate = 30; }
            PlayerCache.StoreInUnity("qualitySet", val);
        });
        // Setting isOn after the listener exists applies the frame-rate choice only when it
        // differs from the toggle's initial state.
        highQualityToggle.isOn = PlayerCache.RestoreInUnity<bool>("qualitySet");

        // At the daily reset event, the local remaining ad count goes back to 15.
        EventManager.Singleton.Add(EType.ZeroTime_Out, () => { ServerData.GetRoleData().LeftGoldAdTimes = 15; });
        bool show = false;
        transform.Find("adBtn").Btn(() =>
        {
            // The first click per page instance only shows the alert. show turns true in the
            // alert's callback, so a later click starts the ad.
            if (!show)
            {
                ExtentOfTips.Alert("每天可以观看12次广告，同设备更换账号也无法再次观看，再次点击按钮可以开始观看广告,本提示此次登录最后一次提示", () => { show = true; });
                return;
            }
            AccountInfo role = ServerData.GetRoleData();
            // GetAd receives the remaining count. On success, the WatchAd request carries the
            // device id, and the local count is decremented when the server answers; errors appear
            // in an alert.
            UIManager.GetInstance().GetAd(role.LeftGoldAdTimes, () => { socketTcp.SendAndListen<ReqWatchAd, ResWatchAd>(MsgId.WatchAd, req => { req.DeviceId = SystemInfo.deviceUniqueIdentifier; }, res => { role.LeftGoldAdTimes--; }); }, err => { ExtentOfTips.Alert(err, null); });
        });

        Transform content = transform.Find("DrugSetting/Layout");
        // Builds four shortcut slots, each stored under the key DrugSetting0 to DrugSetting3 and
        // holding an item id.
        for (int i = 0; i < 4; i++)
        {
            // Copied so each closure keeps its own slot index instead of the shared loop variable.
            int tmpIndex = i;
            content.ReloadViewListWithOldChild(tmpIndex, child =>
            {
                int id = PlayerCache.RestoreInUnity<int>($"DrugSetting{tmpIndex}");
                // An id of 0 is treated as an empty shortcut, so no slot is created.
                if (id != 0)
                {
                    Instantiate(ResourcesLoader.getItemSlotPrefab(), child).GetComponent<ItemSlot>().Show(id, 1);
                }
                child.Btn(() =>
                {
                    OpenDrugLayout(e =>
                    {
                        PlayerCache.StoreInUnity($"DrugSetting{tmpIndex}", e.ItemId);
                        // Reuses the slot shown earlier in this shortcut, or creates one on the
                        // first pick.
                        var slot = child.childCount > 0 ? child.GetChild(0) : Instantiate(ResourcesLoader.getItemSlotPrefab(), child);
                        slot.GetComponent<ItemSlot>().Show(e.ItemId, 1);
                    });
                });
            });
        }
        transform.Find("DrugLayout/bg").Btn(() => { transform.Find("DrugLayout").gameObject.SetActive(false); });
        DrugContent = transform.Find("DrugLayout/List/Viewport/Content");

        Slider hpBar = Utils.Find<Slider>(transform, "DrugSetting/SmallHp/Bar");
        Slider mpBar = Utils.Find<Slider>(transform, "DrugSetting/SmallMp/Bar");
        // The label shows the fraction as a percentage with one decimal; for example, 0.9 becomes
        // "90.0".
        hpBar.onValueChanged.AddListener((float val) =>
        {
            hpAutoVal = val;
            Utils.Find<Text>(hpBar.transform, "Text").text = (val * 100).ToString("#0.0");
            PlayerCache.StoreInUnity("hpBarValStore", (double)val);
        });
        mpBar.onValueChanged.AddListener((float val) =>
        {
            mpAutoVal = val;
            Utils.Find<Text>(mpBar.transform, "Text").text = (val * 100).ToString("#0.0");
            PlayerCache.StoreInUnity("mpBarValStore", (double)val);
        });
        // Assigning the slider after the listener exists runs the listener whenever the value
        // changes, which refreshes the label and the store. hpAutoVal gets the same loaded value
        // either way.
        hpAutoVal = hpBar.value = !PlayerCache.HasKey("hpBarValStore") ? .9f : (float)PlayerCache.RestoreInUnity<double>("hpBarValStore");
        mpAutoVal = mpBar.value = !PlayerCache.HasKey("mpBarValStore") ? .9f : (float)PlayerCache.RestoreInUnity<double>("mpBarValStore");
    }

    void OpenDrugLayout(Action<LogicSer.Item> e)
    {
        // Opens the picker and rebuilds it from the current drug-type items each time it is shown.
        GameObject page = transform.Find("DrugLayout").gameObject;
        page.SetActive(true);
        List<LogicSer.Item> list = ServerData.GetItemListByItemType(EquipType.ItemTypeDRUG);
        DrugContent.CloseAllChild();
        int index = 0;
        foreach (var item in list)
        {
            index = DrugContent.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(), child =>
            {
                child.GetComponent<ItemSlot>().Show(item);
                // Picking an item passes it to the caller's callback, hides the picker, then
                // raises DrugChange.
                child.Btn(() => { e?.Invoke(item); page.SetActive(false); EventManager.Singleton.Invoke(EType.DrugChange); });
            });
        }
    }
}
