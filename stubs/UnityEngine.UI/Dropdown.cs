// Stand-in for UnityEngine.UI.Dropdown (Unity UI, not here): holds its options and the chosen
// index; no list is shown.

using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Dropdown : Selectable
    {
        [Serializable]
        public class OptionData
        {
            private string optionText;

            public OptionData()
            {
            }

            public OptionData(string text)
            {
                optionText = text;
            }

            public string text
            {
                get { return optionText; }
                set { optionText = value; }
            }
        }

        private List<OptionData> optionList = new List<OptionData>();
        private int chosen;

        public List<OptionData> options
        {
            get { return optionList; }
            set { optionList = value; }
        }

        // Like Unity: with no options, or the same index, nothing changes; otherwise the index
        // is kept within the options.
        public int value
        {
            get { return chosen; }
            set
            {
                if (value == chosen || optionList.Count == 0)
                {
                    return;
                }
                chosen = Mathf.Clamp(value, 0, optionList.Count - 1);
            }
        }
    }
}
