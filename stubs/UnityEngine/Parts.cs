// Stand-in for UnityEngine's assets and state-only parts: they keep the values the scripts set and
// draw, sound or simulate nothing (Renderer, Material, Texture, Sprite, Light, Camera, AudioSource,
// ParticleSystem, colliders, Rigidbody, GUIText, GUITexture).
namespace UnityEngine
{
    public class Texture : Object { }
    public class Cubemap : Texture { }
    public class Sprite : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public readonly System.Collections.Generic.Dictionary<string, object> properties = new System.Collections.Generic.Dictionary<string, object>();
        public Material() { }
        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            mainTexture = source.mainTexture;
            foreach (var p in source.properties) properties[p.Key] = p.Value;
        }
        public void SetTexture(string propertyName, Texture texture)
        {
            if (propertyName == "_MainTex") mainTexture = texture; else properties[propertyName] = texture;
        }
        public void SetColor(string propertyName, Color value) { properties[propertyName] = value; }
        public void SetFloat(string propertyName, float value) { properties[propertyName] = value; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material own;
        // Each renderer its own material, as Renderer.material gives in Unity.
        public Material material
        {
            // On the first read this stub makes a blank white material named after the GameObject
            // plus " (Instance)". Unity instead copies the renderer's shared material and names
            // the copy after that material.
            get { return own ?? (own = new Material { name = gameObject.name + " (Instance)" }); }
            set { own = value == null ? null : new Material(value); }
        }
        internal override void OnCloned() { if (own != null) own = new Material(own); }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class Light : Behaviour
    {
        public Color color = Color.white;
        public float intensity = 1;
        public Texture cookie;
    }

    public class Camera : Behaviour
    {
        public float depth;
        public float nearClipPlane = 0.3f;
        public static Camera main
        {
            get
            {
                foreach (var go in Engine.SceneObjects())
                {
                    var cam = go.GetComponent<Camera>();
                    if (cam != null && cam.enabled && go.activeInHierarchy && go.tag == "MainCamera") return cam;
                }
                return null;
            }
        }
        // The screen point, centred on the camera, at z units in front of it.
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            // There is no projection here, unlike Unity, which uses the camera's field of view or
            // orthographic size. One screen height is one world unit at every depth. For example,
            // on a 1280 by 720 screen the point (1280, 360, 10) gives the local point (0.889, 0,
            // 10).
            var local = new Vector3((p.x - Screen.width / 2f) / Screen.height, (p.y - Screen.height / 2f) / Screen.height, p.z);
            return transform.position + transform.rotation * local;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Playing never ends by itself in this stub, and mute changes nothing. In Unity, isPlaying
        /// turns false once a clip that does not loop has finished.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Collider : Component { public bool enabled = true; }
    public class BoxCollider : Collider { }
    public class CapsuleCollider : Collider
    {
        public float radius = 0.5f;
        public float height = 2;
    }

    public class Rigidbody : Component
    {
        /// <summary>
        /// Nothing here moves the transform by this velocity, unlike Unity's physics.
        /// </summary>
        public Vector3 velocity;
        public bool isKinematic;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public int fontSize;
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
    }
}
