/*
 * Holds the run flags and the player, and picks the current level from the save, wrapping around
 * past the last one. Each run start revives the player and counts an attempt, once Init has hooked
 * the event.
 */
using UnityEngine;
using UnityEngine.UI;

public class Controller : MonoBehaviour
{
    public Text title;
    public LevelManager levelManager;

    public bool isShowingIntro;
    public bool isShowingTutorial;
    public bool active;
    public Player player;

    /// <summary>
    /// The save's level; past the last one the levels repeat.
    /// </summary>
    public Level currentLevel
    {
        get
        {
            int number = Game.userData.currentLevel;
            // With three levels, level 5 maps to (5-1) % 3 = 1, the second level, whose index is
            // then set to 5.
            Level level = levelManager.levels[(number - 1) % levelManager.levels.Count];
            level.index = number;
            return level;
        }
    }

    public void Init()
    {
        Game.onRunStart.AddListener(OnRunStart);
    }

    void OnRunStart()
    {
        Ressurect();
        Game.IncrementAttempts();
    }

    public void Ressurect()
    {
        player.dead = false;
        active = true;
    }
}
