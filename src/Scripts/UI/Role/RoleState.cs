/*
 * Fills the role attribute panel from cached role data: name, level, battle power and the two
 * attribute lists. Show runs on every enable. An AttributeChange event runs it again only while
 * the panel is active in the hierarchy, so a hidden panel is refreshed on its next OnEnable.
 */
using LogicSer;


using UnityEngine;
using UnityEngine.UI;

// 角色属性面板
public class RoleState : MonoBehaviour
{
    private Transform normalAttributeContent;
    private Transform extraAttributeContent;
    private Text NameText;
    private Text BattleCntText;
    private Text LevelText;

    private void Awake()
    {
        EventManager.Singleton.Add(EType.AttributeChange, () =>
        {
            if (gameObject.activeInHierarchy)
            {
                Show();
            }
        });
        NameText = transform.Find<Text>("NameBg/Name");
        BattleCntText = transform.Find<Text>("NameBg/BattleCnt");
        LevelText = transform.Find<Text>("NameBg/Level");

        normalAttributeContent = transform.Find("attribute/Viewport/Content");
        extraAttributeContent = transform.Find("attribute1/Viewport/Content");
    }

    private void OnEnable()
    {
        Show();
    }

    public void Show()
    {
        AccountInfo role = ServerData.GetRoleData();
        NameText.text = role.Name;
        LevelText.text = string.Format("等级:{0}", ServerData.GetRoleLv());
        BattleCntText.text = "战斗力:" + UtilsExtend.NumShowChinese(role.RoleAttribute.BattleCnt());
        // The normal list is cleared and then refilled using its first child as the row template,
        // so that child must exist before Show runs.
        normalAttributeContent.CloseAllChild();
        Attribute roleTotalAttribute = ServerData.GetRoleData().RoleAttribute;
        extendItemShowCell.PutAttributeInContentView(roleTotalAttribute, normalAttributeContent, normalAttributeContent.GetChild(0));
        // Only row 0 of the extra list is reused, showing the world-level experience bonus as a
        // percent.
        extraAttributeContent.ReloadViewListWithOldChild(0, (child) =>
        {
            child.GetComponent<Text>().text = string.Format("世界等级经验加成:{0}%", roleTotalAttribute.WorldExp);
        });
    }
}
