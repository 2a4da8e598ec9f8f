/*
 * Shows one mail's title, body, attachments and remaining lifetime, and lets the player claim the
 * attachments. Awake caches UI nodes and wires the claim and close buttons. OnEnable calls
 * Refresh, so UID should be set before the page is activated. Refresh reloads the mail from
 * ServerData by UID and runs again after each claim response, followed by a Mail_StateChanged
 * event.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Linq;

public class MailPage : MonoBehaviour
{
    private Transform itemList;
    private LogicSer.Mail _mailData;
    private Image _getAppendButton;
    private Image takeMailBtn;
    private Text takeBtnText;

    /// <summary>
    /// UID
    /// </summary>
    public string UID { get; set; }

    private void Awake()
    {
        itemList = transform.Find("Mail/Text/AppendList/Viewport/Content");
        // Both this field and takeMailBtn resolve to the same GetAppend child, so toggling either
        // one affects the same object.
        _getAppendButton = transform.Find<Image>("GetAppend");
        takeMailBtn = transform.Find<Image>("GetAppend");
        takeBtnText = transform.Find<Text>("GetAppend/Text");

        _getAppendButton.gameObject.ButtonEvent(() =>
        {
            // Ignores clicks when no mail is selected or the reward has already been taken.
            if (UID == "" || _mailData.TakeReward)
                return;
            LogicService.GetInstance().TakeMailReward((LogicSer.ResTakeRewardMail res) =>
            {
                // The mail is marked read and claimed only when the server response lists this
                // UID; Refresh runs either way.
                if (res.MailUidList.Contains(UID))
                {
                    _mailData.Read = true;
                    _mailData.TakeReward = true;
                }

                Refresh();
                EventManager.Singleton.Invoke(EType.Mail_StateChanged);
            }, UID);
        });
        transform.Find("Close").Btn(() =>
        {
            gameObject.SetActive(false);
        });
    }

    private void OnEnable()
    {
        Refresh();
    }

    private void Refresh()
    {
        // An empty UID or an unknown mail leaves the page showing whatever it showed before.
        if (UID == "")
            return;
        _mailData = ServerData.FindMail(UID);
        if (_mailData == null)
            return;

        var now = DateTime.Now;
        // Elapsed time since the Unix epoch is measured in local time, so EndTime is treated as
        // seconds since the epoch; an EndTime 3600 seconds ahead of now gives leftTime 3600.
        DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        var timeSpan = now - startTime;

        long leftTime = Convert.ToInt64(_mailData.EndTime - timeSpan.TotalSeconds);

        transform.Find<Text>("Mail/Title").text = _mailData.Title;
        transform.Find<Text>("Mail/Text/Viewport/Content/Text").text = _mailData.Msg;
        if (_mailData.ItemList.Count > 0)
        {
            transform.Find("Mail/Text/AppendList").gameObject.SetActive(true);
            // The index is threaded through each call so existing child slots are reused in order.
            int index = 0;
            foreach (var v in _mailData.ItemList)
            {
                index = UtilsExtend.ReloadViewListWithOldChild(itemList, index, ResourcesLoader.getItemSlotPrefab(), (child) =>
                {
                    child.GetComponent<ItemSlot>().Show(v.ItemId, v.Count);
                });
            }
        } else 
            transform.Find("Mail/Text/AppendList").gameObject.SetActive(false);

        // The claim button's state is set again in the branches below, which can override this
        // line.
        _getAppendButton.gameObject.SetActive(!_mailData.TakeReward);
        if (leftTime > 0)
        {
            transform.Find<Text>("Mail/Time").text = "有效时长：" + UtilsExtend.GetDay(leftTime);
        }
        else
        {
            transform.Find<Text>("Mail/Time").text = $"已过期，下次登录时自动<color=#C33535>删除</color>";
        }

        // An unexpired mail with unclaimed attachments gets an enabled blue claim button; in every
        // other case the button is greyed, disabled and hidden.
        if (leftTime > 0)
        {
            if (_mailData.ItemList.Count > 0)
            {
                if (_mailData.TakeReward)
                {
                    _getAppendButton.color = new Color(0.7f, 0.7f, 0.7f);
                    _getAppendButton.transform.SetRedDotOff();
                    _getAppendButton.GetComponent<Button>().enabled = false;
                    takeMailBtn.gameObject.SetActive(false);
                }
                else
                {
                    _getAppendButton.color = new Color(0.3f, 0.55f, 0.68f);
                    takeBtnText.text = "领取附件";
                    _getAppendButton.GetComponent<Button>().enabled = true;
                    takeMailBtn.gameObject.SetActive(true);
                }
            }
            else
            {
                _getAppendButton.color = new Color(0.7f, 0.7f, 0.7f);
                _getAppendButton.transform.SetRedDotOff();
                _getAppendButton.GetComponent<Button>().enabled = false;
                takeMailBtn.gameObject.SetActive(false);
            }
        }
        else
        {
            // An expired mail keeps its red dot because SetRedDotOff is not called here.
            _getAppendButton.color = new Color(0.7f, 0.7f, 0.7f);
            _getAppendButton.GetComponent<Button>().enabled = false;
            takeMailBtn.gameObject.SetActive(false);
        }
    }
}
