// Stand-ins for Unity's built-in components. No device is here: sound and particles only keep
// whether they play, and no physics is simulated. Not Unity's code.
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public int sortingOrder;

        // A box on the object's world position: the sprite's size (1 x 1 without one) times the world scale.
        public Bounds bounds
        {
            get
            {
                SpriteRenderer sr = this as SpriteRenderer;
                Vector2 size = sr != null && sr.sprite ? sr.sprite.size : new Vector2(1, 1);
                Vector3 s = transform.lossyScale;
                return new Bounds(transform.position, new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), 0));
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class LineRenderer : Renderer { }

    public class Sprite : Object
    {
        internal Vector2 size;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    [RequireComponent(typeof(Renderer))]
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Collider2D : Behaviour { }

    public class PolygonCollider2D : Collider2D { }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    public class BoxCollider : Behaviour { }

    public class Rigidbody2D : Component
    {
        public bool isKinematic;
        public Vector2 velocity;
    }

    public class SpringJoint2D : Behaviour
    {
        public Rigidbody2D connectedBody;
    }

    // Orthographic over a 1024 x 768 screen, 100 pixels to a world unit, centred on the camera.
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Player.objects)
                {
                    Camera c = go.activeInHierarchy ? go.GetComponent<Camera>() : null;
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (position.x - 512) / 100f, c.y + (position.y - 384) / 100f, c.z + position.z);
        }
    }
}
