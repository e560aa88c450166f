using UnityEngine;

public class Unicycle : Player
{
    /// <summary>
    /// Ends the run once: a crash outside a run, or after the player died, changes nothing.
    /// </summary>
    public void Crash()
    {
        if (dead || !Game.controller.active)
            return;
        dead = true;
        Game.controller.active = false;
        Game.KillPlayer();
    }
}
