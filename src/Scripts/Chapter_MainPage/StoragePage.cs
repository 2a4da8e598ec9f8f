/*
 * Shows the role's bag and storage side by side and moves items between them. Each enable rebuilds
 * both grids from ServerData. For each grid, 300 cells are ensured and their slots hidden, then
 * items sorted by ItemPoint, highest first, are placed from the first cell on. Clicking a bag item
 * sends an insert request and clicking a storage item sends a take request. Each reply updates the
 * local storage list and calls OnEnable to redraw both grids.
 */
using LogicSer;
using PlanTable;
using System.Linq;
using UnityEngine;

public class StoragePage : MonoBehaviour
{
    private Transform storageContent;
    private Transform packageContent;

    private void Awake()
    {
        storageContent = transform.Find("storage/Viewport/Content");
        packageContent = transform.Find("package/Viewport/Content");
    }

    private void OnEnable()
    {
        loadPackage();
        loadStorage();
    }

    private void loadPackage()
    {
        // Ensures that cells 0 to 299 exist and hides any slot inside them, so cells past the last
        // item stay empty after a redraw.
        for (int i = 0; i < 300; i++)
        {
            packageContent.ReloadViewListWithOldChild(i, delegate (Transform child)
            {
                if (child.childCount > 0)
                {
                    child.GetChild(0).gameObject.SetActive(false);
                }
            });
        }

        var list = ServerData.GetRoleData().Package.Items.OrderByDescending(c => c.ItemPoint());
        list.Count();
        var markIndex = 0;
        foreach (var item in list)
        {
            // Equipment is left out of the bag grid, and cells are filled without gaps, so
            // markIndex counts only the items that are shown.
            if (item.ItemType.isEquip())
            {
                continue;
            }
            // Items beyond the number of cells are not drawn.
            if (markIndex >= packageContent.childCount)
            {
                break;
            }
            var child = packageContent.GetChild(markIndex);
            markIndex++;
            ItemSlot slot;
            if (child.childCount > 0)
            {
                slot = child.GetChild(0).GetComponent<ItemSlot>();
            }
            else
            {
                slot = Instantiate(ResourcesLoader.getItemSlotPrefab(), child).GetComponent<ItemSlot>();
            }
            slot.Show(item);
            slot.transform.Btn(delegate
            {
                var net = LogicService.GetInstance().net;
                // The item is copied before the request is sent, and it is this copy, not the
                // bag's object, that goes into storage when the reply arrives.
                var tmp = Serializer.Proto.CloneObject(item);
                net.SendAndListen<ReqInsertItemToStorage, ResInsertItemToStorage>(MsgId.InsertItemToStorage,
                    delegate (ReqInsertItemToStorage req)
                    {
                        req.ItemUid = item.ItemUUID;
                    }, delegate (ResInsertItemToStorage res)
                    {
                        ServerData.InsertToStorage(tmp);
                        OnEnable();
                    });

            });

        }
    }

    private void loadStorage()
    {
        for (int i = 0; i < 300; i++)
        {
            storageContent.ReloadViewListWithOldChild(i, delegate (Transform child)
            {
                if (child.childCount > 0)
                {
                    child.GetChild(0).gameObject.SetActive(false);
                }
            });
        }

        // Storage has no filter: every stored item is listed, highest ItemPoint first, up to the
        // number of cells.
        var list = ServerData.GetStorage().OrderByDescending(c => c.ItemPoint()).ToList();
        int len = list.Count();

        for (int index = 0; index < len; index++)
        {
            var item = list[index];
            if (index >= storageContent.childCount)
            {
                break;
            }
            var child = storageContent.GetChild(index);
            ItemSlot slot;
            if (child.childCount > 0)
            {
                slot = child.GetChild(0).GetComponent<ItemSlot>();
            }
            else
            {
                slot = Instantiate(ResourcesLoader.getItemSlotPrefab(), child).GetComponent<ItemSlot>();
            }
            slot.Show(item);
            slot.transform.Btn(delegate
            {
                var net = LogicService.GetInstance().net;
                net.SendAndListen<ReqTakeItemFormStorage, ResTakeItemFormStorage>(MsgId.TakeItemFormStorage,
                    delegate (ReqTakeItemFormStorage req)
                    {
                        req.ItemUid = item.ItemUUID;
                    }, delegate (ResTakeItemFormStorage res)
                    {
                        // The reply removes the clicked item object from the local storage list,
                        // and then both grids are redrawn.
                        ServerData.GetStorage().Remove(item);
                        OnEnable();

                    });
            });
        }
    }
}
