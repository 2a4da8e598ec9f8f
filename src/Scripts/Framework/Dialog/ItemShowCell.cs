/*
 * One item detail card inside the ItemShow popup. It shows the slot icon, a star-coloured name, a
 * description with the sell price, and either attribute lists or use text, depending on the item
 * type. ShowEquip only stores the item, and OnEnable draws it when the card becomes active. The
 * card shrinks by the height of each attribute page it hides. OnDisable restores the height, pages
 * and buttons so the card can be filled again. AddBtnEvent adds action buttons that close the
 * whole popup before running. The extendItemShowCell helpers write an Attribute either as rows in
 * a list or as one text string.
 */
using System.Collections.Generic;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class ItemShowCell : MonoBehaviour
{
    /// <summary>
    /// Keyed by the delegate, so adding the same action twice throws from Dictionary.Add. Entries
    /// run in the order the buttons are laid out.
    /// </summary>
    private Dictionary<System.Action, string> actionList = new Dictionary<System.Action, string>();
    private Transform itemSlot;
    private Text itemName;
    private Text itemNeed;
    private Text itemDesc;
    private Transform contentPage;
    private Transform baseAttributeContent;
    private Transform superAttributeContent;
    private GameObject baseAttribute;
    private GameObject superAttribute;
    private Transform btnGroup;
    /// <summary>
    /// The card's current height. It starts at normalSize and loses the height of each page closed
    /// by closePage.
    /// </summary>
    private float curHeight = normalSize;
    private static readonly float normalSize = 800f;

    /// <summary>展示的装备</summary>
    private Item equip;

    private void Awake()
    {
        this.itemSlot = this.transform.Find("itemBg");
        this.itemName = this.transform.Find<Text>("name");
        this.itemNeed = this.transform.Find<Text>("level");
        this.btnGroup = this.transform.Find("btnGroup");
        this.itemDesc = this.transform.Find<Text>("desc/Viewport/Content/Text");
        this.baseAttribute = this.transform.Find("attribute1").gameObject;
        this.superAttribute = this.transform.Find("attribute2").gameObject;
        this.baseAttributeContent = this.transform.Find("attribute1/Viewport/Content");
        this.superAttributeContent = this.transform.Find("attribute2/Viewport/Content");
    }

    /// <summary>
    /// Subtracts the page's height from curHeight and applies it to the card. For example, closing
    /// a 250-high page on an 800 card gives 550. Each call subtracts again, so the height is only
    /// restored by OnDisable.
    /// </summary>
    private void closePage(Transform page)
    {
        var rb = page.GetComponent<RectTransform>();
        var size = rb.rect.size;
        curHeight -= size.y;
        var trans = GetComponent<RectTransform>();
        var delta = trans.sizeDelta;
        delta.y = curHeight;
        trans.sizeDelta = delta;
        page.gameObject.SetActive(false);
    }

    /// <summary>
    /// Every call rebuilds the whole button row from actionList. Child 0 is taken as the template
    /// before CloseAllChild runs, so btnGroup must always keep at least one child.
    /// </summary>
    public void AddBtnEvent(System.Action action, string btnName)
    {
        actionList.Add(action, btnName);
        var start = 0;
        var oldChild = btnGroup.GetChild(0);
        this.btnGroup.CloseAllChild();
        foreach (var item in actionList)
        {
            start = btnGroup.ReloadViewListWithOldChild(start, oldChild, child =>
            {
                var valRec = child.Find<Text>("val");
                valRec.text = item.Value;
                child.Btn(() =>
                {
                    // The popup is hidden before the action runs, so an action that opens another
                    // dialog is not hidden along with this one.
                    ItemShow.GetInstance().gameObject.SetActive(false);
                    item.Key?.Invoke();
                });
            });
        }
    }

    public void setWearing(bool wearing)
    {
        transform.Find("wearing").gameObject.SetActive(wearing);
    }

    /// <summary>展示详细装备界面</summary>
    public void ShowEquip(Item item)
    {
        this.equip = item;
    }


    /// <summary>
    /// Reads the item set by ShowEquip, and equip must be non-null when the card turns active.
    /// </summary>
    private void OnEnable()
    {
        var itemCnf = this.equip.ItemId.GetConfigById<PlanTable.Item>();

        // Reuses a slot made on an earlier showing. Otherwise it instantiates one once and
        // stretches it to fit itemSlot.
        if (itemSlot.childCount > 0)
        {
            itemSlot.GetChild(0).GetComponent<ItemSlot>().Show(this.equip);
        }
        else
        {
            var slot = Instantiate(ResourcesLoader.getItemSlotPrefab(), itemSlot).GetComponent<ItemSlot>();
            slot.Show(this.equip);
            slot.SetSize();
        }

        // Stars 0 to 5 each get a name colour, and any other star value shows the plain name.
        switch (this.equip.Star)
        {
            case 0:
                this.itemName.text = itemCnf.Name.ColorText("white");
                break;
            case 1:
                this.itemName.text = itemCnf.Name.ColorText("green");
                break;
            case 2:
                this.itemName.text = itemCnf.Name.ColorText("blue");
                break;
            case 3:
                this.itemName.text = itemCnf.Name.ColorText("red");
                break;
            case 4:
                this.itemName.text = itemCnf.Name.ColorText("magenta");
                break;
            case 5:
                this.itemName.text = itemCnf.Name.ColorText("yellow");
                break;
            default:
                this.itemName.text = itemCnf.Name;
                break;
        }

        // Replaces the text each time, so the additions below start from a fresh price and
        // description.
        this.itemDesc.text = $"出售价格:{itemCnf.Price}\n{itemCnf.Desc}";
        // Types ordered after ItemEnd have no attribute pages. Both pages are closed, which takes
        // their heights off the card, and only the need-level and use text are filled.
        if (this.equip.ItemType > EquipType.ItemEnd)
        {
            closePage(baseAttribute.transform);
            closePage(superAttribute.transform);
            switch (equip.ItemType)
            {
                case EquipType.ItemTypeBOOK:
                    this.itemNeed.text = $"需求等级:{itemCnf.NeedLevel}";
                    break;
                case EquipType.ItemTypeRecoverRock:
                    this.itemNeed.text = $"需求等级:{itemCnf.NeedLevel}";

                    this.itemDesc.text +=
                        $"\n血量恢复{itemCnf.Ac}/s\n魔法恢复{itemCnf.Ac2}/s";
                    break;
                case EquipType.ItemTypeDRUG:
                    this.itemNeed.text = "";
                    // Shape is matched against DrugType. Immediate and unknown shapes show the
                    // full amounts with different cooldown text. Esemplastic shows a per-second
                    // rate over 5 seconds, so Ac 100 gives "血量恢复20/s". A zero Ac or Ac2 leaves its
                    // line out.
                    switch (itemCnf.Shape)
                    {
                        case (int) DrugType.Immediate:
                            this.itemDesc.text += $"\n立即恢复\n"
                                                           + (itemCnf.Ac > 0 ? $"{itemCnf.Ac}血量\n" : "")
                                                           + (itemCnf.Ac2 > 0 ? $"{itemCnf.Ac2}蓝量 5秒冷却" : "");
                            break;
                        case (int) DrugType.Esemplastic:
                            this.itemDesc.text += $"\n"
                                                           + (itemCnf.Ac > 0 ? $"血量恢复{itemCnf.Ac / 5}/s\n" : "")
                                                           +
                                                           (itemCnf.Ac2 > 0 ? $"魔法恢复{itemCnf.Ac2 / 5}/s" : "")
                                                           + "\n共5秒";
                            break;
                        default:
                            this.itemDesc.text += $"\n立即恢复\n"
                                                  + (itemCnf.Ac > 0 ? $"{itemCnf.Ac}血量\n" : "")
                                                  + (itemCnf.Ac2 > 0 ? $"{itemCnf.Ac2}蓝量 0.5秒冷却" : "");
                            break;
                    }

                    break;
                default:
                    this.itemNeed.text = "";
                    break;
            }
        }
        else
        {
            this.itemNeed.text = $"需求等级:{itemCnf.NeedLevel}";
            // Attributes start from the config's own fields, and then each "index#value" entry is
            // added. For example, "3#15" calls Add(3, 15). A part that does not parse adds 0, and
            // an entry without '#' throws on attribute[1].
            var attr = new Attribute();
            attr.ReadItemCnf(itemCnf);
            foreach (var aS in itemCnf.Attribute)
            {
                var attribute = aS.Split('#');
                int.TryParse(attribute[0], out int index);
                int.TryParse(attribute[1], out int val);
                attr.Add(index, val);
            }

            // Child 0 of each attribute list is passed as the row template, so both lists must
            // keep one child.
            attr.PutAttributeInContentView(this.baseAttributeContent, this.baseAttributeContent.GetChild(0));

            // Only items with extra attributes keep the second page. Otherwise its height is taken
            // off the card.
            if (this.equip.AttributeSuper != null)
            {
                this.equip.AttributeSuper.PutAttributeInContentView(this.superAttributeContent,
                    this.superAttributeContent.GetChild(0));
            }
            else
            {
                closePage(superAttribute.transform);
            }
        }
    }

    /// <summary>
    /// Undoes everything OnEnable and AddBtnEvent changed: it removes buttons and actions, resets
    /// the height to 800 and shows both pages again. The next showing then starts from the full
    /// layout.
    /// </summary>
    private void OnDisable()
    {
        this.btnGroup.CloseAllChild();
        actionList.Clear();
        curHeight = normalSize;
        var trans = GetComponent<RectTransform>();
        var delta = trans.sizeDelta;
        delta.y = curHeight;
        trans.sizeDelta = delta;
        baseAttribute.SetActive(true);
        superAttribute.SetActive(true);
    }
}

