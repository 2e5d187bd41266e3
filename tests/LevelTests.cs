using System;
using System.IO;
using Xunit;

public class LevelTests
{
    [Theory]
    // finish: both cars fly to their end points and the level is won
    [InlineData("Player:Finish", "player at (0, 10, 99.9), AI at (4, 10, 99.8), camera on (0, 10, 99.9), shown: Player AI FinishCam Complete GameManager ")]
    [InlineData("AI:Finish", "player at (0, 10, 99.9), AI at (4, 10, 99.8), camera on (4, 10, 99.8)")]
    // bomb: dropped only for the player, and it blows up on the ground
    [InlineData("AI:DropZone", "End End DropZone")]
    [InlineData("Player:DropZone Ground:Bomb", "shown: Player AI Chain RCCCam GameManager GameController Finish End End Bomb DropZone Ground Explosion(Clone)")]
    // losing: the bomb on the player or a broken chain link
    [InlineData("Player:DropZone Player:Bomb", "CutSceneCam Failed")]
    [InlineData("break", "CutSceneCam Failed")]
    public void Plays(string Plays, string Expected)
    {
        var Output = new StringWriter();
        Console.SetOut(Output);
        Level.Main(Plays.Split(' '));
        Assert.Contains(Expected, Output.ToString());
    }
}
