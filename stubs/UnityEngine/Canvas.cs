// Stand-ins for UnityEngine.Canvas and UnityEngine.CanvasGroup (engine not here): no drawing or
// layout; a CanvasGroup keeps its values.
namespace UnityEngine
{
    public sealed class Canvas : Behaviour
    {
        public static void ForceUpdateCanvases()
        {
        }
    }

    public sealed class CanvasGroup : Behaviour
    {
        private float alphaValue = 1f;
        private bool blocksRaycastsValue = true;

        public float alpha
        {
            get { return alphaValue; }
            set { alphaValue = value < 0f ? 0f : (value > 1f ? 1f : value); }
        }

        public bool blocksRaycasts
        {
            get { return blocksRaycastsValue; }
            set { blocksRaycastsValue = value; }
        }
    }
}
