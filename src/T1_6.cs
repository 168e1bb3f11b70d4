/*
 * Draws the final step (6 of 6) of a question screen with the immediate-mode GUI and keeps the
 * answer in this class's static cheseNum and riskScore. A press on an option sets both statics and
 * calls OnCheck, which resets every option's style and marks only the chosen one, or opens the
 * 5/6/7 list for the last option. The finish button loads ReportPage once an answer exists and
 * otherwise shows a warning. The back button returns to T1_5, and the home button opens a confirm
 * dialog.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class T1_6 : MonoBehaviour
{
    private float baseW = 1440f;
    private float baseH = 1080f;
    private bool isWarring;
    private bool isMenu;
    private bool canBeTouch;
    private int testNum;

    /// <summary>
    /// These are static, so the values remain after ReportPage is loaded. Start puts both back to 0
    /// each time this scene starts.
    /// </summary>
    public static int cheseNum;
    public static int riskScore;
  
    private Vector3 scale;
    public GUISkin skin;

    public GUIStyle nameInfo;
    public GUIStyle note;
    public GUIStyle warring;
    public GUIStyle dropList;

    /// <summary>
    /// Six slots: 0 to 3 are the left column, 4 is the option worth 3, and 5 is the option with the
    /// list.
    /// </summary>
    public GUIStyle[] cBtn = new GUIStyle[6];
    public GUIStyle[] tTable = new GUIStyle[6];

    bool isDrop = false;
    /// <summary>
    /// Start resets this to 6, so the last option reads "  6" until a list pick changes it.
    /// </summary>
    int dropScore = 6;

    private void Awake()
    {
        canBeTouch = false;
        // For a 1280x720 screen this gives (0.889, 0.667, 1), applied to every Rect in OnGUI.
        scale = new Vector3(Screen.width / baseW, Screen.height / baseH, 1);
        // Runs once: at its first call CanTouch cancels all Invoke calls on this behaviour.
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
        testNum = menu.testNum;
        isWarring = false;
        riskScore = 0;
        cheseNum = 0;
        dropScore = 6;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Needs cheseNum of 1 or more. Every call here comes right after a button sets it to a value
    /// from 1 to 6.
    /// </summary>
    void OnCheck()
    {
        isDrop = false;
        for (int i = 0; i < 6; i++)
        {
            cBtn[i] = "cBtn_1";
            tTable[i] = "null";
        }
        tTable[4] = "IN_null";
        tTable[5] = "IN_null";


        // Example: cheseNum 4 gives index 3 the styles cBtn_0 and T1_0. A value of 5 marks slot 4
        // as IN_true. A value of 6 sets slot 5 to IN_drop and opens the list, with its marker
        // still unset.
        if (cheseNum <= 4)
        {
            cBtn[cheseNum - 1] = "cBtn_0";
            tTable[cheseNum - 1] = "T1_0";
        }
        else if (cheseNum == 5)
        {
            cBtn[4] = "cBtn_0";
            tTable[4] = "IN_true";
        }
        else
        {
            tTable[5] = "IN_drop";
            isDrop = true;
        }

        isWarring = false;
    }

    private void OnGUI()
    {
        GUI.matrix = Matrix4x4.Scale(scale);
        GUI.skin = skin;

        GUI.Box(new Rect(0, 0, 1440, 1080), "", "BG");

        GUI.Box(new Rect(224, 243, 0, 0), "現在步驟: 6 /6 ", "title_36P");
        GUI.Box(new Rect(224, 300, 992, 385), "", nameInfo);

        if (!isMenu)
        {
            GUI.Label(new Rect(1350, 160, 0, 0), "返回首頁", "btnTxt");
            GUI.Label(new Rect(88, 922, 0, 0), "上一頁", "btnTxt");
            GUI.Label(new Rect(1350, 922, 0, 0), "結束測驗", "btnTxt");
           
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


            // This top option scores 0 while cheseNum becomes 1, so a zero answer still passes the
            // cheseNum == 0 check on finish.
            if (GUI.Button(new Rect(972, 368, 242, 78), "0    ", tTable[0]))
            {
                cheseNum = 1;
                riskScore = 0;
                OnCheck();
            }
            if (GUI.Button(new Rect(972, 448, 242, 77), "2    ", tTable[1]))
            {
                cheseNum = 2;
                riskScore = 2;
                OnCheck();
            }
            if (GUI.Button(new Rect(972, 527, 242, 77), "4    ", tTable[2]))
            {
                cheseNum = 3;
                riskScore = 4;
                OnCheck();
            }
            if (GUI.Button(new Rect(972, 607, 242, 76), "8    ", tTable[3]))
            {
                cheseNum = 4;
                riskScore = 8;
                OnCheck();
            }
            if (GUI.Button(new Rect(1230, 505, 165, 46), "  3", tTable[4]))
            {
                cheseNum = 5;
                riskScore = 3;
                OnCheck();
            }

            // A first press with the list closed takes the score from dropScore and opens the
            // list. A press while it is open keeps the current values and only marks this option.
            if (GUI.Button(new Rect(1230, 586, 165, 46), "  " + dropScore, tTable[5]))
            {
                if (!isDrop)
                {
                    cheseNum = 6;
                    riskScore = dropScore;
                    OnCheck();
                }
                else
                {
                    cBtn[5] = "cBtn_0";
                    tTable[5] = "IN_true";
                    isDrop = false;
                }

            }

            // Each list item copies its number into cheseNum, riskScore and dropScore and marks
            // slot 5 itself. OnCheck is not called, so the other slots stay cleared from the press
            // that opened the list.
            if (isDrop)
            {
                if (GUI.Button(new Rect(1275, 630, 120, 46), "5", dropList))
                {
                    cheseNum = 5;
                    riskScore = 5;
                    dropScore = 5;
                    cBtn[5] = "cBtn_0";
                    tTable[5] = "IN_true";
                    isDrop = false;
                }

                if (GUI.Button(new Rect(1275, 673, 120, 46), "6", dropList))
                {
                    cheseNum = 6;
                    riskScore = 6;
                    dropScore = 6;
                    cBtn[5] = "cBtn_0";
                    tTable[5] = "IN_true";
                    isDrop = false;
                }

                if (GUI.Button(new Rect(1275, 717, 120, 46), "7", dropList))
                {
                    cheseNum = 7;
                    riskScore = 7;
                    dropScore = 7;
                    cBtn[5] = "cBtn_0";
                    tTable[5] = "IN_true";
                    isDrop = false;
                }
            }

            // Drawn after the buttons, so this box and the markers lie on top of them.
            GUI.Box(new Rect(1230, 459, 165, 46), "", "inBox");
            GUI.Box(new Rect(1092, 398, 21, 21), "", cBtn[0]);
            GUI.Box(new Rect(1092, 477, 21, 21), "", cBtn[1]);
            GUI.Box(new Rect(1092, 556, 21, 21), "", cBtn[2]);
            GUI.Box(new Rect(1092, 635, 21, 21), "", cBtn[3]);
            GUI.Box(new Rect(1335, 518, 21, 21), "", cBtn[4]);
            GUI.Box(new Rect(1335, 599, 21, 21), "", cBtn[5]);

            if (GUI.Button(new Rect(37, 947, 102, 102), "", "backBtn"))
            {
                SceneManager.LoadScene("T1_5");
            }

            // riskScore 0 is a valid answer here; only cheseNum == 0 means nothing was picked.
            if (GUI.Button(new Rect(1300, 947, 102, 102), "", "okBtn"))
            {
                if (cheseNum == 0)
                {
                    isWarring = true;
                }
                else
                {
                    SceneManager.LoadScene("ReportPage");
                }
            }

            if (GUI.Button(new Rect(1300, 36, 102, 102), "", "remenuBtn"))
            {
                isMenu = true;
            }
        }
        else
        {
            // The dialog is drawn over the background, step label and info box above, which both
            // branches share.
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
