/*
 * Checks the guard controller and jump button on the stub engine. The constructor resets each
 * static the tests touch and puts a new player at x 35. Guard runs Start and one Update on a new
 * guard, and Button runs only Start on a new button.
 */
using Level2;
using UnityEngine;
using Xunit;

// One class, so its tests run in turn over shared static state.
public class Level2Tests
{
    /// <summary>
    /// Each test instance adds a new player to the static scene, which only grows; Find returns the
    /// newest of a name, so a lookup of the player by name reaches this test's one.
    /// </summary>
    readonly GameObject player = new("player");

    public Level2Tests()
    {
        GuardPlatformController.onDuty = true;
        playerController.onGround = playerController.jump = playerController.isPlayerDead = false;
        Time.timeScale = Time.deltaTime = 1;
        Input.touches = new Touch[0];
        Screen.width = 800;
        player.transform.position = new Vector3(35, 0, 0);
    }

    static GuardPlatformController Guard(float x, float y)
    {
        GameObject guard = new("guard");
        guard.transform.position = new Vector3(x, y, 0);
        GuardPlatformController controller = guard.AddComponent<GuardPlatformController>();
        guard.SendMessage("Start");
        guard.SendMessage("Update");
        return controller;
    }

    static JumpScript Button()
    {
        GameObject button = new("jump button");
        JumpScript jumpScript = button.AddComponent<JumpScript>();
        jumpScript.texture = button.AddComponent<GUITexture>();
        button.SendMessage("Start");
        return jumpScript;
    }

    [Fact]
    public void GuardWalksTowardFarPlayerAndIsLiftedToYheight()
    {
        GuardPlatformController guard = Guard(26, -3);
        Assert.Equal(26.5f, guard.transform.position.x, 3);
        Assert.Equal(-1.904687f, guard.transform.position.y, 3);
        // 8.5 is the player's x of 35 minus the guard's 26.5.
        Assert.Equal(8.5f, guard.getdistance(), 3);
    }

    [Fact]
    public void GuardRunsOnceWithinFiveAndKeepsRunning()
    {
        Time.deltaTime = 0.1f;
        // Starting 5 from the player, the guard is expected to move 1 in the 0.1 step; after the
        // player goes to x 20, the next step should take it 1 back to 30.
        GuardPlatformController guard = Guard(30, 0);
        Assert.Equal(31, guard.transform.position.x, 3);
        player.transform.position = new Vector3(20, 0, 0);
        guard.gameObject.SendMessage("Update");
        Assert.Equal(30, guard.transform.position.x, 3);
    }

    /// <summary>
    /// Rows are guard x, player x, duty flag and expected x after one frame with deltaTime 1; only
    /// the third row expects a move, 0.5 toward the player.
    /// </summary>
    [Theory]
    [InlineData(36.3f, 40, true, 36.3f)]
    [InlineData(25.6f, 20, true, 25.6f)]
    [InlineData(36.3f, 30, true, 35.8f)]
    [InlineData(30, 40, false, 30)]
    public void GuardStopsAtABoundOrOffDuty(float guardX, float playerX, bool onDuty, float expectedX)
    {
        GuardPlatformController.onDuty = onDuty;
        player.transform.position = new Vector3(playerX, 0, 0);
        Assert.Equal(expectedX, Guard(guardX, 0).transform.position.x, 3);
    }

    [Fact]
    public void ButtonSitsFivePixelsInFromTheRightAndBottom()
    {
        // 695 is the screen width of 800 less the 100-wide button and 5 pixels.
        Assert.Equal(new Rect(695, 5, 100, 100), Button().texture.pixelInset);
    }

    [Theory]
    [InlineData(740, true, true)]
    [InlineData(740, false, false)]
    [InlineData(600, true, false)]
    public void TouchOverButtonJumpsOnlyWhileGrounded(float x, bool onGround, bool jump)
    {
        JumpScript button = Button();
        playerController.onGround = onGround;
        // x 740 lies within the 695 to 795 span of the expected rect and 600 does not.
        Input.touches = new[] { new Touch { position = new Vector2(x, 50) } };
        button.gameObject.SendMessage("Update");
        Assert.Equal(jump, playerController.jump);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void MouseDragJumpsOnlyWhileGrounded(bool onGround)
    {
        playerController.onGround = onGround;
        Button().gameObject.SendMessage("OnMouseDrag");
        Assert.Equal(onGround, playerController.jump);
    }

    [Theory]
    [InlineData(1, false, true)]
    [InlineData(0, false, false)]
    [InlineData(1, true, false)]
    public void ButtonHidesWhilePausedOrDead(float timeScale, bool dead, bool shown)
    {
        JumpScript button = Button();
        // Starting in the opposite state makes the assert show that Update set it.
        button.texture.enabled = !shown;
        Time.timeScale = timeScale;
        playerController.isPlayerDead = dead;
        button.gameObject.SendMessage("Update");
        Assert.Equal(shown, button.texture.enabled);
    }
}
