using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, as Unity's is, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// Loaded once and shared by every test; the tests only read it.
    /// </summary>
    static readonly XmlDocument text = new XmlDocument();

    static GameTests() { text.Load(Path.Combine(AppContext.BaseDirectory, "mainText.xml")); }

    /// <summary>
    /// InnerText joins the text of every descendant, so a section path such as "menus/headers"
    /// gives all its lines run together. Only the first match is used.
    /// </summary>
    static string Line(string path) { return text.SelectSingleNode("//allText/" + path).InnerText; }

    /// <summary>
    /// Unlike Line, this keeps each child's text as its own entry, so a randomly chosen word can be
    /// checked against the list.
    /// </summary>
    static string[] Words(string path)
    {
        return text.SelectSingleNode("//allText/" + path).ChildNodes.Cast<XmlNode>().Select(n => n.InnerText).ToArray();
    }

    /// <summary>
    /// A name that is neither in Program's object list nor a numbered slot throws
    /// KeyNotFoundException.
    /// </summary>
    static bool Active(string name) { return Program.objects[name].activeSelf; }

    /// <summary>Builds the example's scene, sends Awake and Start, and plays the lines.</summary>
    static actionManager Start(params string[] lines)
    {
        // Any field a test sets must go between Build and Load, because Awake and Start read it;
        // the tests at 537 and 550 do this by hand.
        Program.Build();
        Player.Load();
        Play(lines);
        return Program.Get<actionManager>();
    }

    /// <summary>
    /// A "wait S" line runs frames until S seconds have passed. Any other line runs one 50 ms frame
    /// after its key or click.
    /// </summary>
    static void Play(params string[] lines) { foreach (var line in lines) Program.Do(line); }

    /// <summary>
    /// The first click shows flippy0 and the next six reach flippy7, the question line.
    /// </summary>
    static readonly string[] ToQuestion = Enumerable.Repeat("clickNEXT", 7).ToArray();

    [Fact]
    public void WelcomeStepsItsLinesThenAsks()
    {
        Start("clickNEXT");
        Assert.Equal(Line("dialog/welcome1/flippy0"), Program.dialog.text);
        Play(ToQuestion.Skip(1).ToArray());
        Assert.Equal(Line("dialog/welcome1/flippy7"), Program.dialog.text);
        Assert.False(Active("bYES"));
        // 0.75 s is 15 frames of 50 ms; the yes and no buttons are off before this wait and on
        // after it.
        Play("wait 0.75");
        Assert.True(Active("bYES") && Active("bNO"));
    }

    [Fact]
    public void YesShowsTheTargetsAndNoTheQuitLine()
    {
        Start(ToQuestion);
        Play("wait 1", "clickY");
        Assert.True(Active("AH1") && Active("AH2") && Active("AH3"));

        // Rebuilding discards the first game, so the No branch starts from the same point.
        Start(ToQuestion);
        Play("wait 1", "clickN");
        Assert.Equal(Line("dialog/welcome2/flippy7"), Program.dialog.text);
        Assert.True(Active("bEXIT"));
        Assert.False(Active("AH1"));
    }

    [Theory]
    [InlineData("AHclick1", "flippy2", "faceAHB")]
    [InlineData("AHclick2", "flippy3", "faceAHT")]
    [InlineData("AHclick3", "flippy1", "faceAHN")]
    public void ATargetShowsItsLineAndFaceAndStartsPlay(string click, string line, string face)
    {
        var game = Start(ToQuestion);
        Play("wait 1", "clickY", click);
        Assert.Equal(Line("dialog/welcome2/" + line), Program.dialog.text);
        Assert.True(Active(face) && Active("B1") && Active("B2") && Active("B3"));
        Assert.False(Active("AH1"));
        Assert.Equal("playH", game.gameState);
    }

    [Fact]
    public void AWonRoundGoesThroughTheResultsAndStartsAgain()
    {
        var game = Start(ToQuestion);
        // Three clickONE lines, the number Program.Build gives winNum, end in a stab.
        Play("wait 1", "clickY", "AHclick1", "clickONE", "clickONE", "clickONE");
        Assert.Equal("stab", game.TimAction);
        Assert.Equal(Line("dialog/mission1/flippy2"), Program.dialog.text);
        Assert.True(Active("STAB") && Active("greenPowerup12"));

        Play("clickNEXT");
        Assert.Equal(Line("resultsText/results5"), Program.dialog.text);
        Play("clickNEXT");
        Assert.Equal(Line("resultsText/numbers7"), Program.dialog.text);
        Assert.True(Active("NetDeadUI"));
        // 2.25 s is 45 frames.
        Play("wait 2.25");
        Assert.Equal(Line("resultsText/numbers4"), Program.dialog.text);

        Play("clickNEXT");
        Assert.Equal(Line("menus/headers/head1"), Program.dialog.text);
        Play("wait 1", "clickY");
        Assert.Equal(Line("dialog/welcome1/flippy7"), Program.dialog.text);
        Assert.Equal("welcome", game.gameState);
        Assert.False(Active("greenPowerup10"));
        Play("wait 1");
        Assert.True(Active("bYES"));

        game = Start(ToQuestion);
        // Five clickBG lines, the number Build gives killNum, end in death.
        Play("wait 1", "clickY", "AHclick2", "clickBG", "clickBG", "clickBG", "clickBG", "clickBG");
        Assert.Equal("dead", game.TimAction);
        Assert.True(Active("DEAD") && Active("redPowerup4"));
        Assert.Equal(Line("dialog/mission1/flippy7"), Program.dialog.text);
    }

    [Fact]
    public void EscapeQuitsAndWOpensTheWarningPage()
    {
        // W and Escape show their effects only as printed lines, so the console is captured. The
        // finally block restores it even when an assert fails.
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            // W is a KeyCode name, so Do presses it instead of clicking; the key is down only in
            // the frame Do runs next.
            Start("W");
            Assert.Contains("OpenURL http://studio.example/warning.html", output.ToString());
            Assert.False(Player.quit);
            Play("Escape");
        }
        finally { Console.SetOut(console); }
        Assert.True(Player.quit);
        Assert.Contains("ESC Quit", output.ToString());
    }

    [Fact]
    public void EndTurnCountsAndGenerateDataWritesTheHeaderThenTheRows()
    {
        Start("endTurn", "endTurn");
        Assert.Equal(2, Program.Get<buttonManager>().thisCount);
        Assert.Equal("buttonImage", Program.Get<buttonManager>().thisName);

        var file = Path.Combine(Application.dataPath, "data.csv");
        // Deleting the file first means the header row comes from this run. Two calls then give
        // one header and two rows, with empty lines filtered out.
        File.Delete(file);
        Play("generateData", "generateData");
        var rows = File.ReadAllLines(file).Where(l => l != "").ToArray();
        Assert.Equal(3, rows.Length);
        Assert.Equal("ID,Name,Clicks,Time", rows[0]);
        Assert.StartsWith("0,GameManager,1,", rows[1]);
        Assert.StartsWith("1,GameManager,2,", rows[2]);
    }

    [Fact]
    public void TestScriptClickShowsTheSectionsInTurn()
    {
        Start("Click");
        Assert.Equal(Line("menus/headers"), Program.testText.text);
        // The first and fourth clicks both show the headers, and the fifth shows the verbs.
        Play("Click", "Click", "Click");
        Assert.Equal(Line("menus/headers"), Program.testText.text);
        Play("Click");
        Assert.Equal(Line("dialog/verbs"), Program.testText.text);

        // A section, or a line, that matches twice shows each match once.
        Program.Build();
        // Set after Build, which wired the real asset, and before Load. Both headers elements
        // match the path, so their texts are joined.
        Program.Get<TestScript>().mainText = Program.Get<actionManager>().mainText =
            new TextAsset("<allText><menus><headers><head1>one</head1></headers><headers><head1>two</head1></headers></menus></allText>");
        Player.Load();
        Play("Click");
        Assert.Equal("onetwo", Program.testText.text);
        // Called directly, not through Player.Run, so an exception fails the test instead of being
        // printed.
        Program.Get<actionManager>().StartGame();
        Assert.Equal("onetwo", Program.dialog.text);
    }

    [Fact]
    public void FuelScriptShowsTheEndTextOnlyWhenTheFuelIsOut()
    {
        Program.Build();
        // Overrides the 3 that Build sets; the end text appears at load only with this zero fuel
        // or with three playthroughs.
        Program.Get<FuelScript>().fuelTotal = 0;
        Player.Load();
        Assert.Equal(Line("TheEnd/endText1"), Program.dialog.text);

        Start();
        Assert.Equal("", Program.dialog.text);

        Program.Build();
        Program.Get<FuelScript>().countPlaythroughs = 3;
        Player.Load();
        Assert.Equal(Line("TheEnd/endText1"), Program.dialog.text);
    }

    [Fact]
    public void SentenceRandomizerShowsAWholeSentenceOfTheAssetsWords()
    {
        // 2.5 s is 50 frames; the sentence is checked after them.
        var game = Start("sentenceRandomizer", "wait 2.5");
        var sentence = Regex.Match(Program.dialog.text, "^It's time for (\\S+) to (\\S+) (\\S+) with (\\S+)$");
        Assert.True(sentence.Success, Program.dialog.text);
        Assert.Contains(sentence.Groups[1].Value, Words("dialog/people"));
        Assert.Contains(sentence.Groups[2].Value, Words("dialog/verbs"));
        Assert.Contains(sentence.Groups[3].Value, Words("dialog/adv"));
        Assert.Contains(sentence.Groups[4].Value, Words("dialog/things"));

        // The pick is random, so many draws are checked against the people list.
        for (var k = 0; k < 500; k++)
        {
            game.nText();
            Assert.Contains(game.n, Words("dialog/people"));
        }
    }

    [Fact]
    public void EachDieRollsFromZeroToNMinusOne()
    {
        var dice = Start();
        var sides = new[] { 2, 3, 4, 5, 6, 7, 8, 9, 10, 12, 17, 20, 52, 100 };
        var seen = sides.ToDictionary(n => n, n => new System.Collections.Generic.HashSet<int>());
        // Random.Range leaves out its max, so a die of n sides must give 0 to n - 1. For 100
        // sides, missing either 0 or 99 in 3000 rolls has a chance of about 2 × 0.99^3000, roughly
        // 2e-13.
        for (var k = 0; k < 3000; k++)
        {
            dice.rollAll();
            // Each roll is read through reflection by its field name, for example D6roll for six
            // sides.
            foreach (var n in sides) seen[n].Add((int)typeof(Dice).GetField("D" + n + "roll").GetValue(dice));
        }
        foreach (var n in sides)
        {
            Assert.All(seen[n], roll => Assert.InRange(roll, 0, n - 1));
            Assert.Contains(0, seen[n]);
            Assert.Contains(n - 1, seen[n]);
        }
    }

    [Fact]
    public void TheModulatorShowsHidesAndCountsItsItems()
    {
        Start("modItem2");
        var modulator = Program.Get<ModulatorScript>();
        Assert.True(Active("Mod2"));
        Assert.False(Active("Mod1"));
        Assert.Equal(1, modulator.Mod2Count);

        Play("modItem0", "hideMods");
        Assert.DoesNotContain(Enumerable.Range(0, 5), k => Active("Mod" + k));
        Assert.Equal(1, modulator.Mod0Count);
        Assert.Equal(1, modulator.Mod2Count);

        modulator.modulatorOutput = 1;
        modulator.multiplierValue = 9;
        // With output 1 and multiplier 9 set, valueRoll leaves D6roll at 9.
        modulator.valueRoll();
        Assert.Equal(9, modulator.D6roll);
    }

    [Fact]
    public void ExitAfterTheQuitLineEndsTheLoop()
    {
        Start("clickNEXT", "clickN");
        Assert.Equal(Line("dialog/welcome2/flippy7"), Program.dialog.text);
        var input = new StringReader("clickEXIT\nclickNEXT\n");
        // Play checks Player.quit before each read, so once clickEXIT sets it the clickNEXT line
        // stays unread.
        Program.Play(input);
        Assert.True(Player.quit);
        Assert.Equal("clickNEXT", input.ReadLine());
    }
}
