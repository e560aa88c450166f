/*
 * Drives the end-of-run panel: Init builds a pool of coin sprites and wires button, purchase and
 * record listeners, and Show refreshes texts, high score, ad and rating buttons each time the
 * panel opens. Button handlers check internet access before opening sharing, store, rating or
 * video flows, and the purchase callbacks update saved user data and resize the button row. A
 * coroutine plays the coin reward animation, and the isGiftAnimating flag it sets blocks play,
 * settings and new rewards until it ends. Update pulses whichever RectTransform is held in
 * m_visibleButton, so that field must be set before the first frame.
 */
using Analytics;
using DynamicUI;
using Firebase.Analytics;
using HandyUtilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class GameOverScreen : DUIPanel
{
    /// <summary>
    /// Groups the inspector-assigned widgets into one serializable block; Init, AddListeners and
    /// Show dereference these directly, so the ones they use must be assigned.
    /// </summary>
    [Serializable]
    public class Elements
    {
        public Text scoreText;
        public Text bestText;
        public Text coinText;
        public Text rewardText;
        public Text attemptText;
        public Button shareButton;
        public Button gameCenterButton;
        public Button rateUsButton;
        public Button removeAdsButton;
        public Button playButton;
        public DUIToggle muteToggle;

        public RectTransform earnPanel;
        public RectTransform rewardPanel;
        public Button earnButton;
        public Button unlockButton;
        public Button achievementsButton;
    }

    /// <summary>
    /// Phase of the pulse animation in radians, kept near the range 0 to 2π by AnimateEarnPanel.
    /// </summary>
    private float m_earnAnimT;

    public int watchAdReward = 5;

    public Elements elements = new Elements();

    /// <summary>
    /// Multiplies deltaTime to advance the pulse phase; earnAnimationScale sets how far above 1 the
    /// button grows, up to 1 + 2 × earnAnimationScale.
    /// </summary>
    public float earnAnimationSpeed = 10f;
    public float earnAnimationScale = 1f;

    /// <summary>
    /// Button that currently pulses; assigned by Show, SetVisibleButton or GiftAnimation and read
    /// every frame by AnimateEarnPanel.
    /// </summary>
    private RectTransform m_visibleButton;
    public Button endlessToggle;
    public Button giftButton;
    public Button settingsButton;

    public Button facebookButton;
    public Button twitterButton;
    public GameObject rateUsIAPButton;
    public GameObject socialButtonsRoot;

    public Text endlessScoreText;
    public Text modeText;
    public Text messageText;
    [SerializeField]
    private float m_buttonWidth = 53;
    /// <summary>
    /// Show consumes this flag once, clearing it and starting the gift.
    /// </summary>
    public bool giftPending { get; set; }

    /// <summary>
    /// True while GiftAnimation runs; guards settings, play and new reward starts.
    /// </summary>
    bool isGiftAnimating;

    /// <summary>
    /// Must run before Show or any reward animation, since it creates the coin pool and the arrays
    /// that GiftAnimation indexes up to cointCount.
    /// </summary>
    public override void Init(DUICanvas c)
    {
        base.Init(c);

        AddListeners();

        elements.muteToggle.Init();
        elements.muteToggle.SetStateImmediatedly(Game.userData.mute);

        OnNewRecord((int)Game.userData.highscore);

        // Coin pool of cointCount clones of coinIcon, parented to this panel and hidden until
        // GiftAnimation shows them.
        coins = new RectTransform[cointCount];

        for (int i = 0; i < cointCount; i++)
        {
            coins[i] = Instantiate<RectTransform>(coinIcon);
            coins[i].gameObject.SetActive(false);

            coins[i].SetParent(rectTransform);
        }

        // Per-coin scatter target, travel timer and speed, indexed in step with coins.
        coinPositions = new Vector2[cointCount];
        coinTimers = new float[cointCount];
        coinSpeeds = new float[cointCount];
        settingsButton.onClick.AddListener(OnSettingsClicked);

        // The rate button stays visible only while the user has not rated; OnReviewCompleted and
        // Show keep it in sync.
        elements.rateUsButton.gameObject.SetActive(!Game.userData.rated);

        if (Game.userData.likedOnFacebook)
        {
            facebookButton.gameObject.SetActive(false);
        }
        if (Game.userData.followedOnTwitter)
        {
            twitterButton.gameObject.SetActive(false);
        }
        // When both social actions are done, the whole container is hidden, not just the two
        // buttons.
        if (Game.userData.followedOnTwitter && Game.userData.likedOnFacebook)
        {
            socialButtonsRoot.SetActive(false);
        }
    }

    /// <summary>
    /// Registers handlers once; UnityEvents and C# events both accept duplicates, so calling this
    /// again would run every action twice.
    /// </summary>
    void AddListeners()
    {
        elements.muteToggle
            .onToggleChange
            .AddListener(OnMuteToggle);

        elements.earnButton.onClick.AddListener(OnEarnPressed);

        // The unlock button calls the shape selector's handler directly, so the unlock logic lives
        // there.
        elements.unlockButton.onClick.AddListener(Game.UI.shapeSelector.OnUnlockPressed);

        elements.rateUsButton.onClick.AddListener(OnRateUsPressed);
        elements.removeAdsButton.onClick.AddListener(OnRemoveAdsPressed);
        elements.gameCenterButton.onClick.AddListener(OnGameCenterPressed);

        elements.playButton.onClick.AddListener(OnPlayPressed);
        elements.shareButton.onClick.AddListener(OnSharePressed);
        // Purchase results come back through these events; both handlers end the store loading
        // state started in OnRemoveAdsPressed.
        Game.purchaser.onProductPurchasedFailed += OnPurchaseFailed;
        Game.purchaser.onProductPurchasedSucceed += OnPurchaseSucceed;

        Game.onNewRecord.AddListener(OnNewRecord);

        endlessToggle.onClick.AddListener(OnModePressed);

        elements.achievementsButton.onClick.AddListener(OnAchievementPressed);

        giftButton.onClick.AddListener(OnGiftPressed);

        twitterButton.onClick.AddListener(Game.instance.OpenTwitter);
        rateUsIAPButton.GetComponent<Button>().onClick.AddListener(OnRateUsPressed);
    }

    void OnSettingsClicked()
    {
        // Ignored while coins are flying, so hiding the panel cannot cut the reward animation
        // short.
        if (isGiftAnimating) return;
        Game.UI.settings.ShowWithAnimation();
        HideWithAnimation();
    }

    //changes game mode
    void OnModePressed()
    {
        // The flipped mode is saved at once; the two flags below make SetTexts print a zero score
        // and hide sharing until the next run.
        Game.userData.endlessMode = !Game.userData.endlessMode;
        Flurry.Instance.LogEvent("Mode_Changed_Event", new Dictionary<string, string>() { { "Mode_Changed", Game.userData.endlessMode == true ? "Endless_Mode" : "Level_Mode" } });
        Game.SaveGame();
        modeCheck = true;
        hideShareBtn = true; //hide share button if mode changed
        //change score/level
        Game.UI.FadeOut(() =>
        {
            // Texts are refreshed inside the fade callback rather than immediately.
            SetTexts();
        }, 0.5f, 0f);
    }

    /// <summary>
    /// Set by OnModePressed; SetTexts reads it once to print a zero endless score, then clears it.
    /// </summary>
    bool modeCheck = false;
    /// <summary>
    /// Set by OnModePressed and cleared only in OnPlayPressed, so the share button stays hidden
    /// across Show calls until a new run starts.
    /// </summary>
    bool hideShareBtn = false;

    /// <summary>
    /// In endless mode scoreText shows the run score and endlessScoreText the best; in level mode
    /// scoreText shows the current level and endlessScoreText is cleared.
    /// </summary>
    public void SetTexts()
    {
        if (Game.userData.endlessMode)
        {
            modeText.text = Local.Localize("ENDLESS MODE");
            Game.UI.introModeText.text = modeText.text;
            if (modeCheck)
            {
                elements.scoreText.text = Local.Localize("SCORE") + "  0";
                modeCheck = false;
            }
            else
            {
                elements.scoreText.text = Local.Localize("SCORE") + "  " + Game.score.ToString();
            }

            if (hideShareBtn)
            {
                elements.shareButton.gameObject.SetActive(false);
            }
            else
            {
                elements.shareButton.gameObject.SetActive(true);
            }
        }
        else
        {
            if (hideShareBtn)
            {
                elements.shareButton.gameObject.SetActive(false);
            }
            else
            {
                elements.shareButton.gameObject.SetActive(true);
            }
            modeText.text = Local.Localize("LEVEL MODE");
            Game.UI.introModeText.text = modeText.text;
            endlessScoreText.text = string.Empty;
        }
        // Tries come from the endless counter or the current level's counter; endless mode with 7
        // attempts prints the localized TRIES followed by 7.
        elements.attemptText.text = Local.Localize("TRIES") + string.Format(" {0}", Game.userData.endlessMode ? Game.userData.endlessAttemptsCount : Game.userData.currentLevelAttempts);

        if (Game.userData.endlessMode)
        {
            endlessScoreText.text = Local.Localize("BEST") + "   " +  Game.userData.highscore.ToString();
        }
        else
        {
            elements.scoreText.text = Local.Localize("LEVEL") + "   "+ Game.userData.currentLevel.ToString();
        }
    }

    void Update()
    {
        AnimateEarnPanel();
    }


    /// <summary>
    /// Scale is 1 + (sin(phase) + 1) × earnAnimationScale; with scale 1, phase π/2 gives 1 + 2 × 1
    /// = 3 and phase 3π/2 gives 1.
    /// </summary>
    void AnimateEarnPanel()
    {
        m_earnAnimT += Time.deltaTime * earnAnimationSpeed;

        float val = 1f + (Mathf.Sin(m_earnAnimT) + 1f) * earnAnimationScale;

        m_visibleButton.localScale = new Vector3(val, val, val);

        // Subtracting one full period keeps the phase small without changing the sine value.
        if (m_earnAnimT >= Mathf.PI * 2f)
            m_earnAnimT -= Mathf.PI * 2f;
    }

    public void SetVisibleButton(RectTransform rect)
    {
        m_visibleButton = rect;
    }

    /// <summary>
    /// Keeps the settings screen toggle in step, applies mute to sound and persists it.
    /// </summary>
    void OnMuteToggle(bool mute)
    {     
        Flurry.Instance.LogEvent("Mute_Event", new Dictionary<string, string>() { { "Sound_Button_Pressed", "From_GameOver_Screen" } });
        Game.userData.mute = mute;
        Game.UI.settings.muteToggle.SetStateImmediatedly(mute);
        Game.sound.Mute(mute);
        Game.SaveGame();
    }


    /// <summary>
    /// Without internet only an acknowledgement dialog appears; otherwise the same text is used in
    /// both modes and shared with the screenshot stored at Game.screenShotPath.
    /// </summary>
    void OnSharePressed()
    {
        string shareContent = null;

        if (!(AdsService.SharedInstance().IsInternetConnected()))
        {
            DialogManager.Instance.SetLabel("Ok", "Ok", "Ok");
            DialogManager.Instance.ShowSubmitDialog("Please check your internet connection!", (bool r) => {

            });
            return;
        }

        Flurry.Instance.LogEvent("Share_Event", new Dictionary<string, string>() { { "Share_Button_Pressed", " " } });
        if (Game.userData.endlessMode)
        {
            shareContent = "OMG #ColorTrail is my new addiction! You gotta try it! colortrail.example @callazo";
        }
        else
        {
            shareContent = "OMG #ColorTrail is my new addiction! You gotta try it! colortrail.example @callazo";
        }

        Debug.Log("sharecontent : " + shareContent);

        NativeShare.Instance.ShareScreenshotWithText(shareContent, Game.screenShotPath);
    }

    /// <summary>
    /// hideShareBtn is reset before the gift guard, so the share button returns on the next
    /// SetTexts even if this press is ignored.
    /// </summary>
    void OnPlayPressed()
    {
        hideShareBtn = false; //show share btn on play
        if (isGiftAnimating) return;

        HideWithAnimation();
        Game.StartRun();
    }

    /// <summary>
    /// The tap is logged before the connection check, then a rewarded video is requested; the coins
    /// are granted in OnEarnedSucsessfully, not here.
    /// </summary>
    void OnEarnPressed()
    {

        Flurry.Instance.LogEvent("Video_Ad_Event", new Dictionary<string, string>() { { "Watch_Video_Ad_Pressed", "From_Game_Over_Screen" } });
        if (!(AdsService.SharedInstance().IsInternetConnected()))
        {
            DialogManager.Instance.SetLabel("Ok", "Ok", "Ok");
            DialogManager.Instance.ShowSubmitDialog("Please check your internet connection!", (bool r) => {

            });
            return;
        }

        AdsService.SharedInstance().PlayVideoWithBackup(AdsService.COINS_REWARD,true);

        //Ads Reward Event
        FirebaseAnalyticsImpl.SharedInstance().LogEvent(FirebaseAnalytics.EventJoinGroup, FirebaseAnalytics.ParameterGroupId, "Watch Video For Earn Coins");
    }

    /// <summary>
    /// Runs in two phases: all coins burst from the earn button to random spots in about a third of
    /// a second (t grows by 3 × deltaTime), then they fly one by one to coinIcon. Each coin adds
    /// total / cointCount on arrival by integer division, e.g. 100 / 10 = 10 per coin, and the game
    /// is saved once at the end.
    /// </summary>
    IEnumerator GiftAnimation(int total = 100)
    {
        Game.sound.Play(Game.sound.coinAnimation, 1);
        isGiftAnimating = true;

        giftButton.gameObject.SetActive(false);

        // Waits one frame after hiding the gift button before recording the receive time.
        yield return null;
        // Invariant culture keeps the stored format independent of the device locale.
        Game.userData.lastTimeGiftWasRecieved = DateTime.Now.ToString(CultureInfo.InvariantCulture);

        elements.rewardText.text = total.ToString(); 

        elements.rewardPanel.gameObject.SetActive(true);

        // The reward panel takes over the pulse animation.
        m_visibleButton = elements.rewardPanel;

        Vector3 coinStartPoint = elements.earnButton.image.rectTransform.position;
        Vector3 coinEndPoint = coinIcon.position;

        for (int i = 0; i < cointCount; i++)
        {
            coinPositions[i] = coinStartPoint + (Vector3)HandyUtilities.Geometry.RandomVector2(10f, 100f);
            coinTimers[i] = 0f;
            // Integer Random.Range excludes the maximum, so speeds are 8 to 11; a coin's timer
            // reaches 1 in roughly 1/speed seconds.
            coinSpeeds[i] = UnityEngine.Random.Range(8, 12);
        }

        foreach (var coin in coins)
        {
            coin.gameObject.SetActive(true);
            coin.position = coinStartPoint;
        }

        float t = 0f;

        while (t < 1f)
        {
            t += Time.deltaTime * 3;

            for (int i = 0; i < cointCount; i++)
            {
                RectTransform currentCoin = coins[i];
                Vector2 randomPosition = coinPositions[i];

                // Lerping from the current position with a growing t eases each coin toward its
                // target and lands it exactly once t reaches 1.
                currentCoin.position = Vector3.Lerp(currentCoin.position, randomPosition, t);
            }

            yield return null;
        }

        // Coins travel one after another; each inner loop finishes one coin before the next
        // starts.
        for (int i = 0; i < cointCount; i++)
        {
            RectTransform currentCoin = coins[i];

            while (coinTimers[i] < 1f)
            {
                coinTimers[i] += Time.deltaTime * coinSpeeds[i];
                // coinCurve reshapes the timer into this frame's blend factor.
                float cur = coinCurve.Evaluate(coinTimers[i]);
                currentCoin.position = Vector3.Lerp(currentCoin.position, coinEndPoint, cur);

                yield return null;
            }

            currentCoin.gameObject.SetActive(false);
            Game.coins += total / cointCount;

            yield return null;
        }
        isGiftAnimating = false;
        Game.SaveGame();
    }

    /// <summary>
    /// Completes a rewarded video by hiding the earn panel and granting 100 coins, unless a reward
    /// animation is already running.
    /// </summary>
    public void OnEarnedSucsessfully()
    {
        if (isGiftAnimating) return;
        elements.earnPanel.gameObject.SetActive(false);
        StartCoroutine(GiftAnimation(100));
    }

    void OnAchievementPressed()
    {
        GooglePlayServices.ShowAchievementUI();
    }

    void OnGameCenterPressed()
    {
        Flurry.Instance.LogEvent("GameCenter_Event", new Dictionary<string, string>() { { "Game_Center_Button_Pressed", " " } });
        GooglePlayServices.ShowLeaderboardUI();
    }

    public void OnGiftPressed()
    {
        Flurry.Instance.LogEvent("Gift_Event", new Dictionary<string, string>() { { "Gift_Button_Pressed", " " } });
        StartGiftAnimation (100);
    }

    /// <summary>
    /// The guard lets only one GiftAnimation run at a time through this path.
    /// </summary>
    public void StartGiftAnimation(int total = 100)
    {
        if (isGiftAnimating) return;
        StartCoroutine(GiftAnimation(total));
    }
    /// <summary>
    /// After the store page opens, OnReviewCompleted is invoked by its name string after 0.5 s, so
    /// renaming that method breaks this call.
    /// </summary>
    public void OnRateUsPressed() {
        if (!(AdsService.SharedInstance().IsInternetConnected())) {
            DialogManager.Instance.SetLabel("Ok", "Ok", "Ok");
            DialogManager.Instance.ShowSubmitDialog("Please check your internet connection!", (bool r) => {

            });
            return;
        }

        Flurry.Instance.LogEvent("RateUs_Event", new Dictionary<string, string>() { { "Rate_Us_Button_Pressed", " " } });
        Application.OpenURL("https://itunes.apple.com/us/app/color-trail/idYOUR_APP_STORE_ID?ls=1&mt=8");

         Invoke("OnReviewCompleted", 0.5f);
    }

    /// <summary>
    /// Starts from four buttons and drops one each for rated and adsRemoved; rated with ads kept
    /// gives 3 × 53 = 159 at the default width. Only the width of the rate button's parent changes,
    /// and its height is kept.
    /// </summary>
    void ResizePanel()
    {
        int btnCount = 4;

        if (Game.userData.rated)
        btnCount -= 1;
        if (Game.userData.adsRemoved)
        btnCount -= 1;

        RectTransform rect = elements.rateUsButton.transform.parent.GetComponent<RectTransform>();
        rect.sizeDelta = new Vector2(btnCount * m_buttonWidth, rect.sizeDelta.y);
    }

    /// <summary>
    /// Acts only while not yet rated; the dialog callback marks the user rated, hides both rate
    /// buttons, the IAP screen and the unlock button, saves, and resizes the row. Coins are granted
    /// only when canShowReviewButton allows it.
    /// </summary>
    void OnReviewCompleted()
    {
        if (!Game.userData.rated)
        {
            DUIDialog.instance.Open(Local.Localize("Thank You!"), () =>
            {
                if (AdHTTPService.SharedInstance().canShowReviewButton())
                {
                    StartCoroutine(GiftAnimation(100));
                }

                elements.rateUsButton.gameObject.SetActive(false);
                rateUsIAPButton.gameObject.SetActive(false);
                Game.userData.rated = true;
                Game.SaveGame();
                ResizePanel();

                Game.UI.iapScreen.HideWithAnimation();
                elements.unlockButton.gameObject.SetActive(false);
            });
        }
    }

    /// <summary>
    /// Logged before the connection check; StoreLoad starts a loading state that OnPurchaseSucceed
    /// or OnPurchaseFailed stops.
    /// </summary>
    void OnRemoveAdsPressed()
    {
        Flurry.Instance.LogEvent("Remove_Ads_Event", new Dictionary<string, string>() { { "Remove_Ads_Button_Pressed", " " } });
        if (!(AdsService.SharedInstance().IsInternetConnected()))
        {
            DialogManager.Instance.SetLabel("Ok", "Ok", "Ok");
            DialogManager.Instance.ShowSubmitDialog("Please check your internet connection!", (bool r) => {

            });
            return;
        }
        AdsService.SharedInstance().StoreLoad();
        // Looks up the remove-ads product by its ID in the purchaser's product list.
        Game.purchaser.BuyProductID( Game.purchaser.products.Find(p => p.ProductID == Game.instance.removeAdsProductID));
    }

    /// <summary>
    /// Every purchase is logged and ends the store loading state; only the remove-ads product
    /// changes state here.
    /// </summary>
    void OnPurchaseSucceed(string id)
    {
        Flurry.Instance.LogEvent("Purchase_Event", new Dictionary<string, string>() { { "Item_Purchased", id } });
        AdsService.SharedInstance().StoreStopLoad();
        if (id == Game.instance.removeAdsProductID)
        {
            DUIDialog.instance.Open(Local.Localize("Congratulations! Ads Removed"));
            Game.userData.adsRemoved = true;
            // Also written to PlayerPrefs under its own key, besides userData.
            PlayerPrefs.SetInt("removeads", 1);
            elements.removeAdsButton.gameObject.SetActive(false);
            AdsService.SharedInstance().DestroyBanner();
            Game.SaveGame();
            ResizePanel();
        }
    }

    void OnPurchaseFailed(string msg)
    {
        AdsService.SharedInstance().StoreStopLoad();
    }


    void OnNewRecord(int record)
    {
    }

    /// <summary>
    /// Endless mode picks a positive line only when the score beat the previous score; otherwise,
    /// and always in level mode, a line from the endless negative list.
    /// </summary>
    void ShowMessage()
    {
        if (Game.userData.endlessMode)
        {
            if (Game.previousScore < Game.score)
                messageText.text = Local.Localize(Game.UI.endlessPositiveMessages.Random());
            else
                messageText.text = Local.Localize(Game.UI.endlessNegativeMessages.Random());
        }
        else
        {
            messageText.text = Local.Localize(Game.UI.endlessNegativeMessages.Random());
        }
    }

    /// <summary>
    /// Runs each time the panel opens. The high score is raised before SetTexts so BEST shows the
    /// new value, and ResizePanel reads the current rated and adsRemoved flags.
    /// </summary>
    public override void Show()
    {
        if (AdHTTPService.SharedInstance().canShowReviewButton())
        {
            rateUsIAPButton.gameObject.SetActive(!Game.userData.rated);
        }
        else
        {
            rateUsIAPButton.gameObject.SetActive(false);
        }
        if(Game.userData.endlessMode)
        {
            Flurry.Instance.LogEvent("GameOver_Event", new Dictionary<string, string>() { { "Endless_Game_Is_Over", "Score" + Game.score } });
        }
        else
        {
            Flurry.Instance.LogEvent("GameOver_Event", new Dictionary<string, string>() { { "Level_Game_Is_Over", "Level" + Game.userData.currentLevel} });
        }
        ShowMessage();

        Game.UI.playScreen.coinText.gameObject.SetActive(false);
        Game.UI.playScreen.levelText.gameObject.SetActive(false);
        Game.UI.attemptsText.gameObject.SetActive(false);

        // Only endless mode tracks a high score; a new value is reported and saved right away.
        if (Game.userData.endlessMode && Game.userData.highscore < Game.score)
        {
            Game.userData.highscore = Game.score;

            Game.achievementManager.ReportEndlessScore(Game.score);

            Game.SaveGame();
        }

        ResizePanel();

        Game.sound.FadeLayerOut(1, 5f);
        Game.sound.FadeLayerOut(2, 5f);

        elements.rewardPanel.gameObject.SetActive(false);
        elements.removeAdsButton.gameObject.SetActive(!Game.userData.adsRemoved);
        SetTexts();
        elements.rateUsButton.gameObject.SetActive(!Game.userData.rated);
        base.Show();

        // Unlock is offered when a character is locked and affordable, otherwise earn; the chosen
        // button becomes the pulsing one and the other is hidden.
        if (Game.HasLockedCharacters() && Game.coins >= Game.characterPrice)
        {
            m_visibleButton = elements.unlockButton.image.rectTransform;
            elements.earnButton.gameObject.SetActive(false);
        }
        else
        {
            m_visibleButton = elements.earnButton.image.rectTransform;
            elements.unlockButton.gameObject.SetActive(false);
        }

        m_visibleButton.gameObject.SetActive(true);
        giftButton.gameObject.SetActive(Game.IsGiftReady());

        elements.coinText.text = Game.userData.coins.ToString();
        Game.UI.shapeSelector.MoveTo(Game.userData.currentShape);

        // A pending gift is consumed after base.Show, so the animation plays on the visible panel.
        if (giftPending)
        {
            giftPending = false;
            OnGiftPressed();
        }

        // An interstitial appears when the counter is a nonzero multiple of 4, e.g. 4 or 8, and
        // the counter is then reset to 0; at 0 nothing is shown.
        if (AdsService.SharedInstance().intercount != 0 && AdsService.SharedInstance().intercount % 4 ==0)
        {
            AdsService.SharedInstance().ShowInterstitialWithBackup("GameOver", null);
            AdsService.SharedInstance().intercount = 0;
        }
    }

    #region DUICoins
    /// <summary>
    /// Serves both as the coins' destination and as the template cloned for the pool.
    /// </summary>
    public RectTransform coinIcon;
    /// <summary>
    /// Pool size; Init sizes every coin array from it.
    /// </summary>
    private int cointCount = 10;

    private RectTransform[] coins;
    private Vector2[] coinPositions;
    private float[] coinTimers;
    private float[] coinSpeeds;
    /// <summary>
    /// Maps each coin's 0 to 1 timer to its flight blend factor.
    /// </summary>
    public AnimationCurve coinCurve;
    #endregion

}
