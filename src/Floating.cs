/*
 * Starts endless back-and-forth DOTween moves on the chosen local axes, each with a random extra
 * distance and duration. The tweens follow the component: paused when disabled, resumed when
 * enabled, killed when destroyed.
 */
using DG.Tweening;
using LogicSer;
using UnityEngine;

/// <summary>
/// 让物体在x,y,z轴上轻微浮动
/// </summary>
public class Floating : MonoBehaviour
{
    public int gap = 10;
    public float time = 1;
    public bool x;
    public bool y;
    public bool z;
    private Tween ax, ay, az;

    void Start()
    {
        // offset is an int from 0 to 9 and extraTime a float from 0 to 2; e.g. with gap 10, offset
        // 3 and a start x of 5, x swings between 5 and 18.
        var offset = Random.Range(0, 10);
        var extraTime = Random.Range(0, 2f);
        if(x)
            ax = transform.DOLocalMoveX(transform.localPosition.x + gap + offset, time + extraTime).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.InOutSine);
        if(y)
            ay = transform.DOLocalMoveY(transform.localPosition.y + gap + offset, time + extraTime).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.InOutSine);
        if(z)
            az = transform.DOLocalMoveZ(transform.localPosition.z + gap + offset, time + extraTime).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.InOutSine);
    }

    /// <summary>
    /// OnEnable runs before Start on first activation, when the tweens don't exist yet, hence the
    /// null checks.
    /// </summary>
    private void OnEnable()
    {
        ax?.Play();
        ay?.Play();
        az?.Play();
    }
    
    private void OnDisable()
    {
        ax?.Pause();
        ay?.Pause();
        az?.Pause();
    }

    private void OnDestroy()
    {
        ax?.Kill();
        ay?.Kill();
        az?.Kill();
    }
}
