// Stand-in for the Unity engine, not Unity's code: the camera, the UI and event types the scripts use,
// and plain holders of what is shown and heard; a sound or particles played is written as one line.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public int scaledPixelWidth = 1200, scaledPixelHeight = 675;

        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        // An orthographic view centred on the camera.
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float height = orthographicSize * 2, width = height * scaledPixelWidth / scaledPixelHeight;
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x / scaledPixelWidth - 0.5f) * width, c.y + (p.y / scaledPixelHeight - 0.5f) * height, c.z + p.z);
        }
    }

    public class Sprite : Object { }
    public class AudioClip : Object { public float length; }
    public class SpriteRenderer : Behaviour { public Sprite sprite; public bool flipX; }
    public class SpriteMask : Behaviour { public float alphaCutoff; }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        /// <summary>
        /// Writes a line instead of playing the clip; a muted source is still logged, marked as
        /// muted.
        /// </summary>
        public void Play() => Host.Log("sound " + clip?.name + (mute ? " (muted)" : ""));
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            if (!isPlaying)
            {
                Host.Log("particles " + name);
            }
            isPlaying = true;
        }
    }

    public class Animator : Behaviour
    {
        // Bool parameters are kept as 0 and 1.
        public readonly Dictionary<string, int> parameters = new Dictionary<string, int>();
        /// <summary>
        /// Any name is stored here, so a parameter the controller lacks still takes effect in this
        /// stub, unlike Unity, which only sets parameters defined in the Animator Controller and
        /// warns about the rest.
        /// </summary>
        public void SetBool(string name, bool value) => parameters[name] = value ? 1 : 0;
        public bool GetBool(string name) => GetInteger(name) != 0;
        public int GetInteger(string name) => parameters.TryGetValue(name, out int v) ? v : 0;
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly List<Action> listeners = new List<Action>();
        public void AddListener(Action call) => listeners.Add(call);
        public void Invoke() => listeners.ForEach(call => Host.Call(call));
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour { public Sprite sprite; }
    public class Button : Behaviour { public readonly Events.UnityEvent onClick = new Events.UnityEvent(); }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
        public string text;
        public void SetText(string value) => text = value;
    }
}
