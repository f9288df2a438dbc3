// Stand-in for UnityEngine.UI.Dropdown (Unity UI, not here): holds its options and the chosen
// index. Like Unity's, Show adds the option list as a child of the dropdown and Hide removes it
// (scripts watch the child count); nothing is drawn.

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
        private GameObject shownList;

        // Opens the option list (a tap on the dropdown).
        public void Show()
        {
            if (shownList == null)
            {
                shownList = new GameObject("Dropdown List");
                shownList.transform.SetParent(transform);
            }
        }

        // Closes the option list (a tap on an option, or outside the list).
        public void Hide()
        {
            if (shownList != null)
            {
                Destroy(shownList);
                shownList = null;
            }
        }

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
