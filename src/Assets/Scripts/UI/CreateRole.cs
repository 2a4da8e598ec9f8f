using System;
using UnityEngine;
using UnityEngine.UI;

public class CreateRole : MonoBehaviour
{
	void Awake ()
	{
		var nameIn = Utils.Find<InputField> (transform, "roleName");
		var butt = transform.Find ("ConfirmBtn");
		var rand = transform.Find ("roleName/RandomBtn");
        var arr = ResourcesLoader.Load<TextAsset>("etc_p/Name").text.Split('\n');

		nameIn.text = arr[UnityEngine.Random.Range(0, arr.Length)];

        rand.Btn(() =>
        {
            nameIn.text = arr[UnityEngine.Random.Range(0, arr.Length)];
        });
		butt.Btn (() =>
		{
            ChatService.maskWords(nameIn.text, out var isW);
            if (isW)
            {
                ExtentOfTips.Fly("名字不合法");
                return;
            }
            LogicService.GetInstance().CreateRole(req =>
            {
                req.Name = nameIn.text;
            }, res =>
            {
                UIManager.GetInstance().StartLoadingPage();
                Destroy(gameObject);
                ServerData.SetRoleData(res.Info);
                ChatService.GetInstance().StartServer();
            });
		});
	}
}
