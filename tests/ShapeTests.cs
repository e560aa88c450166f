/*
 * These tests check buying a shape from the game over screen. A random locked shape is unlocked
 * for its cost and becomes the controlled player. The unlock is expected to survive a restart.
 * With too few coins the shop opens instead, and once every shape is unlocked the Unlock button is
 * gone.
 */
using Xunit;

public class ShapeTests
{
    [Fact]
    public void UnlockingTakesThePriceAndChoosesTheShape()
    {
        Play.Start(d => { d.completedTutorial = true; d.coins = 250; });
        Assert.False(Game.IsShapeLocked(0));
        Assert.True(Game.IsShapeLocked(1));
        // Shape 0 starts unlocked, and its spawned player is the one the controller drives.
        Assert.Same(Game.shapes[0].spawnedPlayer, Game.controller.player);
        Play.RunUntilCrash();
        // Clicking a locked shape does not change the player.
        Play.Run("click UI/GameOver/Shapes/Shape1");
        Assert.Same(Game.shapes[0].spawnedPlayer, Game.controller.player);

        Play.Run("click UI/GameOver/Unlock");
        // The unlocked shape is picked at random, so the test finds it by its unlocked flag and an
        // index above 0.
        Shape shape = Game.shapes.Find(s => s.index > 0 && s.unlocked);
        Assert.Equal(250 - shape.spawnedPlayer.cost, Game.coins);
        Assert.False(Game.IsShapeLocked(shape));
        Assert.Same(shape.spawnedPlayer, Game.controller.player);
        Assert.False(Game.shapes[0].spawnedPlayer.gameObject.activeSelf);
        Assert.DoesNotContain("Shape" + shape.index + "/lock", Play.Run("look"));

        Play.Run("click UI/GameOver/Shapes/Shape0");
        Assert.Same(Game.shapes[0].spawnedPlayer, Game.controller.player);
        // Restart reloads the save, so the unlock must have been stored.
        Play.Restart();
        Assert.False(Game.IsShapeLocked(shape.index));
    }

    [Fact]
    public void TooFewCoinsOpenTheShopAndAllUnlockedHidesTheButton()
    {
        // In shapesLockData true marks an unlocked shape: index 2 is false here, and
        // IsShapeLocked(2) is asserted true.
        Play.Start(d => { d.completedTutorial = true; d.coins = 150; d.shapesLockData = new bool[] { true, true, false }; });
        Play.RunUntilCrash();
        Play.Run("click UI/GameOver/Unlock");
        Assert.Equal(150, Game.coins);
        Assert.True(Game.IsShapeLocked(2));
        Assert.True(Game.UI.iapScreen.isVisible);
        // A direct call with 150 coins also unlocks nothing and returns null.
        Assert.Null(Game.UnlockRandomShape());
        Play.Run("click UI/IAP/Close", "wait 1");
        Assert.False(Game.UI.iapScreen.gameObject.activeSelf);

        // With all three entries true, no shape is locked, so the look output must not mention
        // Unlock.
        Play.Start(d => { d.completedTutorial = true; d.coins = 150; d.shapesLockData = new bool[] { true, true, true }; });
        Play.RunUntilCrash();
        Assert.DoesNotContain("Unlock", Play.Run("look"));
    }
}
