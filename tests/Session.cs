using System.Xml.Linq;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The player on a fresh temporary data folder, driven by its commands as a user would.</summary>
sealed class Session
{
    public const string Next = "click 1350 1000";
    public readonly string Root = Directory.CreateTempSubdirectory("kim-").FullName;
    readonly StringWriter output = new StringWriter();

    public Session(params string[] options)
    {
        Assert.True(Player.Start(new[] { "--data", Path.Combine(Root, "Data") }.Concat(options).ToArray(), output));
    }

    public string Scene => Engine.Scene;

    /// <summary>Runs the commands; false once the program has ended.</summary>
    public bool Do(params string[] lines)
    {
        bool running = true;
        foreach (string line in lines) running = Player.Command(line);
        return running;
    }

    /// <summary>What the screen command prints.</summary>
    public string Screen()
    {
        output.GetStringBuilder().Clear();
        Player.Command("screen");
        return output.ToString();
    }

    public string DataFile(string name) => Path.Combine(Root, "KIM DataSet", name);

    /// <summary>The rows of a data file.</summary>
    public List<XElement> Rows(string name) => XDocument.Load(DataFile(name)).Root.Element("data").Elements("data").ToList();

    /// <summary>Presses the report's save button, waits out the animation, and returns the file's one row.</summary>
    public XElement Save(string name)
    {
        Do(Next, "wait 1");
        return Assert.Single(Rows(name));
    }

    /// <summary>From the start screen to the data-entry form of test 1, 2 or 3.</summary>
    public void OpenForm(int test) => Do("click 800 600", "click " + new[] { 600, 200, 1100 }[test - 1] + " 600");

    /// <summary>Fills the five fields (empty ones untouched) and moves on past the saving animation.</summary>
    public void Enter(params string[] fields)
    {
        int[] y = { 360, 430, 500, 580, 660 };
        for (int i = 0; i < fields.Length; i++)
            if (fields[i] != "") Do("click 600 " + y[i], "type " + fields[i]);
        Do("click 1350 950", "wait 1");
    }

    /// <summary>A push/pull run from data entry to the report; each page gets its clicks and then Next.</summary>
    public void PushPull(string dept, params string[] pages)
    {
        OpenForm(1);
        Enter(dept, "A", "Lin", "Chen", "carrying boxes to the store room");
        Pages(pages);
    }

    /// <summary>Each page's clicks (";" between them), then Next.</summary>
    public void Pages(params string[] pages)
    {
        foreach (string page in pages)
        {
            Do(page.Split(';', StringSplitOptions.RemoveEmptyEntries).Select(c => c.Trim()).ToArray());
            Do(Next);
        }
    }

    /// <summary>A manual-handling run from data entry to the grip page T3_3, with the given ticks on both hand grids.</summary>
    public void ToGrip(string left, string right)
    {
        OpenForm(3);
        Enter("Line", "B", "Wu", "Chen", "sorting");
        Pages("click 1100 605", "", left, "", right);
        Assert.Equal("T3_3", Scene);
    }
}
