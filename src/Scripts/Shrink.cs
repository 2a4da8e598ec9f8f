/*
 * Makes the attached Image's alpha pulse, fading between zero and one repeatedly.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shrink : MonoBehaviour
{
    public float perUpdateAlpha = 0.01f;

    private Image img;
    private bool revert;
    void Awake()
    {
        img = GetComponent<Image>();
    }
    void Update()
    {
        if (img == null)
        {
            return;
        }
        var color = img.color;
        // Direction flips only once a bound is reached or passed.
        if (color.a >= 1)
        {
            revert = true;
        }
        else if(color.a<=0)
        {
            revert = false;
        }
        if (revert)
        {
            // The default 0.01 changes alpha by 0.5 per second, so each fade takes two seconds.
            color.a -= perUpdateAlpha*50 * Time.deltaTime;
        }
        else
        {
            color.a += perUpdateAlpha*50 * Time.deltaTime;
        }
        img.color = color;
    }
}
