/*
 * String shortcuts to TipsManager. Fly shows a floating message, red unless a colour is given.
 * Alert and Confirm open pooled dialog windows through the singleton.
 */
using UnityEngine;
using Action = System.Action;

public static class ExtentOfTips {
    public static void Fly(this string line, Color color) {
        TipsManager.FloatMsg(line, color);
    }

    public static void Fly(this string line) {
        TipsManager.FloatMsg(line, Color.red);
    }

    public static void Alert(this string line, Action a = null, bool maskClose = false) {
        TipsManager.GetInstance().Alert(line, a, maskClose);
    }

    public static void Confirm(this string line, Action a = null, Action cancle = null) {
        TipsManager.GetInstance().Confirm(line, a, cancle);
    }
}
