/*
 * Adds a TextMeshPro component at start, then each frame shows a counter that rises by elapsed
 * seconds and wraps at 1000.
 */
using UnityEngine;

namespace TMPro.Examples
{
    public class SimpleScript : MonoBehaviour
    {
        private TextMeshPro m_TextMeshPro;
        private const string label = "The <#0050FF>count is: </color>{0:2}";
        private float m_frame;
        private void Update()
        {
            // The modulo keeps the shown value below 1000, so 1234.5 displays as 234.5.
            m_TextMeshPro.SetText(label, m_frame % 1000f);
            // Advancing by deltaTime makes the count track seconds, not frames.
            m_frame += 1f * Time.deltaTime;
        }
        public SimpleScript()
        {
        }
        private void Start()
        {
            m_TextMeshPro = gameObject.AddComponent<TextMeshPro>();
            m_TextMeshPro.autoSizeTextContainer = true;

            m_TextMeshPro.fontSize = 48f;
            m_TextMeshPro.alignment = TextAlignmentOptions.Center;
            m_TextMeshPro.enableWordWrapping = false;
        }
    }
}
