/*
 * Runs the built game as a child process, a fresh one per test since xUnit builds a new instance
 * for each, and drives it one frame per input line. Tests send screen-pixel mouse positions or
 * menu commands and check the printed state; with the stub camera, "640 300" maps to world (4, 0,
 * 0).
 */
using System;
using System.Diagnostics;
using Xunit;

public class GameTests
{
    readonly Process game = Process.Start(new ProcessStartInfo(AppContext.BaseDirectory + "Game") { RedirectStandardInput = true, RedirectStandardOutput = true });

    string Frame(string input)
    {
        game.StandardInput.WriteLine(input);
        string printed = "", line;
        // Gathers lines up to the "cursor" status line; at end of output ReadLine gives null,
        // which stops the loop, so "exit" yields an empty string.
        do printed += line = game.StandardOutput.ReadLine(); while (line?.StartsWith("cursor") == false);
        return printed;
    }

    [Fact]
    public void CursorFollowsTheMouse()
    {
        Assert.StartsWith("cursor (4, 0, 0)", Frame("640 300"));
        Assert.StartsWith("cursor (0, 3, 0)", Frame("400 480"));
    }

    [Fact]
    public void EnemyFacesTheMouse() => Assert.Contains("enemy -90 ", Frame("520 300"));

    [Fact]
    public void EnemyChasesAndJumpsOnlyTowardsTheGap()
    {
        Frame("640 300");
        Assert.Contains("(-4, 6, 0)", Frame("100 300"));
        Assert.Contains("(-4, 6, 0)", Frame(""));
    }

    [Fact]
    public void SpawnerSpawnsAfterIntervalAndClosesInWithinRange()
    {
        Frame("-9999 -9999");
        Assert.Matches(@"\(0, 0, 0\) shadows \([^(]+\)$", Frame(""));
        Frame("400 660");
        Assert.Contains("spawner (0, 0.5, 0)", Frame(""));
    }

    [Fact]
    public void ShadowUnderTheMouseIsDestroyed()
    {
        Frame("-9999 -9999");
        var shadow = Frame("").Split('(', ',');
        // Converts the last shadow's printed x and y back to screen pixels so that the mouse lands
        // on it.
        Assert.Matches("^Guy is gone.*shadows $", Frame($"{400 + 60 * float.Parse(shadow[^3])} {300 + 60 * float.Parse(shadow[^2])}"));
    }

    [Fact]
    public void MenuLoadsScenesAndExits()
    {
        Assert.StartsWith("LoadScene shadowlingsmapthing", Frame("start"));
        Assert.StartsWith("LoadScene StartScene", Frame("back"));
        Assert.Equal("", Frame("exit"));
    }
}
