/*
 * Shows step 2 of a four-step questionnaire as a GUI redrawn in OnGUI and scaled from a fixed
 * 1440x1080 layout to the screen. Ten option buttons, in two columns of five, store a choice in
 * cheseNum and a score in riskScore. They then call OnCheck, which restyles every button and check
 * mark so only the chosen one is highlighted. Forward loads T2_3 once a choice exists, back loads
 * T2_1, and the menu button swaps the page for a dialog that can load Mainmenu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Runtime.Serialization.Json;

public class T2_2 : MonoBehaviour
{
    //T2_2
    private bool canBeTouch;
    private float baseW = 1440;
    private float baseH = 1080;
    private int testNum;
    private int type;
    /// <summary>
    /// Selected option: 1 to 5 for the left column, 6 to 10 for the right, or 0 while nothing is
    /// chosen. Being static, it outlives this object after a scene change.
    /// </summary>
    public static int cheseNum;
    /// <summary>
    /// Score of the chosen option. Start resets it to 0 along with cheseNum each time the scene
    /// starts, so coming back from T2_3 clears the earlier choice.
    /// </summary>
    public static int riskScore;
    private bool isWarring;
    private bool isMenu;
    private Vector3 scale;
    //StyleIMG
    public GUISkin skin;
    /// <summary>
    /// Per-option styles indexed by cheseNum - 1: cBtn holds the check-mark boxes and tTable the
    /// option buttons. OnCheck overwrites all ten entries.
    /// </summary>
    public GUIStyle[] cBtn = new GUIStyle[10];
    public GUIStyle[] tTable = new GUIStyle[10];

    //provisional
    public GUIStyle nameInfo;
    public GUIStyle note;

    private void Awake()
    {
        canBeTouch = false;
        // Scale turns layout units into pixels per axis. For example, a 1920x1080 screen gives
        // (1.333, 1, 1). The float divisors keep the integer screen size from being divided as
        // integers.
        scale = new Vector3(Screen.width / baseW, Screen.height / baseH, 1f);
        // CanTouch cancels every invoke on this object on its first call, so it runs once, 0.5 s
        // after Awake.
        InvokeRepeating("CanTouch", 0.5f, 0.3f);
    }
    private void CanTouch() { canBeTouch = true; CancelInvoke(); }
    // Use this for initialization
    void Start()
    {
        // Picks which title image OnGUI draws; values other than 1, 2 or 3 draw none.
        testNum = menu.testNum;
        isWarring = false;
        cheseNum = 0;
        riskScore = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnCheck()
    {
        for (int i = 0; i < 10; i++)
        {
            // Strings convert to GUIStyle by name lookup in the current GUI.skin. That skin is
            // only set in OnGUI, and OnCheck is only called from button handlers inside OnGUI.
            cBtn[i] = "cBtn_1";
            tTable[i] = "null";
        }
        // Needs cheseNum from 1 to 10, because 0 would index -1 and throw. For example, cheseNum 7
        // marks cBtn[6] and, being above 5, styles tTable[6] as T2_0, while cheseNum 3 would give
        // tTable[2] the style T1_0.
        cBtn[cheseNum - 1] = "cBtn_0";
        if (cheseNum <= 5)
        {
            tTable[cheseNum - 1] = "T1_0";
        }
        else
        {
            tTable[cheseNum - 1] = "T2_0";
        }
        isWarring = false;
    }
    void OnGUI()
    {
        GUI.matrix = Matrix4x4.Scale(scale);
        GUI.skin = skin;
        GUI.Box(new Rect(0, 0, 1440, 1080), "", "BG");

        GUI.Box(new Rect(224, 210, 0, 0), "現在步驟: 2 /4 ", "title_36P");

        GUI.Box(new Rect(120, 290, 1200, 686), "", nameInfo);
        if (!isMenu)
        {
            GUI.Label(new Rect(1350, 160, 0, 0), "返回首頁", "btnTxt");
            GUI.Label(new Rect(88, 922, 0, 0), "上一頁", "btnTxt");
            GUI.Label(new Rect(1350, 922, 0, 0), "下一頁", "btnTxt");
            if (isWarring) { GUI.Box(new Rect(224, 936, 992, 107), "", "warringImg"); }

            if (testNum == 1) { GUI.Box(new Rect(70, 85, 787, 62), "", "title_1"); }
            else if (testNum == 2) { GUI.Box(new Rect(70, 85, 934, 62), "", "title_2"); }
            else if (testNum == 3) { GUI.Box(new Rect(70, 85, 967, 62), "", "title_3"); }

            // In the left column the rows score 1, 2, 4, 7 and 25 with cheseNum 1 to 5. The right
            // column repeats those scores with cheseNum 6 to 10, so only cheseNum tells the
            // columns apart.
            if (GUI.Button(new Rect(421, 456, 296, 74), "1      ", tTable[0]))
            {
                cheseNum = 1;
                riskScore = 1;
                OnCheck();
            }

            if (GUI.Button(new Rect(421, 532, 296, 76), "2      ", tTable[1]))
            {
                cheseNum = 2;
                riskScore = 2;
                OnCheck();
            }
            if (GUI.Button(new Rect(421, 610, 296, 76), "4      ", tTable[2]))
            {
                cheseNum = 3;
                riskScore = 4;
                OnCheck();
            }
            if (GUI.Button(new Rect(421, 688, 296, 76), "7      ", tTable[3]))
            {
                cheseNum = 4;
                riskScore = 7;
                OnCheck();
            }
            if (GUI.Button(new Rect(421, 765, 296, 78), "25      ", tTable[4]))
            {
                cheseNum = 5;
                riskScore = 25;
                OnCheck();
            }

            // Check marks are drawn after the buttons so they paint over them.
            GUI.Box(new Rect(569, 482, 21, 21), "", cBtn[0]);
            GUI.Box(new Rect(569, 559, 21, 21), "", cBtn[1]);
            GUI.Box(new Rect(569, 638, 21, 21), "", cBtn[2]);
            GUI.Box(new Rect(569, 715, 21, 21), "", cBtn[3]);
            GUI.Box(new Rect(569, 794, 21, 21), "", cBtn[4]);

            if (GUI.Button(new Rect(1018, 456, 296, 74), "1      ", tTable[5]))
            {
                cheseNum = 6;
                riskScore = 1;
                OnCheck();
            }

            if (GUI.Button(new Rect(1018, 532, 296, 76), "2      ", tTable[6]))
            {
                cheseNum = 7;
                riskScore = 2;
                OnCheck();
            }
            if (GUI.Button(new Rect(1018, 610, 296, 76), "4      ", tTable[7]))
            {
                cheseNum = 8;
                riskScore = 4;
                OnCheck();
            }
            if (GUI.Button(new Rect(1018, 688, 296, 76), "7      ", tTable[8]))
            {
                cheseNum = 9;
                riskScore = 7;
                OnCheck();
            }
            if (GUI.Button(new Rect(1018, 765, 296, 78), "25      ", tTable[9]))
            {
                cheseNum = 10;
                riskScore = 25;
                OnCheck();
            }

            GUI.Box(new Rect(1166, 482, 21, 21), "", cBtn[5]);
            GUI.Box(new Rect(1166, 559, 21, 21), "", cBtn[6]);
            GUI.Box(new Rect(1166, 638, 21, 21), "", cBtn[7]);
            GUI.Box(new Rect(1166, 715, 21, 21), "", cBtn[8]);
            GUI.Box(new Rect(1166, 794, 21, 21), "", cBtn[9]);

            if (GUI.Button(new Rect(37,947,102,102), "", "backBtn"))
            {
                SceneManager.LoadScene("T2_1");
            }
            if (GUI.Button(new Rect(1300, 947, 102, 102), "", "nextBtn"))
            {
                // Forward is blocked until a choice is made. The warning stays until OnCheck
                // clears it.
                if (cheseNum == 0) { isWarring = true; }
                else
                {
                    SceneManager.LoadScene("T2_3");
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
            GUI.Box(new Rect(251, 361, 938, 358), "", "warring");
            GUI.Box(new Rect(720, 480, 0, 0), "是否跳回首頁？", "txt_40p");
            if (GUI.Button(new Rect(370, 560, 340, 98), "否", "btn_M1"))
            {
                isMenu = false;
            }
            if (GUI.Button(new Rect(730, 560, 340, 98), "是", "btn_M2"))
            {
                SceneManager.LoadScene("Mainmenu");
            }
        }
    }
}
