/*
 * Fills the role-name field with a random line from the "etc_p/Name" text asset and lets the
 * random button pick another. Confirm rejects names the chat word filter flags. Otherwise it sends
 * CreateRole, and on success it starts the loading page, closes this screen, stores the new role
 * data and starts the chat service.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class CreateRole : MonoBehaviour
{
	void Awake ()
	{
		var nameIn = Utils.Find<InputField> (transform, "roleName");
		var confirmBtn = transform.Find ("ConfirmBtn");
		var randomBtn = transform.Find ("roleName/RandomBtn");
        var names = ResourcesLoader.Load<TextAsset>("etc_p/Name").text.Split('\n');

		// Random.Range with int arguments excludes the upper bound, so the index always falls
		// within the name array.
		nameIn.text = names[UnityEngine.Random.Range(0, names.Length)];

        randomBtn.Btn(() =>
        {
            nameIn.text = names[UnityEngine.Random.Range(0, names.Length)];
        });
		confirmBtn.Btn (() =>
		{
            ChatService.maskWords(nameIn.text, out var illegal);
            if (illegal)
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
