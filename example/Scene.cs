// The start's scene: what Unity would load from the scene file, built in code and blank where
// there is art. Serialized fields are set as Unity's loader sets them, private ones too.
using System;
using System.Collections.Generic;
using System.Reflection;
using DynamicUI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Scene
{
    // Builds the scene under an inactive root; activating the root wakes it.
    public static GameObject Build()
    {
        // Children made under this inactive root stay asleep until Host.Activate turns the root
        // on.
        GameObject root = new GameObject("Scene");
        root.SetActive(false);
        Transform r = root.transform;

        // All the managers share the Game object. Its three AudioSources become the sound layers
        // further down.
        GameObject g = Node(r, "Game", typeof(Game), typeof(Local), typeof(AchievementManager), typeof(SoundManager),
            typeof(Controller), typeof(LevelManager), typeof(Purchaser), typeof(AudioSource), typeof(AudioSource), typeof(AudioSource));
        Game game = g.GetComponent<Game>();
        Node(r, "Main Camera", typeof(Camera));
        EventSystem events = Node(r, "EventSystem", typeof(EventSystem)).GetComponent<EventSystem>();
        Node(r, "Firebase", typeof(FirebaseAnalyticsImpl));
        Node(r, "GooglePlayServices", typeof(GooglePlayServices));
        GameObject ground = Node(r, "Ground", typeof(ProceduralGround));

        // The loader would leave serialized materials and events non-null, so every private
        // Material and UnityEvent field of Game gets a fresh instance here. Other private fields
        // keep their defaults until Set assigns them.
        foreach (FieldInfo f in typeof(Game).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
        {
            if (f.FieldType == typeof(Material))
                f.SetValue(game, new Material());
            else if (typeof(UnityEventBase).IsAssignableFrom(f.FieldType))
                f.SetValue(game, Activator.CreateInstance(f.FieldType));
        }
        // Private references are wired by field name. A misspelled name makes GetField return
        // null, and the call then throws.
        Set(game, "m_ground", ground.GetComponent<ProceduralGround>());
        Set(game, "m_local", g.GetComponent<Local>());
        Set(game, "m_achievementsManager", g.GetComponent<AchievementManager>());
        Set(game, "m_purchaser", g.GetComponent<Purchaser>());
        Set(game, "m_controller", g.GetComponent<Controller>());
        Set(game, "m_soundManager", g.GetComponent<SoundManager>());
        game.eventSystem = events;
        game.m_characterPrice = 100;
        // The one product registered uses the ID read from the game itself.
        g.GetComponent<Purchaser>().products.Add(new Purchaser.Product { ProductID = game.removeAdsProductID });

        Theme theme = new Theme();
        theme.camera = new Color(0.16f, 0.18f, 0.3f);
        theme.pillar = theme.path = theme.fog = theme.uiMainColor = new Color(0.9f, 0.9f, 0.95f);
        theme.obstacle0 = theme.obstacle1 = theme.arrow = theme.coin = new Color(1f, 0.8f, 0.2f);
        theme.paintColors = new Theme.SpillColor[] { new Theme.SpillColor { spill = new Color(1f, 0.3f, 0.5f), top = new Color(1f, 0.5f, 0.7f) },
            new Theme.SpillColor { spill = new Color(0.2f, 0.6f, 1f), top = new Color(0.4f, 0.8f, 1f) } };
        game.currentTheme = theme;

        SoundManager sound = g.GetComponent<SoundManager>();
        // Passing true is needed because the root is still inactive, and without it the inactive
        // sources would be skipped. Look reads layers[0] to report whether sound is muted.
        sound.layers = g.GetComponentsInChildren<AudioSource>(true);
        sound.coin1 = new AudioClip { name = "coin1" };
        sound.coinAnimation = new AudioClip { name = "coinAnimation" };

        LevelManager levels = g.GetComponent<LevelManager>();
        // This builds three levels with lengths 20, 40 and 60, obstacle counts 1, 2 and 3, and
        // obstacle indices 1, 0 and 1. Controller wraps level 4 back to the first one.
        for (int i = 1; i <= 3; i++)
        {
            Level level = new Level();
            level.paths.Add(new PathChunk { length = 20f * i, obstacleCount = i, obstacleIndex = i % 2 });
            levels.levels.Add(level);
        }

        List<Shape> shapes = new List<Shape>();
        for (int i = 0; i < 3; i++)
        {
            // Each prefab is kept inactive so its components never wake, and its costs come out as
            // 0, 100 and 200. Its child Frame points back at the cycle; this is the Frame the
            // crash command looks for under the player.
            GameObject prefab = new GameObject("Unicycle" + i);
            prefab.SetActive(false);
            Unicycle cycle = prefab.AddComponent<Unicycle>();
            cycle.cost = i * 100;
            Node(prefab.transform, "Frame", typeof(Frame)).GetComponent<Frame>().cycle = cycle;
            shapes.Add(new Shape { player = cycle });
        }
        Set(game, "m_shapes", shapes);

        BuildUI(r, game);
        return root;
    }

    static void BuildUI(Transform r, Game game)
    {
        // A linear curve from 0 to 1, shared by the daily reward and game over coin animations.
        AnimationCurve curve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
        // Giving UI a RectTransform makes every Node created under it a UI object as well.
        Transform ui = Node(r, "UI", typeof(RectTransform), typeof(DUICanvas), typeof(UIManager)).transform;
        UIManager m = ui.GetComponent<UIManager>();
        Set(game, "m_uiManager", m);
        m.canvas = ui.GetComponent<DUICanvas>();
        Controller controller = game.GetComponent<Controller>();
        controller.levelManager = game.GetComponent<LevelManager>();
        controller.title = Label(ui, "Title", "TITLE");
        m.startPanel = Node(ui, "StartPanel");
        m.startButton = Btn(m.startPanel.transform, "Play");
        m.muteToggle = Toggle(ui, "MuteToggle");
        m.introModeText = Label(m.startPanel.transform, "Mode", "LEVEL MODE");
        m.attemptsText = Label(ui, "Tries", "");
        // The tries text starts hidden; PlayScreen.Show turns it back on.
        m.attemptsText.gameObject.SetActive(false);
        m.endlessPositiveMessages = new string[] { "GREAT RUN!", "NEW BEST!" };
        m.endlessNegativeMessages = new string[] { "SO CLOSE!", "TRY AGAIN!" };

        WeeklyReward daily = Node(ui, "DailyReward", typeof(CanvasGroup), typeof(WeeklyReward)).GetComponent<WeeklyReward>();
        Set(game, "weeklyReward", daily);
        Transform d = daily.transform;
        daily.group = daily.GetComponent<CanvasGroup>();
        daily.coinCurve = curve;
        daily.message = Label(d, "Message", "DAILY REWARD");
        daily.coinIcon = Node(d, "CoinIcon").GetComponent<RectTransform>();
        daily.toggles = new GameObject[4];
        // Four day groups are built, each with the same five named children. toggles[i] holds the
        // object Day(i+1).
        for (int i = 0; i < 4; i++)
        {
            Transform day = Node(d, "Day" + (i + 1)).transform;
            Label(day, "dayText", "");
            Label(day, "coinText", "");
            Label(day, "check", "CLAIMED");
            Node(day, "blue");
            Node(day, "pink");
            daily.toggles[i] = day.gameObject;
        }
        daily.claimButton = Btn(d, "Claim").gameObject;
        daily.closeButton = Btn(d, "Close").gameObject;
        daily.levelText = Label(d, "Level", "");
        daily.coinTextRB = Label(d, "Coins", "");
        daily.timers = Node(d, "Timer");
        daily.hours = Label(daily.timers.transform, "Hours", "");
        daily.mins = Label(daily.timers.transform, "Minutes", "");
        daily.secs = Label(daily.timers.transform, "Seconds", "");

        // Panel makes each screen inactive with a CanvasGroup, so it starts hidden and DUIPanel
        // can fade it.
        PlayScreen play = m.playScreen = Panel<PlayScreen>(ui, "PlayScreen");
        play.scoreText = Label(play.transform, "Score", "0");
        play.circle = Node(play.transform, "Circle", typeof(Image)).GetComponent<Image>();
        play.coinText = Label(play.transform, "Coins", "");
        play.levelText = Label(play.transform, "Level", "");
        play.pauseButton = Btn(play.transform, "Pause");

        TutorialScreen tutorial = m.tutorialScreen = Panel<TutorialScreen>(ui, "Tutorial");
        Label(tutorial.transform, "Hint", "TAP TO TURN");
        tutorial.elements.playButton = Btn(tutorial.transform, "Play");

        GameOverScreen over = m.gameOverScreen = Panel<GameOverScreen>(ui, "GameOver");
        Transform o = over.transform;
        GameOverScreen.Elements e = over.elements;
        e.scoreText = Label(o, "Score", "");
        e.bestText = Label(o, "Best", "");
        e.coinText = Label(o, "Coins", "");
        e.attemptText = Label(o, "Tries", "");
        over.messageText = Label(o, "Message", "");
        over.endlessScoreText = Label(o, "EndlessScore", "");
        over.endlessToggle = Btn(o, "Mode");
        over.modeText = Label(over.endlessToggle.transform, "Text", "");
        Transform row = Node(o, "Buttons").transform;
        e.shareButton = Btn(row, "Share");
        e.gameCenterButton = Btn(row, "Leaderboards");
        e.rateUsButton = Btn(row, "RateUs");
        e.removeAdsButton = Btn(row, "RemoveAds");
        e.playButton = Btn(o, "Play");
        e.muteToggle = Toggle(o, "MuteToggle");
        e.earnPanel = Node(o, "EarnPanel").GetComponent<RectTransform>();
        e.rewardPanel = Node(o, "RewardPanel").GetComponent<RectTransform>();
        e.rewardText = Label(e.rewardPanel, "Reward", "");
        e.earnButton = Btn(o, "Earn");
        e.unlockButton = Btn(o, "Unlock");
        e.achievementsButton = Btn(o, "Achievements");
        over.giftButton = Btn(o, "Gift");
        over.settingsButton = Btn(o, "Settings");
        over.socialButtonsRoot = Node(o, "Social");
        over.facebookButton = Btn(over.socialButtonsRoot.transform, "Facebook");
        over.facebookButton.gameObject.AddComponent<FBLikeButton>();
        over.twitterButton = Btn(over.socialButtonsRoot.transform, "Twitter");
        over.rateUsIAPButton = Btn(o, "RateUsIAP").gameObject;
        over.coinIcon = Node(o, "CoinIcon").GetComponent<RectTransform>();
        over.coinCurve = curve;
        m.shapeSelector = Node(o, "Shapes", typeof(ShapeSelector)).GetComponent<ShapeSelector>();
        // The cell has no parent, so it sits outside the scene root and Look never lists it. Btn
        // still gives it a RectTransform. It stays inactive as a prefab, and its "lock" child is
        // the one ShapeSelector toggles.
        Button cell = Btn(null, "Cell");
        cell.gameObject.SetActive(false);
        Label(cell.transform, "lock", "LOCKED");
        m.shapeSelector.cellPrefab = cell;

        ContinueMenu menu = m.continueMenu = Panel<ContinueMenu>(ui, "Continue");
        menu.timerText = Label(menu.transform, "Timer", "");
        menu.countDownText = Label(menu.transform, "CountDown", "");
        menu.payCoinsButton = Btn(menu.transform, "Pay");
        // The Image added by Btn is the button's image, and its rect is shifted 60 units to the
        // right.
        menu.payCoinsButton.image.rectTransform.anchoredPosition = new Vector2(60f, 0f);
        menu.payCoinsText = Label(menu.payCoinsButton.transform, "Price", "");
        menu.watchVideoButton = Btn(menu.transform, "Video");
        menu.cancelButton = Btn(menu.transform, "Cancel");

        m.iapScreen = Panel<IAPScreen>(ui, "IAP");
        Label(m.iapScreen.transform, "Title", "GET MORE COINS");
        m.iapScreen.closeButton = Btn(m.iapScreen.transform, "Close");

        m.settings = Panel<SettingsScreen>(ui, "Settings");
        m.settings.muteToggle = Toggle(m.settings.transform, "MuteToggle");
        m.settings.closeButton = Btn(m.settings.transform, "Close");

        DUIDialog dialog = Panel<DUIDialog>(ui, "Dialog");
        dialog.messageText = Label(dialog.transform, "Message", "");
        dialog.closeButton = Btn(dialog.transform, "Ok");

        // The fader starts fully transparent and inactive.
        m.fader = Node(ui, "Fader", typeof(CanvasGroup), typeof(Image)).GetComponent<CanvasGroup>();
        m.fader.alpha = 0f;
        m.fader.gameObject.SetActive(false);
    }

    // Sets a serialized field, private ones too, as Unity's scene loader does.
    public static void Set(object target, string field, object value)
    {
        // GetField searches the runtime type of the target. A private field declared only in a
        // base class is not found this way.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }

    // A child object; under a RectTransform, or given one, it is a UI object.
    static GameObject Node(Transform parent, string name, params Type[] components)
    {
        // A node is a UI object if its parent is a RectTransform or if RectTransform is requested.
        // For example, Label under UI is a rect, while Game under the root is not. RectTransform
        // is never added again as a component, because it already is the transform.
        bool rect = parent is RectTransform || Array.IndexOf(components, typeof(RectTransform)) >= 0;
        GameObject g = new GameObject(name, rect ? typeof(RectTransform) : typeof(Transform));
        // A null parent leaves the object at the top level.
        g.transform.SetParent(parent);
        foreach (Type t in components)
            if (t != typeof(RectTransform))
                g.AddComponent(t);
        return g;
    }

    static Text Label(Transform parent, string name, string text)
    {
        Text t = Node(parent, name, typeof(Text)).GetComponent<Text>();
        t.text = text;
        return t;
    }

    static Button Btn(Transform parent, string name)
    {
        // Buttons always ask for a RectTransform, so they are UI objects even without a UI parent.
        return Node(parent, name, typeof(RectTransform), typeof(Image), typeof(Button)).GetComponent<Button>();
    }

    static T Panel<T>(Transform parent, string name) where T : Component
    {
        // Components are added while the object is still active, and the object is then
        // deactivated, so the panel starts hidden just like after DUIPanel.Hide.
        GameObject g = Node(parent, name, typeof(CanvasGroup), typeof(T));
        g.SetActive(false);
        return g.GetComponent<T>();
    }

    static DUIToggle Toggle(Transform parent, string name)
    {
        // The "MUTED" label is the on graphic and the "SOUND ON" label is the off graphic.
        DUIToggle toggle = Btn(parent, name).gameObject.AddComponent<DUIToggle>();
        toggle.onGraphic = Label(toggle.transform, "Muted", "MUTED").gameObject;
        toggle.offGraphic = Label(toggle.transform, "SoundOn", "SOUND ON").gameObject;
        return toggle;
    }
}
