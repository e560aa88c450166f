using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace DynamicUI {
    /// <summary>
    /// An on/off button: a tap flips the state, shows its graphic and raises onToggleChange.
    /// </summary>
    public class DUIToggle : MonoBehaviour {
        public GameObject onGraphic;
        public GameObject offGraphic;
        public UnityEvent<bool> onToggleChange = new UnityEvent<bool>();

        private bool m_state;

        public void Init() {
            GetComponent<Button>().onClick.AddListener(() => {
                SetStateImmediatedly(!m_state);
                onToggleChange.Invoke(m_state);
            });
        }

        public void SetStateImmediatedly(bool state) {
            m_state = state;
            onGraphic.SetActive(state);
            offGraphic.SetActive(!state);
        }
    }
}
