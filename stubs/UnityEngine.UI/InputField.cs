// Stand-in for UnityEngine.UI.InputField (Unity UI, not here): holds its text; no keyboard here,
// so the player's part types by setting text.

namespace UnityEngine.UI
{
    public class InputField : Selectable
    {
        private string typed = "";

        // Like Unity, null is kept as "".
        public string text
        {
            get { return typed; }
            set { typed = value ?? ""; }
        }
    }
}
