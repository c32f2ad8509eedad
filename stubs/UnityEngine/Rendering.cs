// Stand-in for Unity 4's rendering components: Renderer, Material, Camera (with its projections) and Light.
// Nothing is drawn; the state the scripts set and read back is kept.

namespace UnityEngine
{
    /// <summary>Material properties the scripts touch: colour and render queue.</summary>
    public class Material : Object
    {
        public Material()
        {
            color = new Color(1f, 1f, 1f, 1f);
            renderQueue = 2000;
        }

        /// <summary>Copies the source's properties, as Unity does.</summary>
        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            renderQueue = source.renderQueue;
        }

        public Color color { get; set; }
        public int renderQueue { get; set; }

        /// <summary>The renderer this material is the per-renderer instance of, if any.</summary>
        internal Renderer instanceOwner;
    }

    /// <summary>
    /// A renderer. Reading material gives this renderer its own copy of the assigned material (Unity's .material
    /// semantics), made on first use; a renderer without one gets a default white material.
    /// </summary>
    public class Renderer : Component
    {
        Material assigned;

        public bool enabled { get; set; } = true;

        public Material material
        {
            get
            {
                if (assigned == null || assigned.instanceOwner != this)
                {
                    assigned = assigned == null ? new Material() : new Material(assigned);
                    assigned.instanceOwner = this;
                }
                return assigned;
            }
            set { assigned = value; }
        }
    }

    /// <summary>
    /// A camera looking along its transform's forward axis. Viewport and screen points share x/y up to the pixel size
    /// (Screen.width × Screen.height); z is the depth in front of the camera.
    /// </summary>
    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera on an active object tagged "MainCamera", or null.</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in UnityHost.Live<Camera>())
                {
                    if (c.enabled && c.gameObject.activeInHierarchy && c.gameObject.tag == "MainCamera") return c;
                }
                return null;
            }
        }

        public float fieldOfView { get; set; } = 60f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float nearClipPlane { get; set; } = 0.3f;
        public int cullingMask { get; set; } = -1;
        public float aspect { get { return pixelWidth / (float)pixelHeight; } }
        public int pixelWidth { get { return Screen.width; } }
        public int pixelHeight { get { return Screen.height; } }

        /// <summary>Half the view height at a depth in front of the camera.</summary>
        float HalfHeight(float depth)
        {
            return orthographic ? orthographicSize : (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * depth;
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 c = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = HalfHeight(c.z);
            float w = h * aspect;
            return new Vector3(0.5f + c.x / (2f * w), 0.5f + c.y / (2f * h), c.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
        }

        /// <summary>The inverse of WorldToScreenPoint; position.z is the depth in front of the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float h = HalfHeight(position.z);
            float w = h * aspect;
            Vector3 c = new Vector3((position.x / pixelWidth - 0.5f) * 2f * w, (position.y / pixelHeight - 0.5f) * 2f * h, position.z);
            return transform.position + transform.rotation * c;
        }

        /// <summary>A ray from the near plane through the screen point.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 origin = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            Vector3 direction = orthographic ? transform.forward : origin - transform.position;
            return new Ray(origin, direction);
        }
    }

    public class Light : Behaviour
    {
        public float intensity { get; set; } = 1f;
    }
}
