/*
 * Checks the rules that full jobs depend on: how scores map to report bands, which placeholder
 * text stands in for empty fields, and the warning when Next is pressed with nothing picked. Other
 * tests cover which hand's grip level counts, the push/pull load table, the grip grid's
 * pick-and-clear behavior with its confirm dialogs, and saves into files that lack an address root
 * with a data element.
 */
using System.Xml.Linq;
using Xunit;
using static Session;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests
{
    /// <summary>
    /// TrimEntries turns the screen into exact lines, so a Contains check on the list matches whole
    /// lines and uGUI Button_1 cannot match uGUI Button_108.
    /// </summary>
    static string[] Lines(Session s) => s.Screen().Split('\n', StringSplitOptions.TrimEntries);

    /// <summary>
    /// Each row drives a push/pull run with different time, load and condition answers; scores 2.5,
    /// 10, 25 and 50 land in bands 0 to 3 in order, so 25 and the job test's 44 share band 2.
    /// </summary>
    [Theory]
    [InlineData("click 500 520", "click 500 530", "click 1000 400", "2.5", "confence[0]")]
    [InlineData("click 500 585", "click 500 575", "click 1000 470", "10", "confence[1]")]
    [InlineData("click 500 820", "click 500 530", "click 1000 400", "25", "confence[2]")]
    [InlineData("click 500 820", "click 500 575", "click 1000 470", "50", "confence[3]")]
    public void ReportBandFollowsTheScore(string time, string load, string conditions, string score, string band)
    {
        Session s = new Session();
        s.PushPull("Pack", time, "click 200 450", load, "click 800 540", "click 1000 400", conditions);
        string report = s.Screen();
        Assert.Contains("Box (945, 607, 0, 0) Stxt \"" + score + "\"", report);
        Assert.Contains(" " + band + " ", report);
    }

    [Fact]
    public void EmptyFieldsReachTheReportAndTheRowAsPlaceholders()
    {
        Session s = new Session();
        s.OpenForm(1);
        s.Enter();
        s.Pages(JobTests.PushPullAnswers);
        string report = s.Screen();
        // Department, station and name each get their own placeholder, while the filler name and
        // job description share the shorter one; the department placeholder also names the data
        // file.
        Assert.All(new[] { "未填寫部門", "未填寫站別", "未填寫姓名", "未填寫" }, text => Assert.Contains(" note \"" + text + "\"", report));
        XElement row = s.Save("KIM_PP_未填寫部門.xml");
        Assert.Equal(("未填寫部門", "未填寫站別", "未填寫姓名", "未填寫", "未填寫"), (row.Attribute("部門").Value, row.Attribute("站別").Value,
            row.Attribute("受測者姓名").Value, row.Attribute("填表者姓名").Value, row.Attribute("簡述工作內容").Value));
    }

    [Fact]
    public void NextWithNothingPickedWarnsAndStays()
    {
        Session s = new Session();
        s.OpenForm(3);
        s.Enter("Line");
        s.Do(Next);
        Assert.Equal("T3_1", s.Scene);
        Assert.Contains(" warringImg ", s.Screen());
        // Picking an answer clears the warning; three Nexts then stop on T3_2, whose own warning
        // shows that it also needs a pick.
        s.Do("click 1100 605");
        Assert.DoesNotContain(" warringImg ", s.Screen());
        s.Do(Next, Next, Next);
        Assert.Equal("T3_2", s.Scene);
        Assert.Contains(" warringImg ", s.Screen());
    }

    [Fact]
    public void TheHigherHandCountsAndATieTakesTheRightHand()
    {
        Session s = new Session();
        // Left cell 7 (1), right cell 14 (1); every later page scores 0, time 2.5.
        s.ToGrip("click 600 480", "click 680 535");
        s.Pages("click 1100 400", "click 1100 390", "click 1100 410", "click 1100 400", "click 1100 370");
        string report = s.Screen();
        // With both hands at 1 the tie goes to the right hand, drawn in StxtR, while the left
        // stays in Stxt.
        Assert.Contains("Box (258, 607, 0, 0) Stxt \"1\"", report);
        Assert.Contains("Box (409, 607, 0, 0) StxtR \"1\"", report);
        Assert.Contains("Box (1239, 607, 0, 0) Stxt \"2.5\"", report);

        // Seven Back clicks walk the pages in reverse to T3_1_1.
        s.Do("click 80 1000", "click 80 1000", "click 80 1000", "click 80 1000", "click 80 1000", "click 80 1000", "click 80 1000");
        Assert.Equal("T3_1_1", s.Scene);
        // Right cell 60 (21) beats left cell 7 (1) and alone makes the total: 21 * 2.5.
        s.Pages("", "click 600 480", "", "click 1170 900", "click 1100 400", "click 1100 390", "click 1100 410", "click 1100 400", "click 1100 370");
        Assert.Contains("Box (1239, 607, 0, 0) Stxt \"52.5\"", s.Screen());
    }

    [Fact]
    public void LoadTableFollowsTheModeAndDropDownsGiveTheirScores()
    {
        Session s = new Session();
        s.OpenForm(1);
        s.Enter("Pack");
        // Choosing the mode at 800 450 on the second page shows load table nTable_2 instead of
        // nTable_1.
        s.Pages("click 500 640", "click 800 450");
        string table = s.Screen();
        Assert.Contains(" nTable_2 ", table);
        Assert.DoesNotContain(" nTable_1 ", table);
        // Sliding cell 31 (4), T1_4 cell 4 (4), T1_5 drop-down 7, then answer 1 and the button showing 7 pressed twice,
        // T1_6 drop-down 5, then the button showing 5 pressed twice: the shown value is the one scored.
        s.Pages("click 1000 660", "click 1100 750", "click 1300 600; click 1300 740; click 1000 400; click 1300 600; click 1300 600",
            "click 1300 600; click 1300 650; click 1300 600; click 1300 600");
        // With the first answer's time level 4, the total is (4 + 4 + 7 + 5) * 4 = 80.
        XElement row = s.Save("KIM_PP_Pack.xml");
        Assert.Equal(("滑動", "4", "7", "5", "80"), (row.Attribute("荷重方式判定").Value, row.Attribute("荷重量級").Value,
            row.Attribute("身體姿勢量級").Value, row.Attribute("工作狀況量級").Value, row.Attribute("風險值").Value));
    }

    [Fact]
    public void GripGridPicksClearsAndPrompts()
    {
        Session s = new Session();
        s.ToGrip("click 530 480", "click 530 480");
        s.Do("click 1250 780", "click 900 600", "press Next");
        Assert.Equal("T3_3_2", s.Scene);
        Assert.Contains(" warringImg ", s.Screen());

        // Pressing a grid button replaces it on screen with another, Button_40 with Button_108;
        // pressing Button_1 then restores Button_40 and shows Button_69, so only one pick is shown
        // at a time.
        s.Do("press Button_40");
        Assert.Contains("uGUI Button_108", Lines(s));
        Assert.DoesNotContain("uGUI Button_40", Lines(s));
        s.Do("press Button_1");
        Assert.Subset(Lines(s).ToHashSet(), new HashSet<string> { "uGUI Button_69", "uGUI Button_40" });
        Assert.DoesNotContain("uGUI Button_108", Lines(s));
        // Pressing the shown Button_69 undoes that pick and restores Button_1, so Next again stays
        // on T3_3_2.
        s.Do("press Button_69", "press Next");
        Assert.Contains("uGUI Button_1", Lines(s));
        Assert.DoesNotContain("uGUI Button_69", Lines(s));
        Assert.Equal("T3_3_2", s.Scene);

        // Home and Back each ask a confirm question; 500 600 declines, while 900 600 confirms and
        // reaches T3_3 for Back and Mainmenu for Home.
        s.Do("press Home");
        Assert.Contains("是否跳回首頁？", s.Screen());
        s.Do("click 500 600", "press Back");
        Assert.DoesNotContain("是否跳回首頁？", s.Screen());
        Assert.Contains("是否返回一般評估？", s.Screen());
        s.Do("click 500 600");
        Assert.Equal("T3_3_2", s.Scene);
        s.Do("press Back", "click 900 600");
        Assert.Equal("T3_3", s.Scene);
        s.Do("click 1250 780", "click 900 600", "press Home", "click 900 600");
        Assert.Equal("Mainmenu", s.Scene);
    }

    [Fact]
    public void SavesWriteNothingWithoutAddressData()
    {
        Session s = new Session();
        s.PushPull("Pack", JobTests.PushPullAnswers);
        // A data file whose root is not address is left untouched by the save, which still returns
        // to the form.
        File.WriteAllText(s.DataFile("KIM_PP_Pack.xml"), "<other />");
        s.Do(Next, "wait 1");
        Assert.Equal("InputName", s.Scene);
        Assert.Equal("<other />", File.ReadAllText(s.DataFile("KIM_PP_Pack.xml")));

        // An address root with no data element likewise stops SaveXX from writing.
        File.WriteAllText(s.DataFile("chart_1.xml"), "<address />");
        SaveXML.SaveXX("chart", "1", "2", 1, null);
        Assert.Equal("<address />", File.ReadAllText(s.DataFile("chart_1.xml")));
    }
}
