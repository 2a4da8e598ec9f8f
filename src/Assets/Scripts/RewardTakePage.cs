/*
 * Sets up two tab toggles in btnGroup, one for daily sign-in and one for the seven-day event, each
 * showing or hiding its own panel as its value changes.
 */
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.UI;
using LogicSer;
using PlanTable;
using MyScripts;

public class RewardTakePage : MonoBehaviour
{
    void Awake()
    {
        var btnGroup = transform.Find("btnGroup");
        var index = 0;
        // The returned index is passed to the next call, so the second tab fills the next child.
        index = UtilsExtend.ReloadViewListWithOldChild(btnGroup, index, child => {
            Utils.Find<Text>(child, "Text").text = "每日签到";
            child.GetComponent<Toggle>().onValueChanged.AddListener(val => {
                transform.Find("signSys").gameObject.SetActive(val);
            });
        });
        index = UtilsExtend.ReloadViewListWithOldChild(btnGroup, index, child =>
        {
            Utils.Find<Text>(child, "Text").text = "开服七天";
            child.GetComponent<Toggle>().onValueChanged.AddListener(val => {
                transform.Find("sevenDay").gameObject.SetActive(val);
            });
        });
        // Turning the first toggle on makes the sign-in panel visible when the page opens.
        btnGroup.GetChild(0).GetComponent<Toggle>().isOn = true;
    }
}
