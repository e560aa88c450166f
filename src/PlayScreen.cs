using DynamicUI;
using UnityEngine.UI;

public class PlayScreen : DUIPanel
{
    public Text scoreText;
    public Image circle;
    public Text coinText;
    public Text levelText;
    public Button pauseButton;

    private bool m_paused;

    public override void Init()
    {
        pauseButton.onClick.AddListener(OnPausePressed);
    }

    /// <summary>
    /// Brings back what the game over screen and the screenshot hid.
    /// </summary>
    public override void Show()
    {
        base.Show();
        pauseButton.gameObject.SetActive(true);
        coinText.gameObject.SetActive(true);
        levelText.gameObject.SetActive(!Game.userData.endlessMode);
        levelText.text = Local.Localize("LEVEL") + " " + Game.userData.currentLevel;
        Game.UI.attemptsText.gameObject.SetActive(true);
    }

    /// <summary>
    /// Pauses the run; pressed again, resumes it.
    /// </summary>
    public void OnPausePressed()
    {
        m_paused = !m_paused;
        if (m_paused)
            Game.Pause();
        else
            Game.Resume();
    }
}
