// Stand-ins for UnityEngine.Rigidbody2D, Collider2D, BoxCollider2D and CircleCollider2D (engine
// not here): no physics runs; the values are kept.
namespace UnityEngine
{
    public sealed class Rigidbody2D : Component
    {
        private float massValue = 1f;
        private float gravityScaleValue = 1f;
        private float angularDragValue = 0.05f;

        public float mass
        {
            get { return massValue; }
            set { massValue = value; }
        }

        public float gravityScale
        {
            get { return gravityScaleValue; }
            set { gravityScaleValue = value; }
        }

        public float angularDrag
        {
            get { return angularDragValue; }
            set { angularDragValue = value; }
        }

        /// <summary>
        /// Empty in this stub: no force is applied or kept, unlike Unity, which pushes and turns
        /// the body.
        /// </summary>
        public void AddForceAtPosition(Vector2 force, Vector2 position, ForceMode2D mode)
        {
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public sealed class BoxCollider2D : Collider2D
    {
    }

    public sealed class CircleCollider2D : Collider2D
    {
    }
}
