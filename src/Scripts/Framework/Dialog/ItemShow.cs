/*
 * A singleton popup that shows one or more item detail cards side by side. OpenDialog sizes the
 * scroll content for the number of items and clears it. It then fills one ItemShowCell per item
 * and returns the first cell, so the caller can attach buttons to it. GetItemType turns an item id
 * into an EquipType through the config's StdMode. ItemSlot uses it when it builds an Item from a
 * bare id.
 */
using System;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class ItemShow : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so GetInstance returns null until this component has awoken. If several
    /// copies exist, the one that awoke last wins.
    /// </summary>
    private static ItemShow instance;
    private Transform content;

    private void Awake()
    {
        instance = this;
        // A click on the background mask only hides the dialog. It leaves the cells in place, and
        // they are cleared on the next OpenDialog.
        Extend.Btn(this.transform.Find("bgMask"), () =>
        {
            this.gameObject.SetActive(false);
        });
        // Hidden right after wiring, so the dialog is invisible until OpenDialog activates it.
        this.gameObject.SetActive(false);
        this.content = this.transform.Find("view/Viewport/Content");
        // Child 0 stays under content and is used below as the template for every card, so the
        // prefab must keep at least one child there.
        this.content.CloseAllChild();
    }

    public static ItemShow GetInstance() => ItemShow.instance;

    /// <summary>以默认样式打开</summary>
    public ItemShowCell OpenDialog(params Item[] list)
    {
        int startIndex = 0;
        ItemShowCell cell = null;
        this.content.CloseAllChild();
        RectTransform com = this.content.GetComponent<RectTransform>();
        // Width grows by 360 per item beyond two: 2 items give 720, 3 give 1080, 5 give 1080 + 2 *
        // 360 = 1800.
        if (list.Length > 2)
        {
            com.sizeDelta = new Vector2(1080 + (list.Length - 3) * 360, 200f);
        }
        else
        {
            com.sizeDelta = new Vector2(720f, 200f);
        }

        foreach (var item in list)
        {
            // The value returned is passed back as the start of the next call, so each item goes
            // past the cards already filled.
            startIndex = this.content.ReloadViewListWithOldChild(startIndex, this.content.GetChild(0), child =>
            {
                ItemShowCell showCell = child.GetComponent<ItemShowCell>();
                // The wearing mark is chosen by whether startIndex is still 0 at the time the
                // callback runs.
                if (startIndex == 0)
                {
                    showCell.setWearing(false);
                }
                else
                {
                    showCell.setWearing(true);
                }

                showCell.ShowEquip(item);
                // Keeps the first cell filled, so with an empty list the method returns null.
                if (cell == null)
                {
                    cell = showCell;
                }
            });
        }

        // Moving to the last sibling draws the dialog above the other UI under the same parent
        // before it is shown.
        this.transform.SetAsLastSibling();
        this.gameObject.SetActive(true);
        return cell;
    }

    public static LogicSer.EquipType GetItemType(int itemId)
    {
        // An unknown id has no config and is treated as rubbish.
        var conf = itemId.GetConfigById<PlanTable.Item>();
        if (conf == null)
        {
            return EquipType.ItemTypeRUBBISH;
        }

        // Several StdMode values share one type; for example 22 and 23 both give a ring, and any
        // value not listed falls back to rubbish.
        switch (conf.StdMode)
        {
            case 0:
                return EquipType.ItemTypeDRUG;
            case 3:
            case 31:
            case 42:
                return EquipType.ItemTypeSCROLL;
            case 4:
            case 7:
                return EquipType.ItemTypeBOOK;
            case 5:
            case 6:
                return EquipType.ItemTypeWEAPON;
            case 10:
                return EquipType.ItemTypeCLOTHMAN;
            case 11:
                return EquipType.ItemTypeCLOTHWOMAN;
            case 12:
                return EquipType.ItemTypeSHIELD;
            case 15:
                return EquipType.ItemTypeHET;
            case 16:
                return EquipType.ItemTypeMASK;
            case 19:
            case 20:
            case 21:
                return EquipType.ItemTypeNECKLACE;
            case 22:
            case 23:
                return EquipType.ItemTypeRING;
            case 24:
            case 26:
                return EquipType.ItemTypeHAND;
            case 28:
                return EquipType.ItemTypeHorseMedal;
            case 30:
            case 90:
                return EquipType.ItemTypeMEDAL;
            case 49:
                return EquipType.ItemTypeExpBall;
            case 53:
                return EquipType.ItemTypeRecoverRock;
            case 52:
            case 62:
                return EquipType.ItemTypeSHOES;
            case 54:
            case 64:
                return EquipType.ItemTypeBELT;
            case 63:
                return EquipType.ItemTypeJEWEL;
            case 65:
                return EquipType.ItemTypeDrum;
            case 66:
                return EquipType.ItemTypeFashionCloth;
            case 68:
                return EquipType.ItemTypeFashionWeapon;
            default:
                return EquipType.ItemTypeRUBBISH;
        }
    }
}
