/*
 * A quantity picker popup driven through one static instance, so Awake must run before
 * OpenCountPage. OpenCountPage sets the start value, the maximum and a callback. The input field
 * and the hold-to-repeat plus and minus buttons keep the count within range. Confirming hides the
 * page, passes the count to the callback and resets the count to 1.
 */
using DG.Tweening;
using PlanTable;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Action = System.Action;

public class CountPage : MonoBehaviour
{
    private long minNum = 1, maxNum;
    private long curNum = 1;
    private System.Action<long> btnEvent;

    private InputField numText;

    private static CountPage instance;

    private void Awake()
    {
        instance = this;

        transform.Find("bg").Btn(() =>
        {
            gameObject.SetActive(false);
        }, true);

        var parent = transform.Find("page");

        numText = Utils.Find<InputField>(parent, "num");
        numText.text = curNum.ToString();
        // A failed parse leaves curNum at 0, which the lower clamp then lifts to 1.
        numText.onEndEdit.AddListener((str =>
        {
            long.TryParse(str, out curNum);
            if (curNum > maxNum)
                curNum = maxNum;

            if (curNum < 1)
            {
                curNum = 1;
            }

            numText.text = curNum.ToString();
        }));

        // Shared by both buttons and grows on each repeat while a button is held, so plus from 1
        // goes 2, 4, 7. Releasing resets it to 1.
        var step = 1;

        parent.Find("plus").OnPress(() =>
                {
                    curNum += step++;
                    if (curNum > maxNum)
                        curNum = maxNum;
                    numText.text = curNum.ToString();
                }, 100)
            .OnPressCancel(() => { step = 1; });
        parent.Find("less").OnPress(() =>
                {
                    curNum -= step++;
                    if (curNum < minNum)
                        curNum = minNum;
                    numText.text = curNum.ToString();
                }, 100)
            .OnPressCancel(() => { step = 1; });


        parent.Find("btn").Btn(() =>
        {
            gameObject.SetActive(false);
            btnEvent?.Invoke(curNum);
            // Reset only after the callback has run, so the callback receives the chosen count.
            curNum = 1;
            numText.text = curNum.ToString();
        }, true);


        // The page starts hidden until OpenCountPage shows it.
        gameObject.SetActive(false);
    }

    public static void OpenCountPage(System.Action<long> event_, long cur, long maxVal = 1)
    {
        // No choice to make: maxVal 1, 0 or negative skips the page and hands maxVal straight to
        // the callback.
        if (maxVal <= 1)
        {
            event_?.Invoke(maxVal);
            return;
        }

        instance.gameObject.SetActive(true);
        instance.curNum = cur;
        instance.numText.text = cur.ToString();
        instance.maxNum = maxVal;
        instance.minNum = 1;
        instance.btnEvent = event_;
    }
}
