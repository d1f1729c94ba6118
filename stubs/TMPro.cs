// Plain stand-in for TextMeshPro: only the members that src/ and the start call.
using UnityEngine;
using UnityEngine.Events;

namespace TMPro
{
    public class TextMeshProUGUI : MonoBehaviour
    {
        public string text = "";
    }

    public class TMP_InputField : MonoBehaviour
    {
        /// <summary>
        /// Passes no argument, unlike TextMeshPro's, which passes the new text.
        /// </summary>
        public UnityEvent onValueChanged = new UnityEvent();
        private string value = "";

        public string text
        {
            get
            {
                return value;
            }
            set
            {
                if (this.value != value)
                {
                    this.value = value;
                    onValueChanged.Invoke();
                }
            }
        }
    }
}