/// <summary>
/// Extension helpers that open the popup for a single item and render Attribute values as UI rows
/// or text.
/// </summary>
public static class extendItemShowCell
{
    /// <summary>打开默认样式</summary>
    public static ItemShowCell OpenDialog(this Item item)
    {
        // Opens the shared popup with just this item and returns its card, so buttons can be added
        // with AddBtnEvent.
        return ItemShow.GetInstance().OpenDialog(item);
    }

    /// <summary>属性放在content列表</summary>
    public static void PutAttributeInContentView(this Attribute a, Transform content, Transform prefab)
    {
        PutAttributeInContentView(content, prefab, a);
    }

    /// <summary>属性放在content列表</summary>
    public static void PutAttributeInContentView(Transform content, Transform prefab, Attribute a)
    {
        var index = 0;
        content.ReloadViewListWithOldChild(index, prefab, child =>
        {
            var val = a.Hpmax;
            if (val == 0)
            {
                child.gameObject.SetActive(false);
            }
            else
            {
                child.GetComponent<Text>().text = $"血量上限:{val}";
                index++;
            }
        });

        content.ReloadViewListWithOldChild(index, prefab, child =>
        {
            var val = a.Mpmax;
            if (val == 0)
            {
                child.gameObject.SetActive(false);
            }
            else
            {
                child.GetComponent<Text>().text = $"蓝量上限:{val}";
                index++;
            }
        });

        // Attack and defence count as present if either end is non-zero, so 0-5 is shown as
        // "攻击力:0-5".
        content.ReloadViewListWithOldChild(index, prefab, child =>
        {
            var givemin = a.Atkmin;
            var givemax = a.Atkmax;
            if (givemin == 0 && givemax == 0)
            {
                child.gameObject.SetActive(false);
            }
            else
            {
                child.GetComponent<Text>().text = $"攻击力:{givemin}-{givemax}";
                index++;
            }
        });

        content.ReloadViewListWithOldChild(index, prefab, child =>
        {
            var givemin = a.Defmin;
            var givemax = a.Defmax;
            if (givemin == 0 && givemax == 0)
            {
                child.gameObject.SetActive(false);
            }
            else
            {
                child.GetComponent<Text>().text = $"防御:{givemin}-{givemax}";
                index++;
            }
        });

        content.ReloadViewListWithOldChild(index, prefab, child =>
        {
            var val = a.DmgIncr;
            if (val == 0)
            {
                child.gameObject.SetActive(false);
            }
            else
            {
                child.GetComponent<Text>().text = $"伤害加深:{val}%";
                index++;
            }
        });

        content.ReloadViewListWithOldChild(index, prefab, child =>
        {
            var val = a.DmgDesc;
            if (val == 0)
            {
                child.gameObject.SetActive(false);
            }
            else
            {
                child.GetComponent<Text>().text = $"伤害减免:{val}%";
                index++;
            }
        });

        content.ReloadViewListWithOldChild(index, prefab, child =>
        {
            var val = a.Critical;
            if (val == 0)
            {
                child.gameObject.SetActive(false);
            }
            else
            {
                child.GetComponent<Text>().text = $"暴击率:{val}%";
                index++;
            }
        });

        content.ReloadViewListWithOldChild(index, prefab, child =>
        {
            var val = a.CriticalDmg;
            if (val == 0)
            {
                child.gameObject.SetActive(false);
            }
            else
            {
                child.GetComponent<Text>().text = $"暴击伤害:{val}%";
                index++;
            }
        });

        content.ReloadViewListWithOldChild(index, prefab, child =>
        {
            var val = a.Hit;
            if (val == 0)
            {
                child.gameObject.SetActive(false);
            }
            else
            {
                child.GetComponent<Text>().text = $"命中率:{val}%";
                index++;
            }
        });

        content.ReloadViewListWithOldChild(index, prefab, child =>
        {
            var val = a.Luck;
            if (val == 0)
            {
                child.gameObject.SetActive(false);
            }
            else
            {
                child.GetComponent<Text>().text = $"幸运值:{val}";
                index++;
            }
        });

        content.ReloadViewListWithOldChild(index, prefab, child =>
        {
            var val = a.AtkSpeed;
            if (val == 0)
            {
                child.gameObject.SetActive(false);
            }
            else
            {
                child.GetComponent<Text>().text = $"攻击速度:{val}ms";
                index++;
            }
        });

        content.ReloadViewListWithOldChild(index, prefab, child =>
        {
            var val = a.ExpUp;
            if (val == 0)
            {
                child.gameObject.SetActive(false);
            }
            else
            {
                child.GetComponent<Text>().text = $"经验增强:{val}%";
                index++;
            }
        });
    }

