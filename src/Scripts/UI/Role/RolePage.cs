/*
 * Wires the role screen's title toggles to its four panels. Awake caches the equipment, attribute,
 * package and skill panels found under "page", and each toggle's value change shows or hides its
 * matching panel.
 */
using LogicSer;
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class RolePage : MonoBehaviour
{
    private WearingEquip equipPage;
    private RolePackage packageData;

    private RoleState statePage;

    // Use this for initialization
    private void Awake()
    {
        var root = transform.Find("page");
        equipPage = root.Find<WearingEquip>("roleWearing");
        statePage = root.Find<RoleState>("statePage");
        packageData = root.Find<RolePackage>("package");
        // The skill panel is kept only as a GameObject because this page only switches its
        // visibility.
        var skillPage = root.Find("skillPage").gameObject;
        var btnRoot = root.Find("titleBtnGroup");
        var pkgToggle = btnRoot.Find<Toggle>("packBtn");
        // The new toggle value goes straight to SetActive, so the panel is visible exactly while
        // its toggle is on.
        pkgToggle.onValueChanged.AddListener(val => { packageData.gameObject.SetActive(val); });
        var roleToggle = btnRoot.Find<Toggle>("roleBtn");
        roleToggle.onValueChanged.AddListener(val => { equipPage.gameObject.SetActive(val); });
        var skillToggle = btnRoot.Find<Toggle>("skillBtn");
        skillToggle.onValueChanged.AddListener(val => { skillPage.SetActive(val); });
        var attributeToggle = btnRoot.Find<Toggle>("attributeBtn");
        attributeToggle.onValueChanged.AddListener(val => { statePage.gameObject.SetActive(val); });
    }
}
