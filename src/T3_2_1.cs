/*
 * Draws one scored grid screen with Unity's immediate-mode GUI, laid out for 1440 by 1080 and
 * scaled to the real screen. Sixty buttons each carry a fixed score: a press stores the cell's
 * 1-based number in cheseNum and its score in preRiskScore, then calls OnCheck. OnCheck flips that
 * cell in isChese, adds the score to riskScore or takes it away, and swaps the styles of the cell
 * and its mark. Start clears the static selection before the first OnGUI pass. The bottom buttons
 * go back to scene T3_1_1, or on to T3_3 once a cell is ticked; the top button opens a confirm
 * overlay that leads to Mainmenu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class T3_2_1 : MonoBehaviour
{
    /// <summary>
    /// Starts false in Awake and becomes true once, half a second after the object wakes.
    /// </summary>
    private bool canBeTouch;
    /// <summary>
    /// The design resolution that every Rect in OnGUI is written in; scale maps it onto the real
    /// screen.
    /// </summary>
    private float baseW = 1440, baseH = 1080;
    private int testNum;
    private int type;

    public GUISkin skin;
    public GUIStyle nameInfo;
    public GUIStyle note;
    /// <summary>
    /// One style per mark box, indexed cell number minus one; OnCheck swaps in cBtn_0 when the cell
    /// is ticked and cBtn_1 when it is cleared.
    /// </summary>
    public GUIStyle[] cBtn = new GUIStyle[60];
    /// <summary>
    /// One style per grid button, indexed cell number minus one; OnCheck sets a ticked cell's style
    /// by its block (T1_0, T3_0 or T2_0) and sets "null" when the cell is cleared.
    /// </summary>
    public GUIStyle[] tTable = new GUIStyle[60];

    /// <summary>
    /// Static, so the ticks outlive this component and keep their values after LoadScene; Start
    /// resets all 60 each time this scene starts.
    /// </summary>
    public static bool[] isChese = new bool[60];
    /// <summary>
    /// Holds the 1-based number of the last cell pressed, from 1 to 60, and is not a count of
    /// ticked cells; OnCheck reads it as an index plus one.
    /// </summary>
    public static int cheseNum;
    /// <summary>
    /// Running total of the scores of the ticked cells. Each toggle adds or subtracts exactly the
    /// cell's own score, so the sum stays correct for any order of presses.
    /// </summary>
    public static float riskScore;
    /// <summary>
    /// Score of the cell being toggled. Every button sets it just before it calls OnCheck.
    /// </summary>
    private float preRiskScore;
    /// <summary>
    /// Turns on the bottom warning image. It is set when Next is pressed with nothing ticked and
    /// cleared by the next toggle.
    /// </summary>
    private bool isWarring;
    /// <summary>
    /// When true, OnGUI draws only the return-home confirmation in place of the grid.
    /// </summary>
    private bool isMenu;
    private Vector3 scale;

    void Awake()
    {
        canBeTouch = false;
        // Scale factors per axis, which need not be equal. On a 1920 by 1080 screen this gives
        // (1.333, 1, 1), so x = 224 is drawn at about 298.7.
        scale = new Vector3(Screen.width / baseW, Screen.height / baseH, 1);
        // The first call comes at 0.5 s. CanTouch then cancels every invoke on this behaviour, so
        // the 0.3 s repeat never fires.
        InvokeRepeating("CanTouch", .5f, .3f);
    }

    void CanTouch()
    {
        canBeTouch = true;
        // CancelInvoke with no arguments stops all pending Invoke calls on this MonoBehaviour,
        // which includes the InvokeRepeating started in Awake.
        CancelInvoke();
    }

    // Start is called before the first frame update
    void Start()
    {
        // Decides which of title_1 to title_3 OnGUI draws. Any other value draws no title image.
        testNum = menu.testNum;
        isWarring = false;
        // The statics are cleared here, so coming back to this scene starts with no ticks and a
        // risk score of 0.
        cheseNum = 0;
        riskScore = 0;
        for (int i = 0; i < 60; i++)
        {
            isChese[i] = false;
        }
    }

    void Update()
    {

    }

    /// <summary>
    /// Toggles cell cheseNum using preRiskScore. Both must be set first, and cheseNum must be 1 to
    /// 60 or the index cheseNum - 1 falls outside the arrays. Example: pressing the "12" cell
    /// (number 5) adds 12 to riskScore, taking it from 0 to 12, and pressing it again takes it back
    /// to 0.
    /// </summary>
    void OnCheck()
    {
        // An unticked cell is ticked here; the else branch clears a ticked one.
        if (isChese[cheseNum - 1] == false)
        {
            // The string is turned into a GUIStyle by name through GUIStyle's implicit conversion,
            // which uses the active skin. Because this runs inside OnGUI after GUI.skin is
            // assigned, names are looked up in this screen's skin.
            cBtn[cheseNum - 1] = "cBtn_0";
            // The three ranges match the grid's blocks: cells 1–18 fill the three six-row columns
            // on the left, 19–25 the wide column, and 26–60 the five seven-row columns on the
            // right. Example: cell 20 gets T3_0.
            if (cheseNum <= 18)
            {
                tTable[cheseNum - 1] = "T1_0";
            }
            else if (cheseNum <= 25 && cheseNum >= 19)
            {
                tTable[cheseNum - 1] = "T3_0";
            }
            else if (cheseNum >= 26)
            {
                tTable[cheseNum - 1] = "T2_0";
            }
            // Done together with setting the flag, so riskScore always equals the sum of the
            // ticked cells' scores.
            riskScore += preRiskScore;
            isChese[cheseNum - 1] = true;
        }
        else
        {
            cBtn[cheseNum - 1] = "cBtn_1";
            // The cell goes back to the style named "null", which replaces the style the cell had
            // before its first press.
            tTable[cheseNum - 1] = "null";
            riskScore -= preRiskScore;
            isChese[cheseNum - 1] = false;
        }
        // Any toggle hides the warning, including a toggle that leaves no cell ticked.
        isWarring = false;
    }

    private void OnGUI()
    {
        // Rects from here on are in 1440 by 1080 units. Input is mapped through the same matrix,
        // so clicks still land on the scaled buttons.
        GUI.matrix = Matrix4x4.Scale(scale);
        // The skin must be set before the string style names below are used, and before OnCheck
        // converts style names.
        GUI.skin = skin;
        GUI.Box(new Rect(0, 0, 1440, 1080), "", "BG");

        GUI.Box(new Rect(224, 190, 0, 0), "現在步驟: 3 /8  (右手) ", "title_36P");
        GUI.Box(new Rect(700, 195, 0, 0), "可根據工作站動作內容進行選項複選", "title_32P_R");
        GUI.Box(new Rect(224, 240, 992, 688), "", nameInfo);

        // The grid and the confirm overlay are never both drawn. In IMGUI a control that is not
        // drawn takes no clicks, so the grid cannot be pressed while the overlay is up.
        if (!isMenu)
        {
            GUI.Label(new Rect(1350, 160, 0, 0), "返回首頁", "btnTxt");
            GUI.Label(new Rect(88, 922, 0, 0), "上一頁", "btnTxt");
            GUI.Label(new Rect(1350, 922, 0, 0), "下一頁", "btnTxt");

            // Drawn before the grid, so it sits under the grid wherever the two overlap.
            if (isWarring)
            {
                GUI.Box(new Rect(224, 936, 992, 107), "", "warringImg");
            }

            // Title image chosen by testNum, which Start copied.
            if (testNum == 1)
            {
                GUI.Box(new Rect(70, 85, 787, 62), "", "title_1");
            }
            else if (testNum == 2)
            {
                GUI.Box(new Rect(70, 85, 934, 62), "", "title_2");
            }
            else if (testNum == 3)
            {
                GUI.Box(new Rect(70, 85, 967, 62), "", "title_3");
            }

            // Each button shows its score as its label and sets the same number as preRiskScore.
            // When a score is edited, the label and the value must be changed together. Cells are
            // numbered down each column and then left to right.
            if (GUI.Button(new Rect(502, 460, 69, 49), "2     ", tTable[0]))
            {
                cheseNum = 1;
                preRiskScore = 2;
                OnCheck();
            }
            if (GUI.Button(new Rect(502, 511, 69, 49), "3     ", tTable[1]))
            {
                cheseNum = 2;
                preRiskScore = 3;
                OnCheck();
            }
            if (GUI.Button(new Rect(502, 562, 69, 69), "5     ", tTable[2]))
            {
                cheseNum = 3;
                preRiskScore = 5;
                OnCheck();
            }
            if (GUI.Button(new Rect(502, 633, 69, 85), "8     ", tTable[3]))
            {
                cheseNum = 4;
                preRiskScore = 8;
                OnCheck();
            }
            if (GUI.Button(new Rect(502, 720, 69, 85), "12     ", tTable[4]))
            {
                cheseNum = 5;
                preRiskScore = 12;
                OnCheck();
            }
            if (GUI.Button(new Rect(502, 807, 69, 68), "19     ", tTable[5]))
            {
                cheseNum = 6;
                preRiskScore = 19;
                OnCheck();
            }
            if (GUI.Button(new Rect(574, 460, 69, 49), "1     ", tTable[6]))
            {
                cheseNum = 7;
                preRiskScore = 1;
                OnCheck();
            }
            if (GUI.Button(new Rect(574, 511, 69, 49), "1.5     ", tTable[7]))
            {
                cheseNum = 8;
                preRiskScore = 1.5f;
                OnCheck();
            }
            if (GUI.Button(new Rect(574, 562, 69, 69), "2     ", tTable[8]))
            {
                cheseNum = 9;
                preRiskScore = 2;
                OnCheck();
            }
            if (GUI.Button(new Rect(574, 633, 69, 85), "4     ", tTable[9]))
            {
                cheseNum = 10;
                preRiskScore = 4;
                OnCheck();
            }
            if (GUI.Button(new Rect(574, 720, 69, 85), "6     ", tTable[10]))
            {
                cheseNum = 11;
                preRiskScore = 6;
                OnCheck();
            }
            if (GUI.Button(new Rect(574, 807, 69, 68), "9     ", tTable[11]))
            {
                cheseNum = 12;
                preRiskScore = 9;
                OnCheck();
            }
            if (GUI.Button(new Rect(645, 460, 69, 49), "0.5     ", tTable[12]))
            {
                cheseNum = 13;
                preRiskScore = .5f;
                OnCheck();
            }
            if (GUI.Button(new Rect(645, 511, 69, 49), "1     ", tTable[13]))
            {
                cheseNum = 14;
                preRiskScore = 1.0f;
                OnCheck();
            }
            if (GUI.Button(new Rect(645, 562, 69, 69), "1     ", tTable[14]))
            {
                cheseNum = 15;
                preRiskScore = 1;
                OnCheck();
            }
            if (GUI.Button(new Rect(645, 633, 69, 85), "2     ", tTable[15]))
            {
                cheseNum = 16;
                preRiskScore = 2;
                OnCheck();
            }
            if (GUI.Button(new Rect(645, 720, 69, 85), "3     ", tTable[16]))
            {
                cheseNum = 17;
                preRiskScore = 3;
                OnCheck();
            }
            if (GUI.Button(new Rect(645, 807, 69, 68), "4     ", tTable[17]))
            {
                cheseNum = 18;
                preRiskScore = 4;
                OnCheck();
            }
            // These seven cells are 141 wide, unlike the 69 or 70 of the other columns. This
            // column and the five columns after it have a seventh row at y = 877.
            if (GUI.Button(new Rect(716, 460, 141, 49), "0      ", tTable[18]))
            {
                cheseNum = 19;
                preRiskScore = 0;
                OnCheck();
            }
            if (GUI.Button(new Rect(716, 511, 141, 49), "0      ", tTable[19]))
            {
                cheseNum = 20;
                preRiskScore = 0;
                OnCheck();
            }
            if (GUI.Button(new Rect(716, 562, 141, 69), "0      ", tTable[20]))
            {
                cheseNum = 21;
                preRiskScore = .0f;
                OnCheck();
            }
            if (GUI.Button(new Rect(716, 633, 141, 85), "0.5        ", tTable[21]))
            {
                cheseNum = 22;
                preRiskScore = .5f;
                OnCheck();
            }
            if (GUI.Button(new Rect(716, 720, 141, 85), "1      ", tTable[22]))
            {
                cheseNum = 23;
                preRiskScore = 1f;
                OnCheck();
            }
            if (GUI.Button(new Rect(716, 807, 141, 68), "1      ", tTable[23]))
            {
                cheseNum = 24;
                preRiskScore = 1;
                OnCheck();
            }
            if (GUI.Button(new Rect(716, 877, 141, 49), "1      ", tTable[24]))
            {
                cheseNum = 25;
                preRiskScore = 1;
                OnCheck();
            }
            // From cell 26 on, each block of seven cells fills one column, and OnCheck gives every
            // one of them T2_0 when ticked.
            if (GUI.Button(new Rect(859, 460, 69, 49), "0     ", tTable[25]))
            {
                cheseNum = 26;
                preRiskScore = 0;
                OnCheck();
            }
            if (GUI.Button(new Rect(859, 511, 69, 49), "0     ", tTable[26]))
            {
                cheseNum = 27;
                preRiskScore = 0;
                OnCheck();
            }
            if (GUI.Button(new Rect(859, 562, 69, 69), "0.5     ", tTable[27]))
            {
                cheseNum = 28;
                preRiskScore = 0.5f;
                OnCheck();
            }
            if (GUI.Button(new Rect(859, 633, 69, 85), "1     ", tTable[28]))
            {
                cheseNum = 29;
                preRiskScore = 1f;
                OnCheck();
            }
            if (GUI.Button(new Rect(859, 720, 69, 85), "1     ", tTable[29]))
            {
                cheseNum = 30;
                preRiskScore = 1f;
                OnCheck();
            }
            if (GUI.Button(new Rect(859, 807, 69, 68), "2     ", tTable[30]))
            {
                cheseNum = 31;
                preRiskScore = 2;
                OnCheck();
            }
            if (GUI.Button(new Rect(859, 877, 69, 49), "1     ", tTable[31]))
            {
                cheseNum = 32;
                preRiskScore = 1;
                OnCheck();
            }
            if (GUI.Button(new Rect(930, 460, 69, 49), "0.5    ", tTable[32]))
            {
                cheseNum = 33;
                preRiskScore = .5f;
                OnCheck();
            }
            if (GUI.Button(new Rect(930, 511, 69, 49), "1    ", tTable[33]))
            {
                cheseNum = 34;
                preRiskScore = 1f;
                OnCheck();
            }
            if (GUI.Button(new Rect(930, 562, 69, 69), "1    ", tTable[34]))
            {
                cheseNum = 35;
                preRiskScore = 1;
                OnCheck();
            }
            if (GUI.Button(new Rect(930, 633, 69, 85), "2    ", tTable[35]))
            {
                cheseNum = 36;
                preRiskScore = 2;
                OnCheck();
            }
            if (GUI.Button(new Rect(930, 720, 69, 85), "3    ", tTable[36]))
            {
                cheseNum = 37;
                preRiskScore = 3;
                OnCheck();
            }
            if (GUI.Button(new Rect(930, 807, 69, 68), "4    ", tTable[37]))
            {
                cheseNum = 38;
                preRiskScore = 4;
                OnCheck();
            }
            if (GUI.Button(new Rect(930, 877, 69, 49), "3    ", tTable[38]))
            {
                cheseNum = 39;
                preRiskScore = 3;
                OnCheck();
            }
            if (GUI.Button(new Rect(1001, 460, 70, 49), "1    ", tTable[39]))
            {
                cheseNum = 40;
                preRiskScore = 1;
                OnCheck();
            }
            if (GUI.Button(new Rect(1001, 511, 70, 49), "1.5    ", tTable[40]))
            {
                cheseNum = 41;
                preRiskScore = 1.5f;
                OnCheck();
            }
            if (GUI.Button(new Rect(1001, 562, 70, 69), "2    ", tTable[41]))
            {
                cheseNum = 42;
                preRiskScore = 2;
                OnCheck();
            }
            if (GUI.Button(new Rect(1001, 633, 70, 85), "4    ", tTable[42]))
            {
                cheseNum = 43;
                preRiskScore = 4;
                OnCheck();
            }
            if (GUI.Button(new Rect(1001, 720, 70, 85), "6    ", tTable[43]))
            {
                cheseNum = 44;
                preRiskScore = 6;
                OnCheck();
            }
            if (GUI.Button(new Rect(1001, 807, 70, 68), "9    ", tTable[44]))
            {
                cheseNum = 45;
                preRiskScore = 9;
                OnCheck();
            }
            if (GUI.Button(new Rect(1001, 877, 70, 49), "6    ", tTable[45]))
            {
                cheseNum = 46;
                preRiskScore = 6;
                OnCheck();
            }
            if (GUI.Button(new Rect(1073, 460, 69, 49), "2    ", tTable[46]))
            {
                cheseNum = 47;
                preRiskScore = 2;
                OnCheck();
            }
            if (GUI.Button(new Rect(1073, 511, 69, 49), "3    ", tTable[47]))
            {
                cheseNum = 48;
                preRiskScore = 3;
                OnCheck();
            }
            if (GUI.Button(new Rect(1073, 562, 69, 69), "5    ", tTable[48]))
            {
                cheseNum = 49;
                preRiskScore = 5;
                OnCheck();
            }
            if (GUI.Button(new Rect(1073, 633, 69, 85), "8    ", tTable[49]))
            {
                cheseNum = 50;
                preRiskScore = 8;
                OnCheck();
            }
            if (GUI.Button(new Rect(1073, 720, 69, 85), "12    ", tTable[50]))
            {
                cheseNum = 51;
                preRiskScore = 12;
                OnCheck();
            }
            if (GUI.Button(new Rect(1073, 807, 69, 68), "19    ", tTable[51]))
            {
                cheseNum = 52;
                preRiskScore = 19;
                OnCheck();
            }
            if (GUI.Button(new Rect(1073, 877, 69, 49), "12    ", tTable[52]))
            {
                cheseNum = 53;
                preRiskScore = 12;
                OnCheck();
            }
            if (GUI.Button(new Rect(1144, 460, 70, 49), "3    ", tTable[53]))
            {
                cheseNum = 54;
                preRiskScore = 3;
                OnCheck();
            }
            if (GUI.Button(new Rect(1144, 511, 70, 49), "5    ", tTable[54]))
            {
                cheseNum = 55;
                preRiskScore = 5;
                OnCheck();
            }
            if (GUI.Button(new Rect(1144, 562, 70, 69), "8    ", tTable[55]))
            {
                cheseNum = 56;
                preRiskScore = 8;
                OnCheck();
            }
            if (GUI.Button(new Rect(1144, 633, 70, 85), "13    ", tTable[56]))
            {
                cheseNum = 57;
                preRiskScore = 13;
                OnCheck();
            }
            if (GUI.Button(new Rect(1144, 720, 70, 85), "21    ", tTable[57]))
            {
                cheseNum = 58;
                preRiskScore = 21;
                OnCheck();
            }
            if (GUI.Button(new Rect(1144, 807, 70, 68), "33    ", tTable[58]))
            {
                cheseNum = 59;
                preRiskScore = 33;
                OnCheck();
            }
            if (GUI.Button(new Rect(1144, 877, 70, 49), "21    ", tTable[59]))
            {
                cheseNum = 60;
                preRiskScore = 21;
                OnCheck();
            }

            // The marks are drawn after the buttons, so they appear on top. A Box handles no
            // input, and the button underneath has already taken the click earlier in the same
            // pass. Example: cell 1's button spans x 502–571 and y 460–509, and its mark sits
            // inside it at (541, 475).
            GUI.Box(new Rect(541, 475, 21, 21), "", cBtn[0]);
            GUI.Box(new Rect(541, 524, 21, 21), "", cBtn[1]);
            GUI.Box(new Rect(541, 586, 21, 21), "", cBtn[2]);
            GUI.Box(new Rect(541, 664, 21, 21), "", cBtn[3]);
            GUI.Box(new Rect(541, 751, 21, 21), "", cBtn[4]);
            GUI.Box(new Rect(541, 833, 21, 21), "", cBtn[5]);
            GUI.Box(new Rect(613, 475, 21, 21), "", cBtn[6]);
            GUI.Box(new Rect(613, 524, 21, 21), "", cBtn[7]);
            GUI.Box(new Rect(613, 586, 21, 21), "", cBtn[8]);
            GUI.Box(new Rect(613, 664, 21, 21), "", cBtn[9]);
            GUI.Box(new Rect(613, 751, 21, 21), "", cBtn[10]);
            GUI.Box(new Rect(613, 833, 21, 21), "", cBtn[11]);
            GUI.Box(new Rect(685, 475, 21, 21), "", cBtn[12]);
            GUI.Box(new Rect(685, 524, 21, 21), "", cBtn[13]);
            GUI.Box(new Rect(685, 586, 21, 21), "", cBtn[14]);
            GUI.Box(new Rect(685, 664, 21, 21), "", cBtn[15]);
            GUI.Box(new Rect(685, 751, 21, 21), "", cBtn[16]);
            GUI.Box(new Rect(685, 833, 21, 21), "", cBtn[17]);
            GUI.Box(new Rect(790, 475, 21, 21), "", cBtn[18]);
            GUI.Box(new Rect(790, 524, 21, 21), "", cBtn[19]);
            GUI.Box(new Rect(790, 586, 21, 21), "", cBtn[20]);
            GUI.Box(new Rect(790, 664, 21, 21), "", cBtn[21]);
            GUI.Box(new Rect(790, 751, 21, 21), "", cBtn[22]);
            GUI.Box(new Rect(790, 833, 21, 21), "", cBtn[23]);
            GUI.Box(new Rect(790, 892, 21, 21), "", cBtn[24]);
            GUI.Box(new Rect(900, 475, 21, 21), "", cBtn[25]);
            GUI.Box(new Rect(900, 524, 21, 21), "", cBtn[26]);
            GUI.Box(new Rect(900, 586, 21, 21), "", cBtn[27]);
            GUI.Box(new Rect(900, 664, 21, 21), "", cBtn[28]);
            GUI.Box(new Rect(900, 751, 21, 21), "", cBtn[29]);
            GUI.Box(new Rect(900, 833, 21, 21), "", cBtn[30]);
            GUI.Box(new Rect(900, 892, 21, 21), "", cBtn[31]);
            GUI.Box(new Rect(972, 475, 21, 21), "", cBtn[32]);
            GUI.Box(new Rect(972, 524, 21, 21), "", cBtn[33]);
            GUI.Box(new Rect(972, 586, 21, 21), "", cBtn[34]);
            GUI.Box(new Rect(972, 664, 21, 21), "", cBtn[35]);
            GUI.Box(new Rect(972, 751, 21, 21), "", cBtn[36]);
            GUI.Box(new Rect(972, 833, 21, 21), "", cBtn[37]);
            GUI.Box(new Rect(972, 892, 21, 21), "", cBtn[38]);
            GUI.Box(new Rect(1043, 475, 21, 21), "", cBtn[39]);
            GUI.Box(new Rect(1043, 524, 21, 21), "", cBtn[40]);
            GUI.Box(new Rect(1043, 586, 21, 21), "", cBtn[41]);
            GUI.Box(new Rect(1043, 664, 21, 21), "", cBtn[42]);
            GUI.Box(new Rect(1043, 751, 21, 21), "", cBtn[43]);
            GUI.Box(new Rect(1043, 833, 21, 21), "", cBtn[44]);
            GUI.Box(new Rect(1043, 892, 21, 21), "", cBtn[45]);
            GUI.Box(new Rect(1113, 475, 21, 21), "", cBtn[46]);
            GUI.Box(new Rect(1113, 524, 21, 21), "", cBtn[47]);
            GUI.Box(new Rect(1113, 586, 21, 21), "", cBtn[48]);
            GUI.Box(new Rect(1113, 664, 21, 21), "", cBtn[49]);
            GUI.Box(new Rect(1113, 751, 21, 21), "", cBtn[50]);
            GUI.Box(new Rect(1113, 833, 21, 21), "", cBtn[51]);
            GUI.Box(new Rect(1113, 892, 21, 21), "", cBtn[52]);
            GUI.Box(new Rect(1185, 475, 21, 21), "", cBtn[53]);
            GUI.Box(new Rect(1185, 524, 21, 21), "", cBtn[54]);
            GUI.Box(new Rect(1185, 586, 21, 21), "", cBtn[55]);
            GUI.Box(new Rect(1185, 664, 21, 21), "", cBtn[56]);
            GUI.Box(new Rect(1185, 751, 21, 21), "", cBtn[57]);
            GUI.Box(new Rect(1185, 833, 21, 21), "", cBtn[58]);
            GUI.Box(new Rect(1185, 892, 21, 21), "", cBtn[59]);

            // Going back leaves the static ticks and riskScore as they are, but Start clears them
            // again when this scene loads next time.
            if (GUI.Button(new Rect(37, 947, 102, 102), "", "backBtn"))
            {
                SceneManager.LoadScene("T3_1_1");
            }
            // When nothing is ticked, this button only shows the warning and stays on this screen.
            if (GUI.Button(new Rect(1300, 947, 102, 102), "", "nextBtn"))
            {
                // Moving on needs at least one ticked cell; cheseNum holds only the last cell pressed.
                if (System.Array.IndexOf(isChese, true) < 0)
                {
                    isWarring = true;
                }
                else
                {
                    SceneManager.LoadScene("T3_3");
                }
            }
            // Opens the overlay only. Nothing is reset or loaded until the overlay's yes button is
            // pressed.
            if (GUI.Button(new Rect(1300, 36, 102, 102), "", "remenuBtn"))
            {
                isMenu = true;
            }
        }
        else
        {
            // A full-screen backdrop drawn first, so the dialog and its buttons sit on top of it.
            GUI.Box(new Rect(0, 0, 1440, 1080), "", "BBG");
            GUI.Box(new Rect(251, 361, 938, 358), "", "warring");
            GUI.Box(new Rect(720, 480, 0, 0), "是否跳回首頁？", "txt_40p");

            // Closes the dialog and shows the grid again with every tick and riskScore unchanged.
            if (GUI.Button(new Rect(370, 560, 340, 98), "否", "btn_M1"))
            {
                isMenu = false;
            }
            // Leaves for the main menu. The static ticks and riskScore stay as they are, since
            // only this scene's Start clears them.
            if (GUI.Button(new Rect(730, 560, 340, 98), "是", "btn_M2"))
            {
                SceneManager.LoadScene("Mainmenu");
            }
        }
    }
}
