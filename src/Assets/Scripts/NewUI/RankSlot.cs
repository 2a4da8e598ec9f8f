/*
 * One ranking row. Show writes the name, the prefixed value and the 1-based rank, and paints the
 * row red when its RoleId is the current player's.
 */
using UnityEngine;
using UnityEngine.UI;

using LogicSer;

public class RankSlot : MonoBehaviour
{
    Text roleName;
    Text roleVal;
    Text rankIndex;
    Image bg;
    /// <summary>
    /// Set by load so the child Text and Image lookups are cached once, on the first Show.
    /// </summary>
    bool loaded;
    void load()
    {
        if (loaded) { return; }
        loaded = true;
        roleName = Utils.Find<Text>(transform, "name");
        roleVal = Utils.Find<Text>(transform, "val");
        rankIndex = Utils.Find<Text>(transform, "rank");
        bg = GetComponent<Image>();
    }

    public void Show(RankBean bean, int index, string prefix)
    {
        load();
        roleName.text = bean.Name;
        roleVal.text = prefix + bean.Val.NumShowChinese();
        // Positions 0-2 show plain numbers 1-3; from the fourth row on, the number is wrapped in
        // white color markup.
        rankIndex.text = index >= 3 ? (index + 1).ToString().ColorText("white") : (index + 1).ToString();
        bg.color = bean.RoleId == ServerData.GetRoleUid() ? Color.red : Color.white;
    }
}
