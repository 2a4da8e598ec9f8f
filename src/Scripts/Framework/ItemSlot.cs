/*
 * The reusable item icon tile. Show fills the icon, name, count, auto-sell label and a background
 * chosen by star level, and it hides the tile when the item or its config is missing. Other
 * overloads build an Item from an id and count, or from an "id#count" string, and pass it to
 * Show(Item). Child references are looked up once on the first Show, so the Set* methods that use
 * them expect Show to have run first. OpenDialog makes a click open the ItemShow popup for the
 * item shown last.
 */
using System;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class ItemSlot : MonoBehaviour
{
    private Image bgImg;
    private Image itemImg;
    private SrcAnimator effect;
    private Text count;
    private Text lvUp;
    private Text itemName;
    private bool get_;
    private GameObject check;
    private GameObject takeMark;
    private Item thisItem;

    private static string root = "animation_p/";

    private static String bgImgRoot = "common_p/itemImg/";

    /// <summary>
    /// Caches child references once; get_ stops later calls from searching again. It runs only from
    /// Show(Item), so SetWhite, SetCheck and the other helpers that use these fields need Show to
    /// have been called first.
    /// </summary>
    private void get()
    {
        if (get_)
            return;
        get_ = true;
        itemImg = transform.Find<Image>("item");
        effect = transform.Find<SrcAnimator>("effect");
        count = transform.Find<Text>("count");
        lvUp = transform.Find<Text>("lvUp");
        bgImg = transform.Find<Image>("bg");
        check = transform.Find("check").gameObject;
        itemName = transform.Find<Text>("name");
        takeMark = transform.Find("takeMark").gameObject;
        takeMark.gameObject.SetActive(false);
    }

    //道具事件 
    public ItemSlot Show(Item item)
    {
        get();
        // Resets colour, check mark, effect and labels before any early return, so a tile hidden
        // for a bad item keeps no leftovers from the last one.
        SetWhite();
        SetCheck(false);
        effect.gameObject.SetActive(false);
        lvUp.text = "";
        itemName.text = "";

        if (item == null)
        {
            gameObject.SetActive(false);
            Log.Error("item is null");
            return this;
        }

        // Stored before the config check, so OpenDialog still points at this item even when the
        // tile is hidden.
        thisItem = item;
        var cnf = item.ItemId.GetConfigById<PlanTable.Item>();
        if (cnf == null)
        {
            gameObject.SetActive(false);
            effect.gameObject.SetActive(false);
            return this;
        }

        gameObject.SetActive(true);

        itemName.text = cnf.Name;
        itemImg.sprite = ResourcesLoader.LoadItemImg(cnf.Id);
        itemImg.SetNativeSize();
        if (item.ChangeType == LogicSer.ChangeType.Cover)
        {
            lvUp.text = "自动出售";
        }

        // A count of 1 or less shows no number.
        count.text = item.Count > 1 ? item.Count.NumShowChinese() : "";
        flashBg(item.Star);
        return this;
    }

    public ItemSlot Show(int itemId, long itemCnt = 1)
    {
        // The type is worked out from the config's StdMode because an id alone carries no type.
        Show(new Item() {ItemId = itemId, Count = itemCnt, ItemType = ItemShow.GetItemType(itemId)});
        return this;
    }

    //点击弹出详细信息
    public void OpenDialog()
    {
        // thisItem is read at click time, so a later Show changes which item the dialog opens.
        transform.Btn(() => { this.thisItem.OpenDialog(); });
    }

    //以 id#count的字符串格式 来显示道具
    public void Show(string str)
    {
        var vals = str.Split('#');
        var itemIndex = 0;
        int.TryParse(vals[0], out itemIndex);
        var itemCnt = 0;
        int.TryParse(vals[1], out itemCnt);
        Show(itemIndex, itemCnt);
    }

    public void SetTakeMark(bool show)
    {
        takeMark.gameObject.SetActive(show);
    }

    //闪烁背景
    private void flashBg(int lv)
    {
        // Stars 0 to 5 each load a background sprite. Only star 5 also loads the animation frames
        // and turns the effect on. Stars 1 to 4 rely on Show having already turned it off. Other
        // values keep the previous background.
        switch (lv)
        {
            case 0: //白色
                ResourcesLoader.Load<Sprite>(bgImgRoot + "bai", (img) => { this.bgImg.sprite = img; });
                this.effect.gameObject.SetActive(false);
                break;
            case 1: //绿色
                ResourcesLoader.Load<Sprite>(bgImgRoot + "lu", (img) => { this.bgImg.sprite = img; });
                break;
            case 2: //蓝色
                ResourcesLoader.Load<Sprite>(bgImgRoot + "lan", (img) => { this.bgImg.sprite = img; });
                break;
            case 3: //红色
                ResourcesLoader.Load<Sprite>(bgImgRoot + "hong", (img) => { this.bgImg.sprite = img; });
                break;
            case 4: //紫色
                ResourcesLoader.Load<Sprite>(bgImgRoot + "zi", (img) => { this.bgImg.sprite = img; });
                break;
            case 5: //黄色
                ResourcesLoader.LoadAll<Sprite>(root + "orange", (list) =>
                {
                    this.effect.gameObject.SetActive(true);
                    this.effect.SetClips(list, 10);
                }, false, true);
                ResourcesLoader.Load<Sprite>(bgImgRoot + "huang", (img) => { this.bgImg.sprite = img; });
                break;
            default:
                this.effect.gameObject.SetActive(false);
                break;
        }
    }

    //是否有符号
    public void SetCheck(bool check)
    {
        this.check.SetActive(check);
    }

    public void SetWhite()
    {
        itemImg.color = UnityEngine.Color.white;
    }

    public void SetYellow()
    {
        itemImg.color = UnityEngine.Color.yellow;
    }

    public void SetBlack()
    {
        itemImg.color = blackColor;
    }

    private static Color blackColor = "505050FF".HexToColor();

    //image 大小与父节点相同
    public void SetSize()
    {
        if (transform.parent == null)
        {
            return;
        }

        var rec = transform.parent.GetComponent<RectTransform>();
        this.transform.GetComponent<RectTransform>().sizeDelta = rec.rect.size;
    }

    //设置RecTransform的大小
    public void SetSize(int x, int y)
    {
        this.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(x, y);
    }

    //设置RecTransform的大小
    public void SetSize(Vector2 size)
    {
        this.transform.GetComponent<RectTransform>().sizeDelta = size;
    }
}
