// Plays the engine's part: builds the scene, calls Start, then Update each frame.
using Level2;
using UnityEngine;

// A grounded player, a guard and a jump button are placed and started. Twelve frames then follow,
// with a 0.1 time step until frame 10 and a touch only in frame 3. Each frame prints the guard's
// position and distance, the jump flag and whether the button shows.
Screen.width = 800;
playerController.onGround = true;
new GameObject("player").transform.position = new Vector3(31.2f, -1.904687f, 0);
GameObject guard = new("guard");
guard.transform.position = new Vector3(26, -3, 0);
GuardPlatformController guardController = guard.AddComponent<GuardPlatformController>();
GameObject button = new("jump button");
JumpScript jumpScript = button.AddComponent<JumpScript>();
jumpScript.texture = button.AddComponent<GUITexture>();
guard.SendMessage("Start");
button.SendMessage("Start");
for (int frame = 1; frame <= 12; frame++)
{
    if (frame == 10) Time.timeScale = 0;
    // deltaTime is scaled by hand here, so the timeScale of 0 set at frame 10 makes every later
    // step 0.
    Time.deltaTime = 0.1f * Time.timeScale;
    Input.touches = frame == 3 ? new[] { new Touch { position = new Vector2(740, 50) } } : new Touch[0];
    guard.SendMessage("Update");
    button.SendMessage("Update");
    Vector3 at = guard.transform.position;
    System.Console.WriteLine($"frame {frame}: guard {at.x:F2}, {at.y:F2} distance {guardController.getdistance():F2} jump {playerController.jump} button {jumpScript.texture.enabled}");
}
