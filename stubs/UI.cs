// Stand-in for the engine's UI (UnityEngine.UI), events (UnityEngine.Events), art and audio:
// they hold their values and record what played; nothing is drawn or heard.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine
{
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    /// <summary>Blank art placeholder.</summary>
    public class Sprite : Object { }

    /// <summary>Blank sound placeholder.</summary>
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        /// <summary>What played, in order: the clip, or null for a Play without one.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void Play() { played.Add(clip); }
        /// <summary>
        /// volumeScale is ignored here; only the clip is recorded.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) { played.Add(clip); }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class ParticleSystem : Component { }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (UnityAction call in listeners.ToArray()) call(); }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        float fadeTarget = -1f;
        float fadeSpeed;

        /// <summary>Moves the alpha to alpha over duration seconds.</summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            // ignoreTimeScale is ignored, and the fade changes color.a itself, where Unity fades
            // the CanvasRenderer's alpha and leaves color as set.
            if (duration <= 0f) { color.a = alpha; fadeTarget = -1f; return; }
            fadeTarget = alpha;
            fadeSpeed = System.MathF.Abs(alpha - color.a) / duration;
        }

        void Update()
        {
            if (fadeTarget < 0f) return;
            float step = fadeSpeed * Time.deltaTime;
            if (System.MathF.Abs(fadeTarget - color.a) <= step) { color.a = fadeTarget; fadeTarget = -1f; }
            else color.a += color.a < fadeTarget ? step : -step;
        }
    }

    public class Text : Graphic
    {
        public string text;
        public int fontSize = 14;
        public FontStyle fontStyle = FontStyle.Normal;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Outline : MonoBehaviour { }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        public class ButtonClickedEvent : UnityEvent { }
    }

    public class Slider : MonoBehaviour
    {
        float min, max = 1f, current;

        public float minValue { get { return min; } set { min = value; this.value = current; } }
        public float maxValue { get { return max; } set { max = value; this.value = current; } }

        /// <summary>Kept within minValue..maxValue.</summary>
        public float value
        {
            get { return current; }
            set { current = value < min ? min : value > max ? max : value; }
        }
    }
}
