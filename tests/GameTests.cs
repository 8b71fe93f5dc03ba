/*
 * Runs the example from start to end on scripted input and checks its printed frames. Play feeds
 * the lines through the console, calls Main and splits the output on blank lines, so element 0 is
 * the first frame and element k the frame after the k-th line. Saved names live in a file in the
 * working folder that later runs read back.
 */
using System;
using System.IO;
using Xunit;

public class GameTests
{
    // What the example shows after each frame.
    static string[] Play(string lines)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(lines));
        Console.SetOut(output);
        Program.Main();
        return output.ToString().Split("\n\n");
    }

    [Fact]
    public void SavedNameIsShownAndComesBack()
    {
        File.Delete("PlayerPrefs.json");
        // Frames 1 to 4 follow the typing, the save, GetUser, whose returned name prints ahead of
        // its frame, and MenuLoad.
        var frames = Play("type Ana\nclick SaveUsername\nclick GetUser\nclick MenuLoad");
        Assert.Contains("InputField: \n", frames[0]);
        Assert.Contains("TextMeshProUGUI: Mi nombre es  Ana", frames[2]);
        Assert.DoesNotContain("InputField", frames[2]);
        Assert.StartsWith("Ana\n", frames[3]);
        Assert.Contains("InputField: Ana", frames[4]);
        // A fresh run still shows the name, read back from the saved file.
        Assert.Contains("InputField: Ana", Play("")[0]);
    }

    [Fact]
    public void PhoneGreetsSavedName()
    {
        var frames = Play("type Eva\nclick SaveUsername\nclick MainScreenLoad");
        Assert.StartsWith("Scene Loading\nScene MainScreen\n", frames[3]);
        Assert.Contains("TextMeshProUGUI: Celular de Eva", frames[3]);
    }

    [Fact]
    public void ScenesChangeThroughLoading()
    {
        var frames = Play("click ChangeScene 1\nclick ChangeScene 2\nclick ChangeScene 3\nclick MenuLoad\nclick ChangeScene 7");
        Assert.StartsWith("Scene Loading\nScene Artemis\n", frames[1]);
        Assert.StartsWith("Scene Loading\nScene MainScreen\n", frames[2]);
        Assert.StartsWith("Scene Loading\nScene MainPhone\nMenuButtons", frames[3]);
        Assert.StartsWith("Scene Loading\nScene MainMenu\n", frames[4]);
        // ChangeScene 7 prints no Scene line, so the scene stays MainMenu.
        Assert.StartsWith("MenuButtons", frames[5]);
    }

    [Fact]
    public void EachAnswerRevealsTheNextQuestionUntilContinue()
    {
        var frames = Play("click ChangeScene 1\nclick PlayerAnswers\nclick PlayerAnswers\nclick PlayerAnswers\nclick PlayerAnswers");
        Assert.Contains("Artemis_Script\nAnswerButton", frames[1]);
        for (int answer = 1; answer <= 4; answer++)
        {
            Assert.Contains("Artemis" + answer, frames[answer + 1]);
            Assert.Contains("Player" + answer + "\nAnswerButton", frames[answer + 1]);
            Assert.Equal(answer == 4, frames[answer + 1].Contains("NextButton"));
        }
    }

    [Fact]
    public void CloseAppEndsTheRun()
    {
        // Only the first frame and the empty text after its blank line remain, so no frame follows
        // the click and MenuLoad is never read.
        Assert.Equal(2, Play("click CloseApp\nclick MenuLoad").Length);
    }
}
