/*
 * Drives the player through whole jobs as a user would, sending clicks, typing and waits through a
 * fresh Session that has its own temporary data folder. A run goes from the start screen to a
 * test's data-entry form, through its pages to ReportPage. There, Next appends one row to a
 * per-department XML file under KIM DataSet. Assertions read both the screen dump and those files,
 * and the Android runs check that the same steps write no department file.
 */
using System.Xml.Linq;
using Xunit;
using static Session;

/// <summary>One short test a job, driven through the player as a user would.</summary>
public class JobTests
{
    /// <summary>T1_1 row 3, rolling, T1_3 cell 4, T1_4 cell 4, T1_5 side answer 3, T1_6 answer 2: (2+4+3+2)*4 = 44.</summary>
    public static readonly string[] PushPullAnswers = { "click 500 640", "click 200 450", "click 500 660", "click 1100 750", "click 1300 520", "click 1000 470" };

    [Fact]
    public void StartScreenOpensTheMenusAndQuits()
    {
        Session s = new Session();
        Assert.True(Directory.Exists(Path.Combine(s.Root, "KIM DataSet")));
        Assert.True(Directory.Exists(Path.Combine(s.Root, "KIM Output")));
        s.Do("click 800 600");
        string tests = s.Screen();
        Assert.Equal("Menu", s.Scene);
        // The spaces around each style name make this a whole-token match, so btn[1] cannot be
        // satisfied by a longer name such as btn[10].
        Assert.All(new[] { "bg[0]", "btn[0]", "btn[1]", "btn[2]", "btn[3]" }, style => Assert.Contains(" " + style + " ", tests));
        // The top-right click followed by 400 600 switches the menu to its second background,
        // which has no btn[0].
        s.Do("click 1350 80", "click 400 600");
        string other = s.Screen();
        Assert.Equal("Menu", s.Scene);
        Assert.Contains(" bg[1] ", other);
        Assert.DoesNotContain(" btn[0] ", other);
        // From the menu, the top-right click goes back to Mainmenu and Do still reports running;
        // the same click on Mainmenu ends the program, so Do returns false.
        Assert.True(s.Do("click 1350 80"));
        Assert.Equal("Mainmenu", s.Scene);
        Assert.False(s.Do("click 1350 80"));
    }

    [Theory]
    [InlineData(1, "title_1")]
    [InlineData(2, "title_2")]
    [InlineData(3, "title_3")]
    public void TestMenuOpensTheFormWithItsTitle(int test, string title)
    {
        Session s = new Session();
        s.OpenForm(test);
        Assert.Equal("InputName", s.Scene);
        Assert.Contains(" " + title + " ", s.Screen());
    }

    [Fact]
    public void DataEntryMakesTheDepartmentFileOrReusesIt()
    {
        Session s = new Session();
        s.OpenForm(1);
        // After a 0.1 second wait the form still shows its pockman animation; only after the
        // further one-second wait does T1_1 appear.
        s.Do("click 600 360", "type Pack", "click 1350 950", "wait 0.1");
        Assert.Equal("InputName", s.Scene);
        Assert.Contains(" pockman[", s.Screen());
        s.Do("wait 1");
        Assert.Equal("T1_1", s.Scene);
        XElement root = XDocument.Load(s.DataFile("KIM_PP_Pack.xml")).Root;
        Assert.Equal("address", root.Name.LocalName);
        Assert.NotNull(root.Element("copyright"));
        Assert.Empty(root.Element("data").Elements());

        // Entering the same department again raises the reuse prompt; 500 600 returns to the form
        // with the name kept, and 900 600 goes on to T1_1.
        s.Do("click 80 1000", "click 600 360", "type Pack", "click 1350 950", "wait 0.1");
        Assert.Contains("已有此檔案，是否沿用舊的檔案？", s.Screen());
        s.Do("click 500 600");
        Assert.Equal("InputName", s.Scene);
        Assert.Contains("TextField (502, 341, 700, 48) nameBluck \"Pack\"", s.Screen());
        s.Do("click 1350 950", "wait 0.1", "click 900 600");
        Assert.Equal("T1_1", s.Scene);

        // With the Android platform option the form reaches T1_1 without any wait, and no
        // department file is made.
        Session android = new Session("--platform", "Android");
        android.OpenForm(1);
        android.Do("click 600 360", "type Pack", "click 1350 950");
        Assert.Equal("T1_1", android.Scene);
        Assert.False(File.Exists(android.DataFile("KIM_PP_Pack.xml")));
    }

