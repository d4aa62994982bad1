// Stand-in for the Unity engine's built-in components: colliders, rendering, audio, animation,
// navigation and UI. They hold their values and draw nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        /// <summary>Overlap of the world boxes; rotation is ignored.</summary>
        internal bool Overlaps(BoxCollider other)
        {
            Vector3 a = transform.position + Vector3.Scale(transform.lossyScale, center);
            Vector3 b = other.transform.position + Vector3.Scale(other.transform.lossyScale, other.center);
            Vector3 ea = Vector3.Scale(transform.lossyScale, size) / 2, eb = Vector3.Scale(other.transform.lossyScale, other.size) / 2;
            return System.Math.Abs(a.x - b.x) <= System.Math.Abs(ea.x) + System.Math.Abs(eb.x)
                && System.Math.Abs(a.y - b.y) <= System.Math.Abs(ea.y) + System.Math.Abs(eb.y)
                && System.Math.Abs(a.z - b.z) <= System.Math.Abs(ea.z) + System.Math.Abs(eb.z);
        }
    }

    public class Sprite : Object { }

    public class Material : Object
    {
        public readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public readonly Dictionary<string, Vector2> textureOffsets = new Dictionary<string, Vector2>();
        public void SetFloat(string name, float value) => floats[name] = value;
        public void SetTextureOffset(string name, Vector2 value) => textureOffsets[name] = value;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        /// <summary>
        /// This is a plain field holding an object separate from materials[0]. In Unity, material
        /// is materials[0], and reading it gives this renderer its own copy.
        /// </summary>
        public Material material = new Material();
        public Material[] materials = { new Material() };
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX;
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// Parameters are only stored here and no animation plays, while Unity's Animator drives
        /// its states from them.
        /// </summary>
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetInteger(string name, int value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }
}

namespace UnityEngine.AI
{
    public enum ObstacleAvoidanceType { NoObstacleAvoidance, LowQualityObstacleAvoidance, MedQualityObstacleAvoidance, GoodQualityObstacleAvoidance, HighQualityObstacleAvoidance }

    /// <summary>Walks its object straight towards the destination at speed while enabled.</summary>
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public ObstacleAvoidanceType obstacleAvoidanceType = ObstacleAvoidanceType.HighQualityObstacleAvoidance;
        Vector3 target;
        bool hasDestination;

        public Vector3 destination { get => target; set { target = value; hasDestination = true; } }

        internal void Move(float deltaTime)
        {
            if (hasDestination) transform.position = Vector3.MoveTowards(transform.position, destination, speed * deltaTime);
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Scrollbar : Behaviour
    {
        public float value;
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.Events
{
    /// <summary>Placeholder: the game only names this namespace with using.</summary>
    public class UnityEvent { }
}
