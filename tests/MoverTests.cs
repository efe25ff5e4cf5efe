/*
 * Drives both movers through the Scene harness frame by frame and checks position, yaw and
 * animator flags against hand-worked numbers. Each frame is 1/60 s, so a speed of s moves s/60 per
 * frame at full input.
 */
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time over the stand-in's static scene and input.
public class MoverTests
{
    static void AssertAt(Scene scene, float x, float y, float z)
    {
        // Checks all three coordinates together, each within 1e-4, so float rounding in the
        // movement math does not fail a test.
        Vector3 p = scene.player.transform.position;
        Assert.Equal(new[] { x, y, z }, new[] { p.x, p.y, p.z }, (a, b) => System.Math.Abs(a - b) < 1e-4);
    }

    [Fact]
    public void WalkStrafesAlongItsOwnAxesTakesTheCameraYawAndFallsFlat()
    {
        Scene scene = new Scene("walk", "speed=5", "gravity=20");
        scene.player.transform.position = new Vector3(0, 1, 0);
        scene.Frame("axis_L_Y=1 camera=90");
        // Speed 5 gives 5/60 = 1/12 per frame, and y drops by 1/3, which is 20/60.
        AssertAt(scene, 0, 2f / 3, 1f / 12);
        Assert.Equal(90, scene.player.transform.eulerAngles.y);
        scene.Frame("axis_L_X=1");
        // Axes stay held between frames, so axis_L_Y=1 is still set here while y falls another
        // 1/3.
        AssertAt(scene, 1f / 12, 1f / 3, 0);
    }

    [Fact]
    public void Walk2KeyboardTurnsTowardTheInputFromTheCameraAndWalksAtSix()
    {
        Scene scene = new Scene("walk2");
        // axis_L_X is set too, to show that keyboard mode follows Horizontal and Vertical instead.
        scene.Frame("Horizontal=1 Vertical=-1 axis_L_X=1 camera=90");
        Assert.Equal(225, scene.player.transform.eulerAngles.y, 3);
        // A speed of 6 is 0.1 per frame, split evenly over x and z on this diagonal heading.
        AssertAt(scene, -0.1f / System.MathF.Sqrt(2), 0, -0.1f / System.MathF.Sqrt(2));
        Assert.True(scene.animator.GetBool("walk"));
    }

    [Fact]
    public void Walk2JoystickReadsTheStickAndWalksAtFour()
    {
        Scene scene = new Scene("walk2", "joystick");
        scene.Frame("axis_L_X=-0.5 Horizontal=1");
        // 4/60 times the stick's 0.5 is 1/30, and Horizontal=1 is ignored in joystick mode.
        AssertAt(scene, -1f / 30, 0, 0);
    }

    [Fact]
    public void Walk2SpeedFactorIsTheLargerAbsoluteAxis()
    {
        Scene scene = new Scene("walk2");
        scene.Frame("Horizontal=-0.8 Vertical=0.6");
        Vector3 p = scene.player.transform.position;
        // 6/60 times max(|-0.8|, 0.6) is 0.08.
        Assert.Equal(0.08f, System.MathF.Sqrt(p.x * p.x + p.z * p.z), 4);
    }

    [Fact]
    public void Walk2WithNoInputKeepsItsHeadingAndStopsWalking()
    {
        Scene scene = new Scene("walk2");
        scene.Frame("Horizontal=1");
        scene.Frame("Horizontal=0");
        // Only the first frame moves, by 0.1 along x.
        AssertAt(scene, 0.1f, 0, 0);
        Assert.Equal(90, scene.player.transform.eulerAngles.y);
        Assert.False(scene.animator.GetBool("walk"));
    }

    [Fact]
    public void Walk2HoldsStillWhileSexBoolIsSet()
    {
        Scene scene = new Scene("walk2", "SexBool=true");
        scene.player.transform.position = new Vector3(0, 1, 0);
        scene.Frame("Vertical=1 Jump");
        AssertAt(scene, 0, 1, 0);
    }

    [Fact]
    public void Walk2LateUpdateClearsGolpe()
    {
        Scene scene = new Scene("walk2");
        scene.animator.SetBool("golpe", true);
        scene.Frame("");
        Assert.False(scene.animator.GetBool("golpe"));
    }

    [Fact]
    public void Walk2JumpRisesOverSeveralFramesAndLands()
    {
        Scene scene = new Scene("walk2", "jumpDist=8");
        scene.Frame("");
        scene.Frame("Jump");
        float top = 0;
        for (int i = 0; i < 20; i++)
        {
            scene.Frame("");
            top = System.Math.Max(top, scene.player.transform.position.y);
        }
        Assert.InRange(top, 1.4f, 1.7f);
        Assert.True(scene.animator.GetBool("jump"));
        for (int i = 0; i < 40; i++)
        {
            scene.Frame("");
        }
        AssertAt(scene, 0, 0, 0);
        Assert.False(scene.animator.GetBool("jump"));
    }
}
