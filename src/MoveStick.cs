/*
 * Works as a virtual joystick. While a drag is active, Update moves the first child to the pointer
 * every frame, clamps it to a circle of half the object's width and reports its angle in degrees
 * through onDrag. Releasing the pointer recenters the child and fires onEndDrag. Start registers
 * these hooks and needs a first child and a RectTransform.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MoveStick : MonoBehaviour
{
    private static Vector2Int rightUp = new Vector2Int(1, 1);
    private static Vector2Int leftUp = new Vector2Int(-1, +1);
    private static Vector2Int leftDown = new Vector2Int(-1, -1);
    private static Vector2Int rightDown = new Vector2Int(1, -1);
    private float radius;
    // 角度值
    public Action<float> onDrag;
    public Action onEndDrag;
    private bool dragging = false;
    private Action dragEvent;


    private Transform center;

    public float GetRadius()
    {
        return radius;
    }

    // Start is called before the first frame update
    void Start()
    {
        center = transform.GetChild(0);
        var rect = GetComponent<RectTransform>();
        var size = rect.sizeDelta;
        // For example, a sizeDelta width of 200 lets the knob travel 100 from the centre.
        radius = size.x / 2;

        //中心块的拖拽事件
        dragEvent = () =>
        {
            center.localPosition = UtilsExtend.CurClickPosition(transform);
            // SignedAngle gives -180 to 180 counterclockwise from the right; the next step turns
            // e.g. -90 into 270.
            var a = Vector2.SignedAngle(Vector2.right, center.localPosition);
            //将角度约束到 0-360 之间
            if (a < 0) a += 360;
            // Clamping only shortens the vector, so the angle computed before it stays valid.
            FlashPosition();
            onDrag?.Invoke(a);
        };
        transform.OnEvent(EventTriggerType.Drag, (BaseEventData _) =>
        {
            dragging = true;
        });
        transform.OnEvent(EventTriggerType.BeginDrag, (BaseEventData _) =>
        {
            dragging = true;
        });
        transform.OnEvent(EventTriggerType.PointerUp, (BaseEventData _) =>
        {
            dragging = false;
            center.localPosition = Vector3.zero;
            onEndDrag?.Invoke();
        });
    }

    private void FlashPosition()
    {
        var pos = center.localPosition;
        // Length uses x and y only; e.g. (30, 40) has length 50 and, with radius 40, becomes (24,
        // 32).
        var len = Mathf.Sqrt(pos.x * pos.x + pos.y * pos.y);
        if (len > radius)
        {
            var normal = pos.normalized;
            center.localPosition = normal * radius;
        }
    }

    /// <summary>
    /// 角度划分
    /// </summary>
    private static Vector2Int AngleSpliter(float angle)
    {
        // Splits the circle into eight 45-degree sectors centred on the axes and diagonals; e.g.
        // 30 gives rightUp and 350 gives right.
        if (angle <= 22.5f || angle > 337.5f)
            return Vector2Int.right;
        if (angle > 22.5 && angle <= 67.5)
            return rightUp;
        if (angle > 67.5 && angle <= 112.5)
            return Vector2Int.up;
        if (angle > 112.5 && angle <= 157.5f)
            return leftUp;
        if (angle > 157.5f && angle <= 202.5f)
            return Vector2Int.left;
        if (angle > 202.5f && angle <= 247.5f)
            return leftDown;
        if (angle > 247.5 && angle <= 292.5)
            return Vector2Int.down;
        return rightDown;
    }

    private void Update()
    {
        // dragging is set by BeginDrag or Drag and cleared by PointerUp, so the knob follows the
        // pointer on each frame in between.
        if (dragging)
            dragEvent?.Invoke();
    }
}
