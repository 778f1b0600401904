// Stand-in for Unity's UI (UnityEngine.UI.dll): it keeps what it is given.
using System;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = string.Empty;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        /// <summary>
        /// Unity gives the target graphic; this stub gives this object's Image.
        /// </summary>
        public Image image => GetComponent<Image>();
    }

    public class Slider : Behaviour
    {
        float current;
        public float minValue = 0, maxValue = 1;
        /// <summary>What the scene wires to the slider, as its On Value Changed list.</summary>
        public Action<float> onValueChanged;
        public float value
        {
            get => current;
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (v == current) return;
                current = v;
                onValueChanged?.Invoke(v);
            }
        }
    }

    public class InputField : Behaviour
    {
        public string text = string.Empty;
    }
}