    [Fact]
    public void PushPullRunScoresAndAppendsItsRow()
    {
        Session s = new Session();
        s.PushPull("Pack", PushPullAnswers);
        Assert.Equal("ReportPage", s.Scene);
        string report = s.Screen();
        // The score box at x 945 shows 44, and the band image confence[2] goes with it.
        Assert.Contains("Box (945, 607, 0, 0) Stxt \"44\"", report);
        Assert.Contains(" confence[2] ", report);
        s.Do(Next, "wait 1");
        Assert.Equal("InputName", s.Scene);
        XElement row = Assert.Single(s.Rows("KIM_PP_Pack.xml"));
        Assert.Equal("44", row.Attribute("風險值").Value);
        Assert.Equal("滾動_無輔具", row.Attribute("荷重方式判定").Value);
        Assert.Equal("高和快", row.Attribute("定位與速度判定").Value);
        Assert.Equal("短距離", row.Attribute("暴露時間方式判定").Value);
        // Only the first 20 characters of the job description are kept: "carrying boxes to the
        // store room" becomes "carrying boxes to th".
        Assert.Equal("carrying boxes to th", row.Attribute("簡述工作內容").Value);
        // One PNG is written per save, named from the third form field's value followed by a dash.
        Assert.Single(Directory.GetFiles(Path.Combine(s.Root, "KIM Output"), "Lin-*.png"));
    }

    [Fact]
    public void LiftHoldCarryRunScoresAndAppendsItsRow()
    {
        Session s = new Session();
        s.OpenForm(2);
        s.Enter("Store", "B", "Lin", "Chen", "lifting");
        // T2_1 column 3 row 2 (2), T2_2 right row 3 (4), T2_3 drop-down 7, then answer 1 and the button showing 7
        // pressed twice (7), T2_4 row 2 (1).
        s.Pages("click 1240 560", "click 1100 650", "click 1300 700; click 1300 830; click 1100 400; click 1300 700; click 1300 700", "click 1100 550");
        Assert.Equal("ReportPage", s.Scene);
        string report = s.Screen();
        // The lift/hold/carry score sits in its own box at x 775 rather than at 945.
        Assert.Contains("Box (775, 607, 0, 0) Stxt \"24\"", report);
        Assert.Contains(" confence[5] ", report);
        XElement row = s.Save("KIM_LHC_Store.xml");
        Assert.Equal("24", row.Attribute("風險值").Value);
        Assert.Equal("搬運", row.Attribute("暴露時間方式判定").Value);
        Assert.Equal("女性", row.Attribute("荷重方式判定").Value);
        Assert.Equal("7", row.Attribute("身體姿勢量級").Value);
        Assert.Equal("1", row.Attribute("工作狀況量級").Value);

        // creatXml, which no scene places, appends the same row for the chosen test.
        UnityEngine.GameObject.Find("InputName").SetActive(false);
        // With the form hidden, a creatXml component on a new object handles Next and appends a
        // second row equal to the first, field for field.
        new UnityEngine.GameObject("creatXml").AddComponent<creatXml>();
        s.Do(Next);
        Assert.Equal(row.ToString(), s.Rows("KIM_LHC_Store.xml")[1].ToString());
    }

    [Fact]
    public void ManualHandlingRunScoresAndAppendsItsRow()
    {
        Session s = new Session();
        // Left hand: tick cells 1 (2) and 59 (33), untick 1; right hand: cell 60 (21).
        s.ToGrip("click 530 480; click 1170 840; click 530 480", "click 1170 900");
        s.Do("click 1250 780", "click 900 600");
        Assert.Equal("T3_3_2", s.Scene);
        // Picking Button_40 on T3_3_2 and pressing Next leads on, and 870 890 then opens the side
        // page T3_4_1, which still carries title_3 and is left by Back.
        s.Do("press Button_40", "press Next", "click 870 890");
        Assert.Equal("T3_4_1", s.Scene);
        Assert.Contains(" title_3 ", s.Screen());
        s.Do("press Back");
        s.Pages("click 1100 590", "click 1100 530", "click 1100 530");
        s.Do("click 870 1000");
        Assert.Equal("T3_7_1", s.Scene);
        Assert.Contains(" title_3 ", s.Screen());
        s.Do("press Back");
        s.Pages("click 1300 740");
        Assert.Equal("ReportPage", s.Scene);
        string report = s.Screen();
        // (33 + 3 + 2 + 1 + 1 + 4) * 2.5
        Assert.Contains("Box (1239, 607, 0, 0) Stxt \"110\"", report);
        // StxtR marks the hand whose level counts, here the left's 33, while the right's 21 stays
        // in plain Stxt.
        Assert.Contains("Box (258, 607, 0, 0) StxtR \"33\"", report);
        Assert.Contains("Box (409, 607, 0, 0) Stxt \"21\"", report);
        Assert.Contains(" confence[11] ", report);
        XElement row = s.Save("KIM_MHO_Line.xml");
        Assert.Equal("110", row.Attribute("風險值").Value);
        Assert.Equal("2.5", row.Attribute("暴露時間量級").Value);
        Assert.Equal("33", row.Attribute("施力方式量級").Value);
        Assert.Equal("21", row.Attribute("右手施力方式量級").Value);
        Assert.Equal(("0", "1", "1"), (row.Attribute("A1").Value, row.Attribute("I6").Value, row.Attribute("R7").Value));
        Assert.Equal("3", row.Attribute("抓握條件量級").Value);
        Assert.Equal("4", row.Attribute("身體姿勢量級").Value);
    }

