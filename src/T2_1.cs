/*
 * Draws step 1 of 4 of a second question screen, offering eighteen options in three columns of
 * six, each scoring 1, 2, 4, 6, 8 or 10 by row. A press sets the static cheseNum to the option's
 * number (1 to 18) and riskScore to its score. OnCheck then clears all eighteen styles and marks
 * only that one, so a single answer is kept across all columns. The column decides which highlight
 * style the chosen button gets. Next loads T2_2 only once something is picked, back loads
 * InputName, and the home button opens a confirm dialog.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class T2_1 : MonoBehaviour
{
    /// <summary>
    /// Layout units: GUI.matrix maps them onto the real screen.
    /// </summary>
    private float baseW = 1440f;
    private float baseH = 1080f;
    private bool canBeTouch;
    private int testNum;
    private int type;

    /// <summary>
    /// Static, so the pick outlives the load of T2_2. Start zeroes both, so re-entering the scene
    /// drops the old pick.
    /// </summary>
    public static int cheseNum;
    public static int riskScore;
    private bool isWarring;
    private bool isMenu;

    private Vector3 scale;
    public GUISkin skin;
    /// <summary>
    /// Indexed by cheseNum minus one: 0 to 5 is the left column, 6 to 11 the middle, and 12 to 17
    /// the right.
    /// </summary>
    public GUIStyle[] cBtn = new GUIStyle[18];
    public GUIStyle[] tTable = new GUIStyle[18];
    public GUIStyle nameInfo;
    public GUIStyle note;

    private void Awake()
    {
        canBeTouch = false;
        // Example: a 2880x2160 screen gives (2, 2, 1), which doubles every Rect.
        scale = new Vector3(Screen.width / baseW, Screen.height / baseH, 1);
        // CanTouch runs once after 0.5 s and cancels the repeat.
        InvokeRepeating("CanTouch", 0.5f, 0.3f);
    }

    private void CanTouch()
    {
        canBeTouch = true;
        CancelInvoke();
    }

    // Use this for initialization
    void Start()
    {
        // Selects which of title_1, title_2 or title_3 is drawn; any other value draws none.
        testNum = menu.testNum;
        isWarring = false;
        cheseNum = 0;
        riskScore = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Runs only after a button inside OnGUI sets cheseNum to a value from 1 to 18, where GUI.skin
    /// is already set, so the style names below resolve in that skin. A cheseNum of 0 would index
    /// -1.
    /// </summary>
    void OnCheck()
    {
        for (int i = 0; i < 18; i++)
        {
            cBtn[i] = "cBtn_1";
            tTable[i] = "null";
        }
        // The marker is set before the branch, so every column uses the same marked look; only the
        // button style differs by column.
        cBtn[cheseNum - 1] = "cBtn_0";

        // Example: cheseNum 14 falls through to the last branch, and tTable[13] becomes T2_0.
        // cheseNum 7 hits the middle branch, and tTable[6] becomes T3_0.
        if (cheseNum <= 6)
        {
            tTable[cheseNum - 1] = "T1_0";
        }
        else if (cheseNum <= 12 && cheseNum >= 7)
        {
            tTable[cheseNum - 1] = "T3_0";
        }
        else if (cheseNum >= 13)
        {
            tTable[cheseNum - 1] = "T2_0";
        }


        isWarring = false;
    }

    private void OnGUI()
    {
        // Set on every pass before drawing, since every Rect is in 1440x1080 units.
        GUI.matrix = Matrix4x4.Scale(scale);
        GUI.skin = skin;

        GUI.Box(new Rect(0, 0, 1440, 1080), "", "BG");

        GUI.Box(new Rect(224, 210, 0, 0), "現在步驟: 1 /4 ", "title_36P");
        GUI.Box(new Rect(120, 290, 1200, 686), "", nameInfo);

        // With isMenu set, none of the options below are drawn, so no answer can change until the
        // dialog is closed.
        if (!isMenu)
        {
            GUI.Label(new Rect(1350, 160, 0, 0), "返回首頁", "btnTxt");
            GUI.Label(new Rect(88, 922, 0, 0), "上一頁", "btnTxt");
            GUI.Label(new Rect(1350, 922, 0, 0), "下一頁", "btnTxt");

            if (isWarring)
            {
                GUI.Box(new Rect(224, 936, 992, 107), "", "warringImg");
            }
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
            //1
            if (GUI.Button(new Rect(280, 483, 150, 57), "1      ", tTable[0]))
            {
                cheseNum = 1;
                riskScore = 1;
                OnCheck();
            }
            if (GUI.Button(new Rect(280, 541, 150, 58), "2      ", tTable[1]))
            {
                cheseNum = 2;
                riskScore = 2;
                OnCheck();
            }
            if (GUI.Button(new Rect(280, 600, 150, 58), "4      ", tTable[2]))
            {
                cheseNum = 3;
                riskScore = 4;
                OnCheck();
            }
            if (GUI.Button(new Rect(280, 660, 150, 57), "6      ", tTable[3]))
            {
                cheseNum = 4;
                riskScore = 6;
                OnCheck();
            }
            if (GUI.Button(new Rect(280, 718, 150, 57), "8      ", tTable[4]))
            {
                cheseNum = 5;
                riskScore = 8;
                OnCheck();
            }
            if (GUI.Button(new Rect(280, 778, 150, 57), "10      ", tTable[5]))
            {
                cheseNum = 6;
                riskScore = 10;
                OnCheck();
            }

            // Left-column markers are drawn after their buttons so they show on top. Each is
            // cBtn_0 only when cheseNum names that row.
            GUI.Box(new Rect(355, 500, 21, 21), "", cBtn[0]);
            GUI.Box(new Rect(355, 560, 21, 21), "", cBtn[1]);
            GUI.Box(new Rect(355, 620, 21, 21), "", cBtn[2]);
            GUI.Box(new Rect(355, 680, 21, 21), "", cBtn[3]);
            GUI.Box(new Rect(355, 738, 21, 21), "", cBtn[4]);
            GUI.Box(new Rect(355, 797, 21, 21), "", cBtn[5]);

            //2
            if (GUI.Button(new Rect(723, 483, 151, 57), "1      ", tTable[6]))
            {
                // The middle column reuses the same scores. cheseNum 7 to 12 keeps this pick apart
                // from a left-column pick with the same score.
                cheseNum = 7;
                riskScore = 1;
                OnCheck();
            }
            if (GUI.Button(new Rect(723, 541, 151, 58), "2      ", tTable[7]))
            {
                cheseNum = 8;
                riskScore = 2;
                OnCheck();
            }
            if (GUI.Button(new Rect(723, 600, 151, 58), "4      ", tTable[8]))
            {
                cheseNum = 9;
                riskScore = 4;
                OnCheck();
            }
            if (GUI.Button(new Rect(723, 660, 151, 57), "6      ", tTable[9]))
            {
                cheseNum = 10;
                riskScore = 6;
                OnCheck();
            }
            if (GUI.Button(new Rect(723, 718, 151, 57), "8      ", tTable[10]))
            {
                cheseNum = 11;
                riskScore = 8;
                OnCheck();
            }
            if (GUI.Button(new Rect(723, 778, 151, 57), "10      ", tTable[11]))
            {
                cheseNum = 12;
                riskScore = 10;
                OnCheck();
            }

            GUI.Box(new Rect(798, 500, 21, 21), "", cBtn[6]);
            GUI.Box(new Rect(798, 560, 21, 21), "", cBtn[7]);
            GUI.Box(new Rect(798, 620, 21, 21), "", cBtn[8]);
            GUI.Box(new Rect(798, 680, 21, 21), "", cBtn[9]);
            GUI.Box(new Rect(798, 738, 21, 21), "", cBtn[10]);
            GUI.Box(new Rect(798, 797, 21, 21), "", cBtn[11]);

            //3
            if (GUI.Button(new Rect(1168, 483, 150, 57), "1      ", tTable[12]))
            {
                // Right column: cheseNum 13 to 18, which OnCheck styles as T2_0 when picked.
                cheseNum = 13;
                riskScore = 1;
                OnCheck();
            }
            if (GUI.Button(new Rect(1168, 541, 150, 58), "2      ", tTable[13]))
            {
                cheseNum = 14;
                riskScore = 2;
                OnCheck();
            }
            if (GUI.Button(new Rect(1168, 600, 150, 58), "4      ", tTable[14]))
            {
                cheseNum = 15;
                riskScore = 4;
                OnCheck();
            }
            if (GUI.Button(new Rect(1168, 660, 150, 57), "6      ", tTable[15]))
            {
                cheseNum = 16;
                riskScore = 6;
                OnCheck();
            }
            if (GUI.Button(new Rect(1168, 718, 150, 57), "8      ", tTable[16]))
            {
                cheseNum = 17;
                riskScore = 8;
                OnCheck();
            }
            if (GUI.Button(new Rect(1168, 778, 150, 57), "10      ", tTable[17]))
            {
                cheseNum = 18;
                riskScore = 10;
                OnCheck();
            }

            GUI.Box(new Rect(1243, 500, 21, 21), "", cBtn[12]);
            GUI.Box(new Rect(1243, 560, 21, 21), "", cBtn[13]);
            GUI.Box(new Rect(1243, 620, 21, 21), "", cBtn[14]);
            GUI.Box(new Rect(1243, 680, 21, 21), "", cBtn[15]);
            GUI.Box(new Rect(1243, 738, 21, 21), "", cBtn[16]);
            GUI.Box(new Rect(1243, 797, 21, 21), "", cBtn[17]);

            // Going back does not clear the statics; Start resets them only if this scene loads
            // again.
            if (GUI.Button(new Rect(37, 947, 102, 102), "", "backBtn"))
            {
                SceneManager.LoadScene("InputName");
            }

            if (GUI.Button(new Rect(1300, 947, 102, 102), "", "nextBtn"))
            {
                // cheseNum is 0 only until the first press, since every option sets it to 1 or
                // more.
                if (cheseNum == 0)
                {
                    isWarring = true;
                }
                else
                {
                    SceneManager.LoadScene("T2_2");
                }
            }

            if (GUI.Button(new Rect(1300, 36, 102, 102), "", "remenuBtn"))
            {
                isMenu = true;
            }
        }
        else
        {
            GUI.Box(new Rect(0, 0, 1440, 1080), "", "BBG");

            // A string style taken from the skin by name, unrelated to any field.
            GUI.Box(new Rect(251, 361, 938, 358), "", "warring");

            GUI.Box(new Rect(720, 480, 0, 0), "是否跳回首頁？", "txt_40p");

            if (GUI.Button(new Rect(370, 560, 340, 98), "否", "btn_M1"))
            {
                isMenu = false;
            }
            // Confirming leaves cheseNum and riskScore as they are; only the scene changes.
            if (GUI.Button(new Rect(730, 560, 340, 98), "是", "btn_M2"))
            {
                SceneManager.LoadScene("Mainmenu");
            }
        }
    }
}
