/*
 * A lazily created singleton that hands out pooled tip windows and shows stacked floating text
 * messages. Each window request takes a TipsNode from a static pool, or instantiates the tip
 * prefab under the UI manager when the pool is empty. ReturnNode puts a node back into the pool.
 * GetInstance clears the pool whenever the active scene name changes, so nodes from an earlier
 * scene are not reused. Floating messages reuse Text objects from their own queue and are placed
 * lower according to a shared in-flight counter.
 */
using System.Collections.Generic;
using DG.Tweening;
using LogicSer;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class TipsManager {
    private static TipsManager instance;
    private static Transform tipsPrefab;
    private string curScene;
    /// <summary>
    /// Starts at 1, rises for each floating message shown and falls when one finishes, and sets the
    /// next message's vertical offset.
    /// </summary>
    private static int count = 1;

    private static Queue<Text>
        floatingMsgList = new Queue<Text>();

    public static TipsManager GetInstance() {
        if (instance == null) {
            Awake();
        }

        // Runs on every GetInstance call, not only at creation.
        instance?.InitAll();
        return instance;
    }

    private static void Awake() {
        instance = new TipsManager();
        tipsPrefab = ResourcesLoader.LoadPrefab("tips/tipPage");
    }

    private void InitAll() {
        var scene = SceneManager.GetActiveScene().name;
        if (scene == curScene)
            return;
        nodePool.Clear();
        curScene = scene;
    }

    public static void FloatMsg(string msg, Color color) {
        Text nt;
        if (floatingMsgList.Count == 0) {
            var msgObj = 
                GameObject.Instantiate(ResourcesLoader.LoadPrefab("tips/floatMsg"), Utils.GetCanvas().transform);
            nt = msgObj.GetComponent<Text>();
        }
        else {
            nt = floatingMsgList.Dequeue();
            // A reused text is moved to the last sibling so it draws above the others.
            nt.transform.SetAsLastSibling();
        }

        nt.color = color;
        nt.text = msg;
        var rect = nt.GetComponent<RectTransform>();

        // The offset is 20 per in-flight message, capped at a third of the screen height. With
        // count 3 the message sits 60 units down, and on a screen 1080 high the offset stops at
        // 360.
        var off = count * 20;
        if (off > Screen.height / 3)
            off = Screen.height / 3;
        rect.localPosition = new Vector3(0, -off, 0);
        // Both tweens wait 1 second. The text then fades toward transparent over 1.5 seconds while
        // rising to two fifths of the screen height over 1.2 seconds.
        nt.DOFade(0.01f, 1.5f).SetDelay(1f);
        count++;

        rect.DOLocalMoveY(Screen.height * 2 / 5, 1.2f).SetDelay(1f).SetEase(Ease.OutFlash)
            .OnComplete(() => {
                // When the rise ends the text is parked far off screen and set back to opaque
                // white before it is queued for reuse. The counter drops so later messages start
                // higher.
                nt.transform.position = Vector3.one * (Screen.height * 5);
                nt.color = Color.white;
                floatingMsgList.Enqueue(nt);
                count--;
            });
    }

    /// <summary>
    /// Static, so every manager instance shares it. It is emptied on scene change by InitAll.
    /// </summary>
    private static Queue<TipsNode> nodePool = new Queue<TipsNode>();

    public void ReturnNode(TipsNode node) {
        nodePool.Enqueue(node);
    }

    private TipsNode getNode() {
        TipsNode node;
        if (nodePool.Count > 0) {
            node = nodePool.Dequeue();
        }
        else {
            // A new node is attached under the UI manager and linked back to this manager through
            // SetManager.
            node = GameObject.Instantiate(tipsPrefab, UIManager.GetInstance().transform).gameObject
                .AddComponent<TipsNode>();
            node.SetManager(this);
        }

        return node;
    }

    public TipsNode Mask(float endTime = 2) {
        var node = getNode();
        node.Mask(endTime);
        return node;
    }

    public TipsNode Loading(string tips = "loading", float endTime = 5f) {
        var node = getNode();
        node.Loading(tips, endTime);
        return node;
    }

    /// <summary>
    /// 警告
    /// </summary>
    /// <param name="notice">显示信息</param>
    /// <param name="call">回调</param>
    public void Alert(string notice, System.Action call = null, bool maskClose = false) {
        var node = getNode();
        node.Alert(notice, call, maskClose);
    }

    /// <summary>
    /// 询问
    /// </summary>
    /// <param name="notice"></param>
    /// <param name="confirm"></param>
    /// <param name="cancel"></param>
    public void Confirm(string notice, System.Action confirm = null, System.Action cancel = null) {
        var node = getNode();
        node.Confirm(notice, confirm, cancel);
    }

    public void InputWindows(string notice, string inputDefault = "请输入....",
        System.Func<string, bool> confirm = null
        , System.Func<string, bool> cancel = null) {
        var node = getNode();
        node.InputWindows(notice, inputDefault, confirm, cancel);
    }
    
    public void ItemShowWindows(List<Item> items,string line,System.Action afterCall = null ,System.Action cancelCall= null) {
        var node = getNode();
        node.ItemShowWindows(items, line, afterCall, cancelCall);
    }

    public void ItemShowFunctionWin(IEnumerable<Item> items, string line, System.Action<Item> itemSlotFunc, System.Action cancelCall= null) {
        var node = getNode();
        node.ItemShowFunctionWin(items, line, itemSlotFunc, cancelCall);
    }
}
