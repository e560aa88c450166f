using System;
using UnityEngine.UI;

namespace DynamicUI {
    /// <summary>
    /// A message with an OK button (closeButton): OK closes it, then runs the action given to Open.
    /// </summary>
    public class DUIDialog : DUIPanel {
        public static DUIDialog instance;

        public Text messageText;

        private Action m_onClose;

        public override void Init(DUICanvas canvas) {
            instance = this;
            base.Init(canvas);
            closeButton.onClick.AddListener(OnClosed);
        }

        public void Open(string message) {
            Open(message, null);
        }

        public void Open(string message, Action onClose) {
            messageText.text = message;
            m_onClose = onClose;
            ShowWithAnimation();
        }

        void OnClosed() {
            Action action = m_onClose;
            m_onClose = null;
            if (action != null)
                action();
        }
    }
}
