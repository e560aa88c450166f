using UnityEngine;
using DynamicUI;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using Firebase.Analytics;
using Analytics;

/// <summary>
/// Continue screen offered on game over: the player can watch a rewarded video or pay coins to
/// continue, or cancel, and a three-second timer cancels automatically if neither choice stops it.
/// </summary>
public class ContinueMenu : DUIPanel
{
    public Text timerText;
    public Text countDownText;
    public Text payCoinsText;


    public Button watchVideoButton;
    public Button cancelButton;
    public Button payCoinsButton;

    /// <summary>
    /// Pay button's layout x, read in Init so RearrangeButtons can restore it after centering the
    /// video button; for x 120 the video button is mirrored to -120.
    /// </summary>
    private float buttonXpos;
    static Action<bool> sz;

    /// <summary>
    /// Shown on the pay button, required by RearrangeButtons to offer paying, and deducted on
    /// payment.
    /// </summary>
    public int ressurectionPrice = 20; 

    public override void Init()
    {
        base.Init();
        AddListeners();
        payCoinsText.text = ressurectionPrice.ToString();

        buttonXpos = payCoinsButton.image.rectTransform.anchoredPosition.x;
    }

    public void AddListeners()
    {
        watchVideoButton.onClick.AddListener(OnWatchVideoPressed);
        cancelButton.onClick.AddListener(OnCancelPressed);
        payCoinsButton.onClick.AddListener(OnPayCoinsPressed);
    }

    private void OnWatchVideoPressed()
    {
        Analytics.Flurry.Instance.LogEvent("Video_Ad_Event", new System.Collections.Generic.Dictionary<string, string>() {
           {"Watch_Video_Ad_Pressed", "From_Continue_Screen"}});

        // Offline, only a dialog is shown and the method returns before the ad call, so the Timer
        // keeps running.
        if (!AdsService.SharedInstance().IsInternetConnected())
        {
            DialogManager.Instance.SetLabel("Ok", "Ok", "Ok");
            DialogManager.Instance.ShowSubmitDialog("Please check your internet connection!", delegate (bool r)
            {
            });

            return;
        }

        bool videoAvailable = AdsService.SharedInstance().PlayVideoWithBackup(AdsService.CONTINUE_REWARD, true);
        Debug.Log("available on reward ad :" + videoAvailable);
        // Only when an ad will play is the Timer stopped, so it cannot call OnCancelPressed
        // mid-video; OnVideoWatchedSuccessfully is the public entry that continues the game
        // afterwards.
        if (videoAvailable)
        {
            StopAllCoroutines();
            HideWithAnimation();
        }

        // Logged whether or not a video was available.
        FirebaseAnalyticsImpl.SharedInstance().LogEvent(
            Firebase.Analytics.FirebaseAnalytics.EventJoinGroup, 
            Firebase.Analytics.FirebaseAnalytics.ParameterGroupId, 
            "Watch Video For Continue Game");
    }

    public void OnVideoWatchedSuccessfully()
    {
        Debug.Log("Inside OnVideoWatchedSuccessfully of continue menu");
        Game.Continue();
    }

    public void OnPayCompleted()
    {
        HideWithAnimation();
        Debug.Log("Inside OnVideoWatchedSuccessfully of continue menu");

        Game.Continue();
    }

    public void StartCountDown(System.Action action, float stepDuration = 0.66f)
    {
        // Runs on parentCanvas rather than this panel, so StopAllCoroutines here does not stop it;
        // with the default 0.66 s step it shows 3, 2, 1 over about 1.98 s, then calls action.
        parentCanvas.StartCoroutine(Countdown(3, action, stepDuration));
    }

    private void OnPayCoinsPressed()
    {
        Flurry.Instance.LogEvent("On_Pay_Coins_Event",
                                 new Dictionary<string, string>
                                 {
                                     {"20Coins_Pressed",
                                         "From_Continue_Screen"}
                                 });
        // Deducts the price, then hides the panel and continues through OnPayCompleted.
        Game.coins -= ressurectionPrice;
        OnPayCompleted();
    }

    IEnumerator Countdown(int secs, Action onFinish, float stepDuration = 0.33f)
    {
        countDownText.gameObject.SetActive(true);
        while (secs > 0)
        {
            countDownText.text = secs.ToString();
            secs--;
            // Real-time wait keeps counting even when Time.timeScale is 0.
            yield return new WaitForSecondsRealtime(stepDuration);
        }
        countDownText.gameObject.SetActive(false);
        onFinish();
    }

    public void OnCancelPressed()
    {
        // Stops the Timer so game over is not invoked a second time when the player cancels first.
        StopAllCoroutines();
        HideWithAnimation();
        Game.onGameOver.Invoke();
    }

    void RearrangeButtons()
    {
        // With enough coins both buttons are shown mirrored around the center; otherwise the pay
        // button is hidden and the video button is centered at x 0.
        if (Game.coins >= ressurectionPrice) // user has any coins left?
        {
            payCoinsButton.gameObject.SetActive(true);
            var anchoredPos = payCoinsButton.image.rectTransform.anchoredPosition;
            anchoredPos.x = buttonXpos;
            payCoinsButton.image.rectTransform.anchoredPosition = anchoredPos;
            anchoredPos = watchVideoButton.image.rectTransform.anchoredPosition;
            anchoredPos.x = -buttonXpos;
            watchVideoButton.image.rectTransform.anchoredPosition = anchoredPos;
        }
        else
        {
            payCoinsButton.gameObject.SetActive(false);
            var anchoredPos = watchVideoButton.image.rectTransform.anchoredPosition;
            anchoredPos.x = 0;
            watchVideoButton.image.rectTransform.anchoredPosition = anchoredPos;
        }
    }

    public override void Show()
    {
        // Layout is settled before the panel appears, then the auto-cancel timer starts.
        RearrangeButtons();
        base.Show();
        StartCoroutine(Timer());
    }

    IEnumerator Timer()
    {
        for( int t = 3; t > 0; t-- )
        {
            timerText.text = t.ToString();
            // Scaled wait, so paused time also pauses this timer; after 3, 2, 1 the screen cancels
            // itself.
            yield return new WaitForSeconds(1);
        }
        OnCancelPressed();        
    }

}
