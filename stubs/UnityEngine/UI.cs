// 替身：Unity UI 组件（stand-in for Unity: UnityEngine.UI）；不绘制，只保存状态、发出值变化事件
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        private Color m_Color = Color.white;
        private bool m_RaycastTarget = true;
        public virtual Color color { get => m_Color; set => m_Color = value; }
        public virtual bool raycastTarget { get => m_RaycastTarget; set => m_RaycastTarget = value; }
    }

    public abstract class MaskableGraphic : Graphic
    {
        private bool m_Maskable = true;
        public bool maskable { get => m_Maskable; set => m_Maskable = value; }
    }

    public class Image : MaskableGraphic
    {
        private Sprite m_Sprite;
        private float m_FillAmount = 1;
        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
        public float fillAmount { get => m_FillAmount; set => m_FillAmount = Math.Clamp(value, 0, 1); }
        /// <summary>
        /// The body is empty, whereas Unity resizes the RectTransform to the sprite's size.
        /// </summary>
        public virtual void SetNativeSize() { }
    }

    public class Text : MaskableGraphic
    {
        private string m_Text = "";
        public virtual string text { get => m_Text; set => m_Text = value ?? ""; }
        public int fontSize { get; set; } = 14;
        // 估算：半角字符半个字宽，其余一个字宽
        public virtual float preferredWidth
        {
            get { float w = 0; foreach (var c in m_Text) w += c < 128 ? 0.5f : 1f; return w * fontSize; }
        }
    }

    public class Outline : UIBehaviour { }

    public class Selectable : UIBehaviour
    {
        private bool m_Interactable = true;
        public bool interactable { get => m_Interactable; set => m_Interactable = value; }
    }

    public class Button : Selectable
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get => m_OnClick; set => m_OnClick = value; }
    }

    public class Toggle : Selectable
    {
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged = new ToggleEvent();
        internal bool m_IsOn;
        public bool isOn
        {
            get => m_IsOn;
            set
            {
                if (m_IsOn == value) return;
                m_IsOn = value;
                // 同组：先关掉组里其余的开关（发出它们的 false），再发出自己的 true
                if (value && group != null)
                    foreach (var t in transform.parent.children.ToArray())
                        foreach (var c in t.go.components.ToArray()) if (c is Toggle o && o != this && !c.destroyed) o.isOn = false;
                onValueChanged.Invoke(value);
            }
        }
        // 所属的组：父节点上的 ToggleGroup
        internal ToggleGroup group
        {
            // Here the group is taken from a ToggleGroup on the parent, and turning one toggle on
            // switches off every other Toggle under that parent. Unity instead uses the group
            // assigned to each toggle.
            get { foreach (var c in transform.parent?.go.components ?? new List<Component>()) if (c is ToggleGroup g && !c.destroyed) return g; return null; }
        }
    }

    // 开关组：组里开一个就关掉其余的；allowSwitchOff 为 false 时点已开的开关不关
    public class ToggleGroup : UIBehaviour
    {
        /// <summary>
        /// allowSwitchOff is only stored, and isOn never reads it. A group's last toggle that is on
        /// can therefore be set to false, which Unity refuses when allowSwitchOff is false.
        /// </summary>
        public bool allowSwitchOff { get; set; }
    }

    public class InputField : Selectable
    {
        [Serializable] public class SubmitEvent : UnityEvent<string> { }
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        private SubmitEvent m_OnEndEdit = new SubmitEvent();
        private OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        private string m_Text = "";
        private Graphic m_Placeholder;
        public SubmitEvent onEndEdit { get => m_OnEndEdit; set => m_OnEndEdit = value; }
        public OnChangeEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        // 未设时取子节点 Placeholder 上的 Text（Unity 新建输入框时的默认结构）
        public Graphic placeholder { get => m_Placeholder ?? (m_Placeholder = transform.Find("Placeholder").GetComponent<Text>()); set => m_Placeholder = value; }
        public string text
        {
            get => m_Text;
            set { value = value ?? ""; if (m_Text == value) return; m_Text = value; m_OnValueChanged.Invoke(value); }
        }
    }

    public class Slider : Selectable
    {
        [Serializable] public class SliderEvent : UnityEvent<float> { }
        private SliderEvent m_OnValueChanged = new SliderEvent();
        private float m_Value;
        /// <summary>
        /// Changing minValue or maxValue does not re-clamp value here, unlike Unity, whose setters
        /// clamp the current value again.
        /// </summary>
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1;
        public SliderEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        public virtual float value
        {
            get => m_Value;
            set { value = Math.Clamp(value, minValue, Math.Max(minValue, maxValue)); if (m_Value == value) return; m_Value = value; m_OnValueChanged.Invoke(value); }
        }
    }

    public class Dropdown : Selectable
    {
        [Serializable] public class DropdownEvent : UnityEvent<int> { }
        private DropdownEvent m_OnValueChanged = new DropdownEvent();
        private int m_Value;
        public DropdownEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        public int value { get => m_Value; set { if (m_Value == value) return; m_Value = value; m_OnValueChanged.Invoke(value); } }
    }

    public class ScrollRect : UIBehaviour
    {
        public float verticalNormalizedPosition { get; set; } = 1;
    }
}
