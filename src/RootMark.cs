/*
 * Stretches, places and rotates a UI bar to span from startPoint to endPoint, which must be set
 * before FlashPosition, while keeping its child unrotated.
 */
using UnityEngine;
using UnityEngine.UI;

public class RootMark : MonoBehaviour
{
    private Vector2 startPoint;
    private Vector2 endPoint;
    private RectTransform rect;

    void Awake()
    {
        rect = transform.GetComponent<RectTransform>();
    }

    public void SetStartPoint(Vector2 p)
    {
        startPoint = p;
    }

    public void SetEndPoint(Vector2 p)
    {
        endPoint = p;
    }

    public void FlashPosition()
    {
        //先大小，后位置，最后旋转
        var width = Vector2.Distance(endPoint, startPoint) * 100;
        // For example, (0,0) to (3,4) gives width 500, centre (1.5, 2) and an angle of about 53.13
        // degrees.
        rect.sizeDelta = new Vector2(width, 12);
        transform.localPosition = startPoint + (endPoint - startPoint).normalized * (width / 2 / 100f);
        //相对坐标轴 a = 边b的坐标 - 边c的坐标,得坐标后，在tan
        var radian = Mathf.Atan2(endPoint.y - startPoint.y, endPoint.x - startPoint.x);
        //转成角度
        var angle = radian * 180 / Mathf.PI;

        transform.localRotation = Quaternion.Euler(new Vector3(0, 0, angle));
        // Counter-rotates the first child so it keeps its original orientation.
        transform.GetChild(0).localRotation = Quaternion.Euler(new Vector3(0, 0, -angle));
    }
}
