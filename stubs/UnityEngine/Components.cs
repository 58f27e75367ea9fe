// Stand-in for the Unity engine: camera, sprites and the 2D bodies. No rendering, no physics.

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public int pixelWidth
        {
            get { return Screen.width; }
        }

        public int pixelHeight
        {
            get { return Screen.height; }
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Vector2 size;
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
        public Vector2 velocity;

        // One 0.02 s step of a body of mass 1; nothing integrates motion here.
        public void AddForce(Vector2 force)
        {
            velocity = velocity + force * Time.deltaTime;
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class Collision2D
    {
        public Collision2D(Collider2D collider)
        {
            this.collider = collider;
        }

        // The other body's collider.
        public Collider2D collider { get; private set; }
    }
}
