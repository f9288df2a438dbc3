// Stand-in for UnityEngine.UI.Toggle (Unity UI, not here): holds whether it is on.

namespace UnityEngine.UI
{
    public class Toggle : Selectable
    {
        private bool on;

        public bool isOn
        {
            get { return on; }
            set { on = value; }
        }
    }
}
