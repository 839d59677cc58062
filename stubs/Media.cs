// Stand-in for Unity 4's art and sound types. Art is a blank placeholder: an Animation keeps a state
// per clip name, a Renderer a Material of named properties, Texture and AudioClip are named objects.
// What only a device shows (a one-shot sound, a gizmo ray) is written as one line through Debug.Log.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationState
    {
        public string name { get; internal set; }
        public float speed { get; set; } = 1f;
        public bool enabled { get; set; }
    }

    public class Animation : Behaviour, IEnumerable
    {
        List<AnimationState> states = new List<AnimationState>();

        // A state is made the first time its clip name is used.
        public AnimationState this[string name]
        {
            // A name with no clip gets a new, disabled state here; Unity's indexer returns null
            // for it instead.
            get
            {
                var state = states.Find(s => s.name == name);
                if (state == null) states.Add(state = new AnimationState { name = name });
                return state;
            }
        }

        // Plays this clip and stops the rest.
        public bool Play(string animation)
        {
            var playing = this[animation];
            foreach (var state in states) state.enabled = state == playing;
            // Always true here, since any name gets a state; Unity's Play returns false when the
            // animation has no clip of that name.
            return true;
        }

        /// <summary>
        /// Switches at once and ignores fadeLength; Unity blends from the playing clips to this one
        /// over fadeLength seconds.
        /// </summary>
        public void CrossFade(string animation, float fadeLength) => Play(animation);

        public void Stop()
        {
            foreach (var state in states) state.enabled = false;
        }

        public bool IsPlaying(string name) => states.Exists(s => s.name == name && s.enabled);

        public IEnumerator GetEnumerator() => states.ToArray().GetEnumerator();

        internal override Component CloneTo(GameObject owner)
        {
            var clone = (Animation)base.CloneTo(owner);
            clone.states = states.ConvertAll(s => new AnimationState { name = s.name, speed = s.speed, enabled = s.enabled });
            return clone;
        }
    }

    public class AudioClip : Object
    {
    }

    public class Texture : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool mute { get; set; }
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Nothing ever sets isPlaying back to false here, while in Unity it turns false when the
        /// clip ends or is stopped.
        /// </summary>
        public void Play() => isPlaying = true;

        public void PlayOneShot(AudioClip clip, float volumeScale) =>
            Debug.Log("sound: " + clip?.name + " at volume " + volumeScale + (mute ? " (muted)" : ""));
    }

    public class AudioListener : Behaviour
    {
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

        public Material()
        {
        }

        internal Material(Material source)
        {
            name = source.name;
            mainTexture = source.mainTexture;
            colors = new Dictionary<string, Color>(source.colors);
            offsets = new Dictionary<string, Vector2>(source.offsets);
            scales = new Dictionary<string, Vector2>(source.scales);
        }

        public Texture mainTexture { get; set; }

        public void SetColor(string propertyName, Color color) => colors[propertyName] = color;
        public Color GetColor(string propertyName) => colors.GetValueOrDefault(propertyName, new Color(1, 1, 1, 1));
        public void SetTextureOffset(string propertyName, Vector2 offset) => offsets[propertyName] = offset;
        public Vector2 GetTextureOffset(string propertyName) => offsets.GetValueOrDefault(propertyName);
        public void SetTextureScale(string propertyName, Vector2 scale) => scales[propertyName] = scale;
        public Vector2 GetTextureScale(string propertyName) => scales.GetValueOrDefault(propertyName, new Vector2(1, 1));
    }

    public class Renderer : Component
    {
        Material ownMaterial;

        public bool enabled { get; set; } = true;

        // Each renderer has a material of its own.
        public Material material { get => ownMaterial ??= new Material(); set => ownMaterial = value; }

        internal override Component CloneTo(GameObject owner)
        {
            var clone = (Renderer)base.CloneTo(owner);
            if (ownMaterial != null) clone.ownMaterial = new Material(ownMaterial);
            return clone;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }

    public static class Gizmos
    {
        public static Color color { get; set; }

        public static void DrawRay(Vector3 from, Vector3 direction) =>
            Debug.Log("gizmo ray from " + from + " along " + direction + " in " + color);
    }
}
