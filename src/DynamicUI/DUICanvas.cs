using UnityEngine;

namespace DynamicUI {
    /// <summary>
    /// Holds the panels below it. Panels run their coroutines here, so a fade outlives a hidden panel.
    /// </summary>
    public class DUICanvas : MonoBehaviour {
        public void Init() {
            foreach (DUIPanel panel in GetComponentsInChildren<DUIPanel>(true))
                panel.Init(this);
        }
    }
}
