/*
 * Loops a linear punch-scale of 0.1 per axis forever, one cycle every speed seconds.
 */
using DG.Tweening;
using UnityEngine;

public class PunchScale : MonoBehaviour
{
    public float speed = 1;

    private void Awake()
    {
        transform.DOPunchScale(Vector3.one * 0.1f, speed).SetEase(Ease.Linear).SetLoops(-1,LoopType.Restart).Play();
    }
}
