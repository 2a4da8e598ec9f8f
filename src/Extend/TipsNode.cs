/*
 * Drives one pooled popup that can act as a timed mask, a delayed loading indicator, an alert, a
 * yes/no confirm, a text-input prompt or an item list. Every public entry point first resets the
 * shared child nodes through initAllNodeState, then switches on the parts its mode needs and wires
 * the button callbacks. Closing hides the object and hands it back to the TipsManager set through
 * SetManager, so SetManager must run before any close happens. The two task fields hold timers
 * that a later call cancels before it reconfigures the node.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class TipsNode : MonoBehaviour
{
    /// <summary>
    /// Child references under "window", looked up again by InitAll on every reset rather than
    /// cached once.
    /// </summary>
    private GameObject windows;
    private GameObject yesBtn;
    private GameObject noBtn;
    private GameObject confirmBtn;
    private GameObject pageNode;
    private Text msgLine;
    private Text titleText;
    private InputField inputField;
    private GameObject itemWin;
    private GameObject loadingNode;
    private GameObject msgWin;
    private GameObject blackMask;
    private Transform itemLayOut;
    private TipsManager manager;
    private Transform bgMask;

    public void SetManager(TipsManager manager)
    {
        this.manager = manager;
    }

    /// <summary>
    /// InitAll deactivates the whole node as it goes, which is why initAllNodeState reactivates
    /// gameObject afterwards.
    /// </summary>
    void InitAll()
    {
        windows = transform.Find("window").gameObject;
        bgMask = windows.transform.Find("bg");
        msgWin = Utils.Find(windows, "msgWin").gameObject;
        msgLine = Utils.Find(windows, "msgWin/port/Content/msg").GetComponent<Text>();
        yesBtn = Utils.Find(windows, "yesBtn").gameObject;
        noBtn = Utils.Find(windows, "noBtn").gameObject;
        confirmBtn = Utils.Find(windows, "confirmBtn").gameObject;
        transform.gameObject.SetActive(false);
        itemWin = Utils.Find(windows, "itemList").gameObject;
        itemLayOut = itemWin.transform.Find("view/con");
        inputField = Utils.Find<InputField>(windows, "input");
        loadingNode = Utils.Find(windows, "loading").gameObject;
        titleText = Utils.Find<Text>(windows, "page/title");
        pageNode = Utils.Find(windows, "page").gameObject;
        blackMask = Utils.Find(windows, "bg").gameObject;
    }

    /// <summary>
    /// Common reset for every mode: it brings the node to the front among its siblings, cancels
    /// timers left by a previous use so they cannot close the new popup, and removes any earlier
    /// background tap handler. It leaves windows, the item list, the input and the loading spinner
    /// hidden for the caller to enable.
    /// </summary>
    private void initAllNodeState()
    {
        InitAll();
        transform.SetAsLastSibling();

        openLoadingTask?.Cancel();
        openLoadingTask = null;
        CloseTipsTask?.Cancel();
        CloseTipsTask = null;
        Utils.ButtonUnset(bgMask);

        blackMask.SetActive(true);
        msgWin.SetActive(true);
        gameObject.SetActive(true);
        titleText.gameObject.SetActive(true);
        pageNode.SetActive(true);
        windows.SetActive(false);
        itemWin.SetActive(false);
        inputField.gameObject.SetActive(false);
        loadingNode.SetActive(false);
    }

    /// <summary>
    /// Does not cancel pending timers; that happens in EndMask or in the next initAllNodeState.
    /// </summary>
    private void CloseTips()
    {
        gameObject.SetActive(false);
        manager.ReturnNode(this);
    }

    /// <summary>
    /// Set only by Loading (spinner reveal) and by Mask and Loading (auto close); other modes leave
    /// both null after the reset.
    /// </summary>
    private TaskHelper.GameTaskCell openLoadingTask;
    private TaskHelper.GameTaskCell CloseTipsTask;

    /// <summary>
    /// Runs 500 ms after Loading starts, so a load ended within half a second never shows the
    /// spinner or the dark background.
    /// </summary>
    void openLoading()
    {
        loadingNode.SetActive(true);
        blackMask.SetActive(true);
        msgLine.gameObject.SetActive(true);
    }

    /// <summary>
    /// Unity's overloaded equality makes this true for a destroyed component, so calls on a
    /// destroyed node do nothing.
    /// </summary>
    public void Mask(float endTime = 2)
    {
        if (null == this)
            return;

        // The window stays inactive here, and the node closes itself after endTime seconds,
        // converted to milliseconds: the default 2 gives 2000.
        initAllNodeState();
        CloseTipsTask = UIManager.NewTask((long)(endTime * 1000), CloseTips);
    }

    /// <summary>
    /// Manual close for Mask or Loading: cancels both timers first so neither fires later on a node
    /// that may already be reused.
    /// </summary>
    public void EndMask()
    {
        if (null == this)
            return;

        openLoadingTask?.Cancel();
        openLoadingTask = null;
        CloseTipsTask?.Cancel();
        CloseTipsTask = null;
        CloseTips();
    }

    /// <summary>
    /// Hides the message box and all buttons, shows the tips text on the loading node, and closes
    /// after endTime seconds (default 5, so 5000 ms) unless EndMask runs first.
    /// </summary>
    public void Loading(string tips = "loading", float endTime = 5)
    {
        if (null == this)
            return;

        initAllNodeState();
        msgWin.SetActive(false);
        windows.SetActive(true);
        yesBtn.SetActive(false);
        noBtn.SetActive(false);
        confirmBtn.SetActive(false);
        blackMask.SetActive(false);

        Utils.Find<Text>(loadingNode, "msg").text = tips;

        openLoadingTask = UIManager.NewTask(500, openLoading);

        titleText.gameObject.SetActive(false);
        pageNode.SetActive(false);

        CloseTipsTask = UIManager.NewTask((long)(endTime * 1000), CloseTips);
    }

    /// <summary>
    /// With maskClose set, tapping the background also closes and calls call, and unsets its own
    /// handler; otherwise only the confirm button responds.
    /// </summary>
    public void Alert(string notice, Action call = null, bool maskClose = false)
    {
        if (null == this)
            return;

        initAllNodeState();
        windows.SetActive(true);
        yesBtn.SetActive(false);
        noBtn.SetActive(false);
        confirmBtn.SetActive(true);
        msgLine.text = notice;
        // The node is closed before call runs, so call may open another popup.
        confirmBtn.ButtonEvent(() =>
        {
            CloseTips();
            call?.Invoke();
        }, true);
        if (maskClose)
        {
            bgMask.Btn(() =>
            {
                CloseTips();
                Utils.ButtonUnset(bgMask);
                call?.Invoke();
            }, true);
        }
    }

    /// <summary>
    /// Both callbacks are optional; either button closes the popup before invoking its callback.
    /// </summary>
    public void Confirm(string notice, Action confirm = null, Action cancel = null)
    {
        if (null == this)
            return;

        initAllNodeState();
        windows.SetActive(true);
        yesBtn.SetActive(true);
        noBtn.SetActive(true);
        confirmBtn.SetActive(false);
        msgLine.text = notice;
        yesBtn.ButtonEvent(() =>
        {
            CloseTips();
            confirm?.Invoke();
        }, true);
        noBtn.ButtonEvent(() =>
        {
            CloseTips();
            cancel?.Invoke();
        }, true);
    }

    /// <summary>
    /// The inputDefault text goes into the placeholder, not the field value.
    /// </summary>
    public void InputWindows(string notice, string inputDefault = "请输入....", Func<string, bool> confirm = null,
        Func<string, bool> cancel = null)
    {
        if (null == this)
            return;

        initAllNodeState();
        windows.SetActive(true);
        yesBtn.SetActive(true);
        noBtn.SetActive(true);
        confirmBtn.SetActive(false);
        inputField.gameObject.SetActive(true);
        inputField.placeholder.GetComponent<Text>().text =  inputDefault;
        msgLine.text = notice;
        // A confirm that returns false keeps the window open for another try; only an accepted
        // value clears the field. With no confirm the button just closes.
        yesBtn.ButtonEvent(() =>
        {
            if (confirm == null)
            {
                CloseTips();
            }
            else
            {
                if (confirm.Invoke(inputField.text))
                {
                    CloseTips();

                    inputField.text = "";
                }
            }
        }, true);
        // cancel receives the current text, and the field is not cleared on this path.
        noBtn.ButtonEvent(() =>
        {
            CloseTips();
            cancel?.Invoke(inputField.text);
        }, true);
    }

    /// <summary>
    /// Lets the user pick one item: only items whose ChangeType is None get a slot, and yes refuses
    /// to close until a slot has been tapped.
    /// </summary>
    public void ItemShowFunctionWin(IEnumerable<LogicSer.Item> items, string line, Action<LogicSer.Item> itemSlotFunc,
        Action cancelCall = null)
    {
        if (null == this)
            return;

        initAllNodeState();
        windows.SetActive(true);
        itemWin.SetActive(true);
        UtilsExtend.CloseAllChild(itemLayOut);
        msgLine.text = line;
        yesBtn.SetActive(true);
        noBtn.SetActive(true);
        confirmBtn.SetActive(false);

        // Captured by the yes handler and the slot handlers, so it always holds the most recently
        // tapped item.
        LogicSer.Item selectItem = null;
        yesBtn.ButtonEvent(() =>
        {
            if (selectItem == null)
            {
                ExtentOfTips.Fly("请先选择物品");
                return;
            }

            CloseTips();
            itemSlotFunc?.Invoke(selectItem);
        }, true);
        noBtn.ButtonEvent(() =>
        {
            CloseTips();
            cancelCall?.Invoke();
        }, true);
        // Count() enumerates items once here and the foreach enumerates them again.
        if (items.Count() != 0)
        {
            // Each ReloadViewListWithOldChild call is passed the value the previous call returned,
            // and c starts at zero.
            int c = 0;
            ItemSlot lastSlot = null;
            foreach (var item in items)
            {
                if (item.ChangeType == ChangeType.None)
                {
                    c = itemLayOut.ReloadViewListWithOldChild(c, ResourcesLoader.getItemSlotPrefab(), child =>
                    {
                        var slot = child.GetComponent<ItemSlot>();
                        slot.Show(item);
                        child.Btn(() =>
                        {
                            selectItem = item;

                            // Unchecks the previously chosen slot so at most one slot shows as
                            // checked.
                            lastSlot?.SetCheck(false);
                            lastSlot = slot;
                            slot.SetCheck(true);
                        }, true);
                        slot.SetSize(100, 100);
                    });
                }
            }
        }
    }

    /// <summary>
    /// Slots are filled by the loadList coroutine, while the buttons are wired at once. With no
    /// cancelCall a single confirm button and a background tap both close and run afterCall;
    /// otherwise yes runs afterCall and no runs cancelCall.
    /// </summary>
    public void ItemShowWindows(List<LogicSer.Item> items, string line, Action afterCall = null,
        Action cancelCall = null)
    {
        if (null == this)
            return;

        initAllNodeState();
        windows.SetActive(true);
        itemWin.SetActive(true);
        UtilsExtend.CloseAllChild(itemLayOut);
        msgLine.text = line;
        if (items.Count() != 0)
        {
            StartCoroutine(loadList(itemLayOut, items));
        }

        if (cancelCall == null)
        {
            yesBtn.SetActive(false);
            noBtn.SetActive(false);
            confirmBtn.SetActive(true);
            confirmBtn.ButtonEvent(() =>
            {
                CloseTips();
                afterCall?.Invoke();
            }, true);
            bgMask.Btn(() =>
            {
                CloseTips();
                Utils.ButtonUnset(bgMask);
                afterCall?.Invoke();
            }, true);
        }
        else
        {
            yesBtn.SetActive(true);
            noBtn.SetActive(true);
            confirmBtn.SetActive(false);
            yesBtn.ButtonEvent(() =>
            {
                CloseTips();
                afterCall?.Invoke();
            }, true);
            noBtn.ButtonEvent(() =>
            {
                CloseTips();
                cancelCall?.Invoke();
            }, true);
        }
    }

    /// <summary>
    /// Builds slots over several frames: items with ChangeType Del are skipped, and after each
    /// placement that leaves index at a multiple of 3 (3, 6, 9 and so on) the coroutine yields one
    /// frame.
    /// </summary>
    IEnumerator loadList(Transform itemLayOut, List<LogicSer.Item> items)
    {
        int index = 0;
        for (int j = 0; j < items.Count; j++)
        {
            var item = items[j];

            if (item.ChangeType != ChangeType.Del)
            {
                index = itemLayOut.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(), child =>
                {
                    var a = child.GetComponent<ItemSlot>();
                    a.Show(item);
                    // Tapping a slot here opens extendItemShowCell's dialog for that item instead
                    // of selecting it.
                    child.Btn(() => { extendItemShowCell.OpenDialog(item); }, true);
                    a.SetSize(100, 100);
                });

                if (index % 3 == 0)
                {
                    yield return 1;
                }
            }
        }
    }
}
