/*
 * Base for UI screens. Init(canvas) stores the canvas that runs the fades and wires closeButton to
 * an animated hide, and Show and Hide set isVisible together with the active flag. The animated
 * versions fade the CanvasGroup in unscaled time, and the hide deactivates the panel only once its
 * fade has finished.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace DynamicUI {
    /// <summary>
    /// A screen of the UI. Hidden is inactive; the animations fade its CanvasGroup in real time, so
    /// they run while the game is paused.
    /// </summary>
    public class DUIPanel : MonoBehaviour {
        public DUICanvas parentCanvas;
        public Button closeButton;

        private Coroutine m_fade;

        public bool isVisible { get; private set; }

        public RectTransform rectTransform { get { return transform as RectTransform; } }

        public virtual void Init() {
        }

        public virtual void Init(DUICanvas canvas) {
            parentCanvas = canvas;
            Init();
            if (closeButton)
                closeButton.onClick.AddListener(HideWithAnimation);
        }

        public virtual void Show() {
            isVisible = true;
            gameObject.SetActive(true);
        }

        public void Hide() {
            isVisible = false;
            gameObject.SetActive(false);
        }

        public void ShowWithAnimation() {
            Show();
            Fade(1f, null);
        }

        public void HideWithAnimation() {
            if (!gameObject.activeSelf) {
                Hide();
                return;
            }
            isVisible = false;
            Fade(0f, Hide);
        }

        void Fade(float to, Action onDone) {
            // Any fade still running is stopped first, so a show that interrupts a hide can't
            // later be deactivated by the old fade's callback.
            parentCanvas.StopCoroutine(m_fade);
            CanvasGroup group = GetComponent<CanvasGroup>();
            if (group)
                m_fade = parentCanvas.StartCoroutine(Fading(group, to, onDone));
            else if (onDone != null)
                onDone();
        }

        IEnumerator Fading(CanvasGroup group, float to, Action onDone) {
            // The fade always starts from the opposite end, whatever the current alpha is. At 4
            // per second a full fade takes 0.25 s, and MoveTowards lands exactly on the target,
            // which ends the loop.
            group.alpha = 1f - to;
            while (group.alpha != to) {
                yield return null;
                group.alpha = Mathf.MoveTowards(group.alpha, to, Time.unscaledDeltaTime * 4f);
            }
            if (onDone != null)
                onDone();
        }
    }
}
