/*
 * Builds four tab toggles in btnGroup, labelled border, swirl, wings and title. Each tab shows or
 * hides its matching child page (BianKuang, Texiao, ChiBang or ChengHao) as it turns on or off.
 * The returned count is fed back so that each tab takes the next slot in order.
 */
using UnityEngine;
using UnityEngine.UI;

public class FashionPage : MonoBehaviour
{
	void Start()
	{
		Transform btnGroup = transform.Find("btnGroup");
		int num = 0;
		num = UtilsExtend.ReloadViewListWithOldChild(btnGroup, num, (child) =>
		{
			Utils.Find<Text>(child, "Text").text = "边框";
			child.GetComponent<Toggle>().onValueChanged.AddListener((val) =>
			{
				transform.Find("BianKuang").gameObject.SetActive(val);
			});
		});
		num = UtilsExtend.ReloadViewListWithOldChild(btnGroup, num, (child) =>
		{
			Utils.Find<Text>(child, "Text").text = "气旋";
			child.GetComponent<Toggle>().onValueChanged.AddListener((val) =>
			{
				transform.Find("Texiao").gameObject.SetActive(val);
			});
		});
		num = UtilsExtend.ReloadViewListWithOldChild(btnGroup, num, (child) =>
		{
			Utils.Find<Text>(child, "Text").text = "翅膀";
			child.GetComponent<Toggle>().onValueChanged.AddListener((val) =>
			{
				transform.Find("ChiBang").gameObject.SetActive(val);
			});
		});
		num = UtilsExtend.ReloadViewListWithOldChild(btnGroup, num, (child) =>
		{
			Utils.Find<Text>(child, "Text").text = "称号";
			child.GetComponent<Toggle>().onValueChanged.AddListener((val) =>
			{
				transform.Find("ChengHao").gameObject.SetActive(val);
			});
		});
		// This runs only after every listener is attached, so the change reaches the first tab's
		// handler and opens BianKuang; it fires only if that toggle was off.
		btnGroup.GetChild(0).GetComponent<Toggle>().isOn = true;
	}
}