    [Fact]
    public void SaveOnAndroidWritesThePictureToThePersistentFolderAndNoRow()
    {
        // On Android the save writes the picture into the persistent folder, leaves both KIM
        // folders empty and still returns to the form.
        Session s = new Session("--platform", "Android");
        s.PushPull("Pack", PushPullAnswers);
        s.Do(Next, "wait 1");
        Assert.Equal("InputName", s.Scene);
        Assert.Single(Directory.GetFiles(Path.Combine(s.Root, "persistent"), "Lin-*.png"));
        Assert.Empty(Directory.GetFiles(Path.Combine(s.Root, "KIM DataSet")));
        Assert.Empty(Directory.GetFiles(Path.Combine(s.Root, "KIM Output")));
    }

    [Fact]
    public void SaveCallsThatNoScreenUsesAppendTheirRows()
    {
        Session s = new Session();
        s.OpenForm(3);
        s.Enter("Line");
        // SaveMHO, called directly, appends a row with the values it is given, including separate
        // left-hand and overall force entries.
        SaveXML.SaveMHO("Line", "B", "Wu", "Chen", "sorting", "2", "held", "3", "moved", "4", "moved", "4", "1", "2", "1", "1", "0", "30", "2026/12/14", "AM", null);
        XElement row = Assert.Single(s.Rows("KIM_MHO_Line.xml"));
        Assert.Equal(("held", "moved", "30"), (row.Attribute("左手施力方式").Value, row.Attribute("施力方式").Value, row.Attribute("風險值").Value));
        UnityEngine.GameObject.Find("T3_1").SetActive(false);
        // creatXml with T3_1 hidden appends a second row for the same department, whose left-hand
        // entry is empty.
        new UnityEngine.GameObject("creatXml").AddComponent<creatXml>();
        s.Do(Next);
        XElement added = s.Rows("KIM_MHO_Line.xml")[1];
        Assert.Equal(("Line", ""), (added.Attribute("部門").Value, added.Attribute("左手施力方式").Value));

        // SaveXX appends X/Y points in call order to a file named from its first argument and the
        // test number.
        File.WriteAllText(s.DataFile("chart_3.xml"), "<address><data /></address>");
        SaveXML.SaveXX("chart", "1.5", "30", 3, null);
        SaveXML.SaveXX("chart", "2", "44", 3, null);
        List<XElement> points = s.Rows("chart_3.xml");
        Assert.Equal(new[] { "1.5", "2" }, points.Select(p => p.Attribute("X").Value));
        Assert.Equal("44", points[1].Attribute("Y").Value);
    }

    [Theory]
    [InlineData("2560x1080", 1)]
    [InlineData("1440x1080", 0)]
    public void CanvasesMatchTheAxisThatGrewLess(string screen, int match)
    {
        // A 2560x1080 screen gives matchWidthOrHeight 1 and 1440x1080 gives 0; the check is
        // repeated on T3_4_1, so the setting also holds after a scene change.
        Session s = new Session("--screen", screen);
        s.ToGrip("click 530 480", "click 530 480");
        s.Do("click 1250 780", "click 900 600");
        Assert.Contains("uGUI Canvas matchWidthOrHeight " + match, s.Screen());
        s.Do("press Button_1", "press Next", "click 870 890");
        Assert.Equal("T3_4_1", s.Scene);
        Assert.Contains("uGUI Canvas matchWidthOrHeight " + match, s.Screen());
    }
}
