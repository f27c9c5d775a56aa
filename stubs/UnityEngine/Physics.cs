// Stand-in for the Unity engine's 2D physics and rendering components: colliders and the Raycast
// point query, Rigidbody2D, SpriteRenderer, Camera, ParticleSystem, audio and assets. No physics
// is simulated and nothing is drawn or played. Not Unity.
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Transform transform => collider == null ? null : collider.transform;
    }

    public static class Physics2D
    {
        /// <summary>A point query: the enabled box under origin, smallest z first, then the newest object.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            BoxCollider2D best = null;
            foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
            {
                foreach (BoxCollider2D box in o.components.OfType<BoxCollider2D>().Where(b => b.enabled))
                {
                    Transform t = box.transform;
                    float halfW = Mathf.Abs(box.size.x * t.localScale.x) / 2, halfH = Mathf.Abs(box.size.y * t.localScale.y) / 2;
                    if (Mathf.Abs(origin.x - t.position.x) > halfW || Mathf.Abs(origin.y - t.position.y) > halfH) continue;
                    if (best == null || t.position.z <= best.transform.position.z) best = box;
                }
            }
            return new RaycastHit2D { collider = best };
        }
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
    }

    public class Sprite : Object { }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX;
        public int sortingOrder;
        public Material material = new Material();
    }

    public class ParticleSystem : Component
    {
        public float emissionRate = 10;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public void PlayOneShot(AudioClip clip) { }
    }

    public class TextAsset : Object
    {
        public string text;
    }

    /// <summary>Orthographic, 10 world units tall on a 480 x 800 screen (80 pixels a unit), centred on its position.</summary>
    public class Camera : Behaviour
    {
        public const float PixelsPerUnit = 80, Width = 480, Height = 800;
        public static Camera main => Object.FindObjectOfType<Camera>();

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Width / 2) / PixelsPerUnit, c.y + (p.y - Height / 2) / PixelsPerUnit, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) * PixelsPerUnit + Width / 2, (p.y - c.y) * PixelsPerUnit + Height / 2, p.z - c.z);
        }
    }
}
