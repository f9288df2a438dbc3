// Stand-in for UnityEngine.UI.ScrollRect (Unity UI, not here): holds its scroll position and
// settings as given; there is no content layout to scroll.

using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour
    {
        public enum MovementType
        {
            Unrestricted = 0,
            Elastic = 1,
            Clamped = 2
        }

        private MovementType movement = MovementType.Elastic;
        private float horizontalPosition;
        private float verticalPosition;

        public MovementType movementType
        {
            get { return movement; }
            set { movement = value; }
        }

        public float verticalNormalizedPosition
        {
            get { return verticalPosition; }
            set { verticalPosition = value; }
        }

        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalPosition, verticalPosition); }
            set
            {
                horizontalPosition = value.x;
                verticalPosition = value.y;
            }
        }
    }
}
