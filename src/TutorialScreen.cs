/*
 * Once Init has hooked up the play button, pressing it marks the tutorial completed in the user
 * data and starts a run.
 */
using System;
using DynamicUI;
using UnityEngine.UI;

public class TutorialScreen : DUIPanel
{
    [Serializable]
    public class Elements
    {
        public Button playButton;
    }

    public Elements elements = new Elements();

    public override void Init()
    {
        elements.playButton.onClick.AddListener(OnPlayPressed);
    }

    void OnPlayPressed()
    {
        Game.userData.completedTutorial = true;
        Game.StartRun();
    }
}
