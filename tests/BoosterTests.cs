/*
 * Builds scenes with Program.Scene, calls the watch methods directly and moves time with
 * Program.Wait, checking flags and labels. The first test checks that all video buttons start
 * shown and that a label shows the remaining time. It also checks that a second tap video stacks
 * (20 + 20 − 1 = 39) and that each boost ends with its idle label back. The second test checks how
 * restored revenue times take over the countdown.
 */
using Xunit;

// One class: the scenes share the engine's static state.
public class BoosterTests
{
    [Fact]
    public void WatchedVideosGrantBoostsThatStackAndExpire()
    {
        BoosterManager boosters = Program.Scene();
        Assert.True(boosters.videoActiveButtonForTap.activeSelf && boosters.videoActiveButtonForBalls.activeSelf && boosters.videoActiveButtonForRevenue.activeSelf);
        Assert.False(boosters.videoInActiveButtonForTap.activeSelf || boosters.videoInActiveButtonForBalls.activeSelf || boosters.videoInActiveButtonForRevenue.activeSelf);
        boosters.WatchVideoForTap();
        Assert.Equal("20s", boosters.textForTapX10.text);
        boosters.WatchVideoForBalls();
        boosters.WatchVideoForRevenue();
        Assert.True(boosters.TapX10 && boosters.BallX2 && boosters.RevenueX2);
        Assert.Equal("60s 3600s", boosters.textForBallsX2.text + " " + boosters.textForRevenueX2.text);
        boosters.WatchVideoForTap();
        Program.Wait(1);
        Assert.Equal("39s", boosters.textForTapX10.text);
        // After 40 seconds in all, tap has run out while the 60-second balls boost still has 20
        // seconds left.
        Program.Wait(39);
        Assert.False(boosters.TapX10);
        Assert.Equal("Time: 20s", boosters.textForTapX10.text);
        Assert.True(boosters.BallX2);
        Program.Wait(20);
        Assert.False(boosters.BallX2);
        Assert.Equal("Time: 60s", boosters.textForBallsX2.text);
    }

    [Fact]
    public void RestoredRevenueTimeReplacesCountdown()
    {
        BoosterManager boosters = Program.Scene();
        boosters.WatchVideoForRevenue();
        boosters.setTimeForRevenue(100);
        Program.Wait(1);
        Assert.Equal(99, boosters.getTimeForRevenue());
        boosters.setTimeForRevenue(-3);
        // From −3, one more second is expected to end the boost, and the saved time then reads 0,
        // not a negative value.
        Program.Wait(1);
        Assert.False(boosters.RevenueX2);
        Assert.Equal(0, boosters.getTimeForRevenue());
        Assert.Equal("Time: 3600s", boosters.textForRevenueX2.text);
    }
}
