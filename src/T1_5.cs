/*
 * Draws step 5 of 6 of a multiple-choice screen with Unity's immediate-mode GUI and stores the
 * chosen answer in the static cheseNum and riskScore. Each OnGUI pass scales a 1440x1080 layout to
 * the screen and draws the options. A click on an option goes through OnCheck, which restyles
 * every option so that only the chosen one is marked. The last option opens a small list whose
 * pick sets the score to 5, 6 or 7. Next is refused with a warning until an answer exists, and the
 * home button swaps the page for a confirm dialog.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class T1_5 : MonoBehaviour
{
    /// <summary>
    /// Design resolution: every Rect below is in these units, and GUI.matrix stretches them to the
    /// real screen.
    /// </summary>
    private float baseW = 1440f;
    private float baseH = 1080f;
    private bool isWarring;
    private bool isMenu;
    private bool canBeTouch;
    private int testNum;

    /// <summary>
    /// These are static, so the values outlive this scene when the next one loads. Start clears
    /// both to 0, so coming back to this step forgets the answer.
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
    /// Per-option marker and button styles, indexed by option position minus one. OnCheck
    /// overwrites them with skin styles looked up by name, so whatever the Inspector sets here is
    /// replaced on the first pick.
    /// </summary>
    public GUIStyle[] cBtn = new GUIStyle[6];
    public GUIStyle[] tTable = new GUIStyle[6];

    /// <summary>
    /// isDrop is true while the 5/6/7 list is open. dropScore is the number shown on the last
    /// option and the score that option gives when pressed.
    /// </summary>
    bool isDrop = false;
    int dropScore = 6;

    private void Awake()
    {
        canBeTouch = false;
        // Computed only once. For a 1920x1080 screen this gives (1.333, 1, 1), so x = 1440 lands
        // on the right edge.
        scale = new Vector3(Screen.width / baseW, Screen.height / baseH, 1);
        // The first call comes after 0.5 s. CanTouch then cancels every pending Invoke on this
        // behaviour, so the 0.3 s repeat never fires.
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
        // Only values 1 to 3 draw a title in OnGUI; any other value leaves the title area empty.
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
    /// Called only from OnGUI button handlers after cheseNum is set, and GUI.skin is already
    /// assigned there, so the string-to-GUIStyle conversions below resolve against that skin.
    /// cheseNum must be at least 1, or the index below becomes -1.
    /// </summary>
    void OnCheck()
    {
        isDrop = false;
        // Every option is cleared first so that at most one stays marked.
        for (int i = 0; i < 6; i++)
        {
            cBtn[i] = "cBtn_1";
            tTable[i] = "null";
        }
        tTable[4] = "IN_null";
        tTable[5] = "IN_null";
        

        // Example: cheseNum 3 marks cBtn[2] and tTable[2]. A cheseNum of 6 or more only switches
        // the last option to its open look and shows the list, leaving its marker unset until a
        // list item or a second press.
        if (cheseNum <= 4)
        {
            cBtn[cheseNum - 1] = "cBtn_0";
            tTable[cheseNum - 1] = "T1_0";
        }
        else if(cheseNum == 5){
            cBtn[4] = "cBtn_0";
            tTable[4] = "IN_true";
        }else{
            tTable[5] = "IN_drop";
            isDrop = true;
        }

        isWarring = false;
    }

    private void OnGUI()
    {
        // Must come before any drawing so that every Rect is scaled.
        GUI.matrix = Matrix4x4.Scale(scale);
        GUI.skin = skin;

        GUI.Box(new Rect(0, 0, 1440, 1080), "", "BG");

        GUI.Box(new Rect(224, 243, 0, 0), "現在步驟: 5 /6 ", "title_36P");
        GUI.Box(new Rect(224, 300, 992, 392), "", nameInfo);

        // While isMenu is set, the question is hidden and only the confirm dialog below takes
        // clicks.
        if (!isMenu)
        {


            GUI.Label(new Rect(1350, 160, 0, 0), "返回首頁", "btnTxt");
            GUI.Label(new Rect(88, 922, 0, 0), "上一頁", "btnTxt");
            GUI.Label(new Rect(1350, 922, 0, 0), "下一頁", "btnTxt");
            GUI.Box(new Rect(224, 708, 992, 107), "", warring);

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


            // The button text shows the score, and riskScore gets that same value. cheseNum gets
            // the position 1 to 4, which OnCheck uses as the index.
            if (GUI.Button(new Rect(972, 368, 242, 79), "1    ", tTable[0]))
            {
                cheseNum = 1;
                riskScore = 1;
                OnCheck();
            }
            if (GUI.Button(new Rect(972, 449, 242, 79), "2    ", tTable[1]))
            {
                cheseNum = 2;
                riskScore = 2;
                OnCheck();
            }
            if (GUI.Button(new Rect(972, 530, 242, 79), "4    ", tTable[2]))
            {
                cheseNum = 3;
                riskScore = 4;
                OnCheck();
            }
            if (GUI.Button(new Rect(972, 611, 242, 79), "8    ", tTable[3]))
            {
                cheseNum = 4;
                riskScore = 8;
                OnCheck();
            }

            GUI.Box(new Rect(1230, 459, 165, 46), "", "inBox");

            if (GUI.Button(new Rect(1230, 505, 165, 46), "  3", tTable[4]))
            {
                cheseNum = 5;
                riskScore = 3;
                OnCheck();
            }

            // The first press picks the value shown and opens the list. A press while the list is
            // open closes it and marks the answer, keeping the current cheseNum.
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

            // List entries are drawn only while the list is open. Each one writes its number to
            // cheseNum, riskScore and dropScore and marks the last option directly, skipping
            // OnCheck, because OnCheck already cleared the other options when the list opened.
            // Example: opening the list with a press on 6 and then picking 7 sets riskScore to 7,
            // and the button then reads "  7".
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



            // Markers are drawn after the buttons so that they appear on top of them.
            GUI.Box(new Rect(1092, 398, 21, 21), "", cBtn[0]);
            GUI.Box(new Rect(1092, 479, 21, 21), "", cBtn[1]);
            GUI.Box(new Rect(1092, 560, 21, 21), "", cBtn[2]);
            GUI.Box(new Rect(1092, 640, 21, 21), "", cBtn[3]);
            GUI.Box(new Rect(1335, 518, 21, 21), "", cBtn[4]);
            GUI.Box(new Rect(1335, 599, 21, 21), "", cBtn[5]);

            if (GUI.Button(new Rect(37, 947, 102, 102), "", "backBtn"))
            {
                SceneManager.LoadScene("T1_4");
            }

            if (GUI.Button(new Rect(1300, 947, 102, 102), "", "nextBtn"))
            {
                // cheseNum stays 0 from Start until some option is pressed, so this check is what
                // stops the step from being skipped.
                if (cheseNum == 0)
                {
                    isWarring = true;
                }
                else
                {
                    SceneManager.LoadScene("T1_6");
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

            // This style is looked up by name in the skin, not taken from the warring field used
            // above.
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
