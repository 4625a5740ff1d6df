/*
 * Feeds touch commands to the DragDemo scene and checks what EasyGesture reports through its four
 * events. Each handler turns an event into one string in seen, so a test can compare the whole
 * sequence at once. Positions are screen pixels. The last test also checks the demo's own cube and
 * its button.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GestureTests : GameTest
{
    readonly List<string> seen = new List<string>();

    public GestureTests()
    {
        EngineHost.Load("DragDemo");
        EasyGesture.onSwipe += (gesture, speed) => seen.Add(gesture + " " + speed);
        // Drag speed is rounded to at most two decimals, so a non-integer distance compares as
        // plain text.
        EasyGesture.onDrag += (gesture, speed) => seen.Add(gesture + " " + speed.ToString("0.##"));
        EasyGesture.onZoom += (gesture, value, speed) => seen.Add(gesture + " " + value + " " + speed);
        EasyGesture.onTap += count => seen.Add("TAP " + count);
    }

    [Fact]
    public void SwipesGiveDirectionAndLengthUnlessHeldTooLong()
    {
        Play("touch Began 100 100", "wait 0.4", "touch Ended 100 160");
        Play("touch Began 100 100", "wait 0.6", "touch Ended 20 100");
        // A touch that ends as Canceled yields no swipe, so three gestures give only two reports.
        Play("touch Began 100 100", "touch Canceled 60 130");
        Assert.Equal(new[] { "SWIPE_UP 60", "SWIPE_LEFT 50" }, seen.FindAll(s => s.StartsWith("SWIPE")));
    }

    [Fact]
    public void DragsFollowTheLargerAxisAtThePixelsMovedThisFrame()
    {
        // From 100,100 to 103,95, the y change (5) beats the x change (3), so the drag is DOWN at
        // sqrt(9+25) ≈ 5.83. The next frames move 27 right and then 30 up.
        Play("touch Began 100 100", "touch Moved 103 95", "touch Moved 130 95", "touch Moved 130 125");
        Assert.Equal(new[] { "DRAG_DOWN 5.83", "DRAG_RIGHT 27", "DRAG_UP 30" }, seen.FindAll(s => s.StartsWith("DRAG")));
    }

    [Fact]
    public void TwoFingersZoomByTheChangeOfTheirDistance()
    {
        // The fingers start 100 apart. Moving to 120 gives ZOOM_IN with a change of 20, then 110
        // gives ZOOM_OUT 10. Because the whole list is compared, no drag, swipe or tap may fire
        // alongside.
        Play("touch Began 0 0 Began 100 0", "touch Stationary 0 0 Moved 120 0", "touch Stationary 0 0 Moved 110 0");
        Assert.Equal(new[] { "ZOOM_IN 20 20", "ZOOM_OUT 10 10" }, seen);
    }

    [Fact]
    public void TapsAreCountedAndReportedAfterTheLastOne()
    {
        // The tap count is reported between 0.3 and 0.4 s after the last tap ends, not at each
        // tap.
        Play("touch Began 5 5", "touch Ended 5 5", "wait 0.1", "touch Began 5 5", "touch Ended 5 5", "wait 0.3");
        Assert.DoesNotContain(seen, s => s.StartsWith("TAP"));
        Play("wait 0.1");
        Assert.Contains("TAP 2", seen);
        // A touch that only begins still counts as one tap, and holding it still through 50 frames
        // reports it once.
        Play("wait 1", "touch Began 5 5", "wait 0.5");
        Assert.Equal("TAP 1", seen[seen.Count - 1]);
        seen.Clear();
        Play("wait 1", "touch Began 5 5");
        for (int i = 0; i < 50; i++)
        {
            Play("touch Stationary 5 5");
        }
        Assert.Equal(new[] { "TAP 1" }, seen);
    }

    [Fact]
    public void TheDragDemoMovesTheCubeAndItsButtonLoadsBuildIndexOne()
    {
        Play("touch Began 100 100", "touch Moved 100 130");
        Assert.Equal(0.6f, Find("Cube").transform.position.y, 4);
        Assert.Contains("Label: Drag your finger on screen to move cube.", output.ToString());
        Play("click Example");
        Assert.NotNull(Find("FinishLine"));
    }
}
