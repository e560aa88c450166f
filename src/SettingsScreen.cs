using DynamicUI;

public class SettingsScreen : DUIPanel
{
    public DUIToggle muteToggle;

    public override void Init()
    {
        muteToggle.Init();
        muteToggle.SetStateImmediatedly(Game.userData.mute);
        // Closing the settings goes back to the game over screen.
        closeButton.onClick.AddListener(Game.UI.gameOverScreen.ShowWithAnimation);
    }
}