    /// <summary>属性转为文本</summary>
    public static string GetAttributeText(this Attribute a, string spliter = "\n")
    {
        string str = "";
        var curVal = a.Hpmax;
        if (curVal != 0)
        {
            str += $"{spliter}血量上限:{curVal}";
        }

        curVal = a.Mpmax;
        if (curVal != 0)
        {
            str += $"{spliter}蓝量上限:{curVal}";
        }

        var givemin = a.Atkmin;
        var givemax = a.Atkmax;
        if (givemin != 0 || givemax != 0)
        {
            str += $"{spliter}攻击力:{givemin}-{givemax}";
        }

        givemin = a.Defmin;
        givemax = a.Defmax;
        if (givemin != 0 || givemax != 0)
        {
            str += $"{spliter}防御:{givemin}-{givemax}";
        }

        curVal = a.DmgIncr;
        if (curVal != 0)
        {
            str += $"{spliter}伤害加深:{curVal}%";
        }

        curVal = a.DmgDesc;
        if (curVal != 0)
        {
            str += $"{spliter}伤害减免:{curVal}%";
        }

        curVal = a.Critical;
        if (curVal != 0)
        {
            str += $"{spliter}暴击率:{curVal}%";
        }

        curVal = a.CriticalDmg;
        if (curVal != 0)
        {
            str += $"{spliter}暴击伤害:{curVal}%";
        }

        curVal = a.Hit;
        if (curVal != 0)
        {
            str += $"{spliter}命中率:{curVal}%";
        }

        curVal = a.Luck;
        if (curVal != 0)
        {
            str += $"{spliter}幸运值:{curVal}";
        }

        curVal = a.AtkSpeed;
        if (curVal != 0)
        {
            str += $"{spliter}攻击速度:{curVal}ms";
        }

        curVal = a.ExpUp;
        if (curVal != 0)
        {
            str += $"{spliter}经验增强:{curVal}%";
        }

        return str.Trim(spliter[0]);
    }
}
