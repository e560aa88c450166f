/*
 * Connects the screens: Init wires the mute toggles, the start button, the game-over listeners and
 * the rewarded-video callback, which it routes by placement to the continue menu or the game-over
 * screen. The start button starts a run, or first shows the tutorial, depending on saved progress.
 * FadeOut hides an action behind a full-screen fade timed in unscaled seconds, so the fade still
 * moves when Time.timeScale is zero.
 */
using System;
using System.Collections;
using DynamicUI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{
    public DUICanvas canvas;
    public PlayScreen playScreen;
    public GameOverScreen gameOverScreen;
    public ContinueMenu continueMenu;
    public IAPScreen iapScreen;
    public TutorialScreen tutorialScreen;
    public SettingsScreen settings;
    public ShapeSelector shapeSelector;

    public GameObject startPanel;
    public Button startButton;
    public DUIToggle muteToggle;
    public Text attemptsText;
    public Text introModeText;
    public CanvasGroup fader;

    public string[] endlessPositiveMessages;
    public string[] endlessNegativeMessages;

    public void Init()
    {
        canvas.Init();
        shapeSelector.Init();

        // The intro's and the settings' mute toggles mute as the game over screen's does.
        muteToggle.Init();
        muteToggle.SetStateImmediatedly(Game.userData.mute);
        introModeText.text = Local.Localize(Game.userData.endlessMode ? "ENDLESS MODE" : "LEVEL MODE");
        UnityAction<bool> mute = m =>
        {
            gameOverScreen.elements.muteToggle.SetStateImmediatedly(m);
            // Invoking the game-over toggle's own event applies the mute through that toggle's
            // listeners, so all three toggles take one path.
            gameOverScreen.elements.muteToggle.onToggleChange.Invoke(m);
        };
        muteToggle.onToggleChange.AddListener(mute);
        settings.muteToggle.onToggleChange.AddListener(mute);

        startButton.onClick.AddListener(OnStartPressed);

        Game.onGameOver.AddListener(Game.TakeScreenshot);
        Game.onGameOver.AddListener(playScreen.Hide);
        Game.onGameOver.AddListener(gameOverScreen.ShowWithAnimation);

        AdsService.SharedInstance().onRewarded += OnVideoRewarded;
    }

    void OnDestroy()
    {
        // Unsubscribing keeps the shared ads instance from calling back into a destroyed manager.
        AdsService.SharedInstance().onRewarded -= OnVideoRewarded;
    }

    void OnStartPressed()
    {
        startPanel.SetActive(false);
        if (Game.userData.completedTutorial)
            Game.StartRun();
        else
            Game.ShowTutorialScreen();
    }

    void OnVideoRewarded(string placement)
    {
        if (placement == AdsService.CONTINUE_REWARD)
            continueMenu.OnVideoWatchedSuccessfully();
        else if (placement == AdsService.COINS_REWARD)
            gameOverScreen.OnEarnedSucsessfully();
    }

    /// <summary>
    /// Fades the screen out over duration seconds after delay, runs the action, then fades back.
    /// </summary>
    public void FadeOut(Action action, float duration, float delay)
    {
        StartCoroutine(Fading(action, duration, delay));
    }

    IEnumerator Fading(Action action, float duration, float delay)
    {
        yield return new WaitForSecondsRealtime(delay);
        fader.gameObject.SetActive(true);
        // Runs twice: toward 1, then the action, then toward 0; the loop ends at -1. With duration
        // 0.5, alpha moves 2 per unscaled second, so each half takes 0.5 seconds.
        for (float to = 1f; to >= 0f; to -= 1f)
        {
            // The exact comparison ends the loop because MoveTowards returns the target itself
            // once it is within reach.
            while (fader.alpha != to)
            {
                fader.alpha = Mathf.MoveTowards(fader.alpha, to, Time.unscaledDeltaTime / duration);
                yield return null;
            }
            if (to == 1f)
                action();
        }
        fader.gameObject.SetActive(false);
    }
}
