/*
 * Plays the sprites loaded from path and, on each completion callback, jumps to a random point
 * within a screen-sized area and picks a new speed.
 */
using UnityEngine;

public class FadeShow : MonoBehaviour
{
    private SrcAnimator anima;
    public string path;

    private void Awake()
    {
        anima = gameObject.AddComponent<SrcAnimator>();
        anima.SetClips(ResourcesLoader.LoadAll<Sprite>(path), 0, true);
        // The integer Random.Range excludes its upper bound, so speeds run from 3 to 19.
        anima.SetSpeed(Random.Range(3, 20));

        anima.OnComplete(() =>
        {
            Vector2 pos = new Vector2(Random.Range(-Screen.width / 2, Screen.width / 2),
                Random.Range(-Screen.height / 2, Screen.height / 2));
            transform.localPosition = pos;
            anima.SetSpeed(Random.Range(3, 20));
        });
    }
}
