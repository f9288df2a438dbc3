// Stand-in for UnityEngine.Camera (engine not here): an orthographic camera kept as values.
// Camera.main is the first enabled camera on an active object; when the scene has none, a
// placeholder "Main Camera" stands for the one the real scene has.
namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        private float orthographicSizeValue = 5f;

        public float orthographicSize
        {
            get { return orthographicSizeValue; }
            set { orthographicSizeValue = value; }
        }

        public static Camera main
        {
            get
            {
                foreach (Camera camera in Engine.FindAll<Camera>())
                {
                    if (camera.enabled && camera.gameObject.activeInHierarchy)
                    {
                        return camera;
                    }
                }
                return Engine.NewPlaceholder("Main Camera", false).GetComponent<Camera>();
            }
        }

        // Screen pixels to world units: the screen's middle is the camera's position and the
        // screen's height spans twice orthographicSize.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = 2f * orthographicSizeValue / Screen.height;
            Vector3 p = transform.position;
            return new Vector3(p.x + (position.x - Screen.width / 2f) * unitsPerPixel,
                               p.y + (position.y - Screen.height / 2f) * unitsPerPixel,
                               p.z + position.z);
        }
    }
}
