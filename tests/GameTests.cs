/*
 * Drives the program through Main with scripted standard input and checks the captured output.
 * Engine state is static, so the constructor clears the quit flag, and Main's reload rebuilds the
 * scene.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    readonly StringWriter output = new();
    public GameTests() { Engine.quit = false; Console.SetOut(output); }
    string Run(string input) { Console.SetIn(new StringReader(input)); Program.Main(); return output.ToString(); }

    [Fact]
    public void OpensFrozen() => Assert.EndsWith("READY\nscore 0 bird 0.00 tilt 0 GET READY\n", Run("\n\n"));

    /// <summary>
    /// The third line's space counts as held from the previous frame, so only the first two lines
    /// flap and play a sound.
    /// </summary>
    [Fact]
    public void ClickAndSpaceFlap() => Assert.Matches("^(sound wing\n.* 20\n){2}score 0 bird 0.11 ", Run("click\nspace\nspace\n"));

    [Fact]
    public void PipesScrollAndGo()
    {
        Run("click\n");
        Program.bird.SetActive(false);
        for (var i = 0; i < 203; i++) Program.Step("");
        Assert.Matches(@"20 pipe -3[12]\.\d+ -?[01]\.\d+ pipe -2[78]\.", Program.Step(""));
    }

    [Fact]
    public void ScoresOnceAndRestarts()
    {
        Run("click\n");
        // Clicks whenever the bird is more than 0.1 below the last scene object.
        for (var i = 0; i < 24; i++) Program.Step(Program.bird.transform.position.y < Engine.objects[^1].transform.position.y - 0.1f ? "click" : "");
        Assert.Contains("point", output.ToString());
        Assert.StartsWith("score 1 ", Program.Step(""));
        Program.Step("restart");
        Assert.Equal("score 0 bird 0.00 tilt 0 GET READY", Program.Step(""));
    }

    /// <summary>
    /// The backreference needs every line after the death to repeat exactly, so the final click
    /// changes nothing.
    /// </summary>
    [Fact]
    public void GroundEndsGame() => Assert.Matches(@"die\n(.*GAME OVER\n)\1+$", Run("click" + new string('\n', 15) + "click\n\n"));

    [Fact]
    public void QuitEnds()
    {
        Console.SetError(output);
        Assert.Equal("0\nQuit\nscore 0 bird 0.00 tilt 0 GET READY\n", Run("quit\nclick\n"));
    }

    [Fact]
    public void UnknownSoundIsSilent()
    {
        Run("\n");
        SoundManager.AddSound("wing");
        Assert.EndsWith("READY\n", output.ToString());
    }
}
