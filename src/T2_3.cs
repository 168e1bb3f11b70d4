/*
 * Shows step 3 of the questionnaire with the same scaled OnGUI layout, navigation, menu dialog and
 * static cheseNum/riskScore as step 2, but with six slots. Four are plain options, one is a fixed
 * option worth 3, and the last is backed by a drop-down list of 5, 6 or 7. OnCheck restyles the
 * slots after a plain pick and opens the list when the last slot is clicked; picks from the list
 * restyle that slot directly. Forward loads T2_4 and back loads T2_2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Runtime.Serialization.Json;

public class T2_3 : MonoBehaviour
{
    //T2_3
    private bool canBeTouch;
    private float baseW = 1440;
    private float baseH = 1080;
    private int testNum;
    private int type;
    public static int cheseNum;
    public static int riskScore;
    private bool isWarring;
    private bool isMenu;
    private Vector3 scale;
    //StyleIMG
    public GUISkin skin;
    public GUIStyle[] cBtn = new GUIStyle[6];
    public GUIStyle[] tTable = new GUIStyle[6];

    //provisional
    public GUIStyle nameInfo;
    public GUIStyle note;

    public GUIStyle dropList;
    /// <summary>
    /// True while the list of 5, 6 and 7 is open under entry 5. OnCheck closes it.
    /// </summary>
    private bool isDrop;
    /// <summary>
    /// Value shown on entry 5 and used as its score. Start sets it to 6, and only a pick from the
    /// list changes it.
    /// </summary>
    private int dropScore;

    private void Awake()
    {
        canBeTouch = false;
        scale = new Vector3(Screen.width / baseW, Screen.height / baseH, 1f);
        InvokeRepeating("CanTouch", 0.5f, 0.3f);
    }
    private void CanTouch() { canBeTouch = true; CancelInvoke(); }
    // Use this for initialization
    void Start()
    {
        testNum = menu.testNum;
        isWarring = false;
        cheseNum = 0;
        riskScore = 0;
        dropScore = 6;
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnCheck()
    {
        isDrop = false;
        for (int i = 0; i < 6; i++)
        {
            cBtn[i] = "cBtn_1";
            tTable[i] = "null";
        }
        // Entries 4 and 5 use the IN_ family of styles, so they reset to IN_null rather than null.
        tTable[4] = "IN_null";
        tTable[5] = "IN_null";
        // cheseNum 1 to 4 marks that plain option, and 5 marks entry 4 (the fixed 3). Any other
        // value, which can reach here only as 6 from entry 5, opens the list without setting a
        // check mark.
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
    void OnGUI()
    {
        GUI.matrix = Matrix4x4.Scale(scale);
        GUI.skin = skin;
        GUI.Box(new Rect(0, 0, 1440, 1080), "", "BG");

        GUI.Box(new Rect(224, 190, 0, 0), "現在步驟: 3 /4 ", "title_36P");

        GUI.Box(new Rect(224, 240, 992, 589), "", nameInfo);
        GUI.Box(new Rect(224, 835, 992, 107), "", note);
        if (!isMenu)
        {
            GUI.Label(new Rect(1350, 160, 0, 0), "返回首頁", "btnTxt");
            GUI.Label(new Rect(88, 922, 0, 0), "上一頁", "btnTxt");
            GUI.Label(new Rect(1350, 922, 0, 0), "下一頁", "btnTxt");
            if (isWarring) { GUI.Box(new Rect(224, 936, 992, 107), "", "warringImg"); }

            if (testNum == 1) { GUI.Box(new Rect(70, 85, 787, 62), "", "title_1"); }
            else if (testNum == 2) { GUI.Box(new Rect(70, 85, 934, 62), "", "title_2"); }
            else if (testNum == 3) { GUI.Box(new Rect(70, 85, 967, 62), "", "title_3"); }

            // Plain options score 1, 2, 4 and 8 for cheseNum 1 to 4.
            if (GUI.Button(new Rect(970, 310, 244, 127), "1      ", tTable[0]))
            {
                cheseNum = 1;
                riskScore = 1;
                OnCheck();
            }

            if (GUI.Button(new Rect(970, 440, 244, 128), "2      ", tTable[1]))
            {
                cheseNum = 2;
                riskScore = 2;
                OnCheck();
            }
            if (GUI.Button(new Rect(970, 570, 244, 127), "4      ", tTable[2]))
            {
                cheseNum = 3;
                riskScore = 4;
                OnCheck();
            }
            if (GUI.Button(new Rect(970, 699, 244, 128), "8      ", tTable[3]))
            {
                cheseNum = 4;
                riskScore = 8;
                OnCheck();
            }
            if (GUI.Button(new Rect(1230, 547, 165, 46), "  3", tTable[4]))
            {
                cheseNum = 5;
                riskScore = 3;
                OnCheck();
            }
            // With the list closed, a click records cheseNum 6 with the current dropScore and,
            // through OnCheck, opens the list. A second click while the list is open closes it and
            // checks entry 5, keeping that choice. For example, with dropScore 6 the first click
            // gives riskScore 6 and an open list, and the next click ticks the box.
            if (GUI.Button(new Rect(1230, 676, 165, 46), "  "+dropScore, tTable[5]))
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
            // This is drawn after entry 5's button in the same pass, so the list appears in the
            // frame that opened it.
            if (isDrop)
            {
                // Each pick from the list sets cheseNum, riskScore and dropScore to the picked
                // number and ticks entry 5 without calling OnCheck. For example, picking 7 after
                // the default leaves the label "  7" and riskScore 7. Picking 5 sets cheseNum 5,
                // the same number the fixed option uses.
                if (GUI.Button(new Rect(1275, 720, 120, 46), "5", dropList))
                {
                    cheseNum = 5;
                    riskScore = 5;
                    dropScore = 5;
                    cBtn[5] = "cBtn_0";
                    tTable[5] = "IN_true";
                    isDrop = false;
                }
                if (GUI.Button(new Rect(1275, 764, 120, 46), "6", dropList))
                {
                    cheseNum = 6;
                    riskScore = 6;
                    dropScore = 6;
                    cBtn[5] = "cBtn_0";
                    tTable[5] = "IN_true";
                    isDrop = false;
                }
                if (GUI.Button(new Rect(1275, 807, 120, 46), "7", dropList))
                {
                    cheseNum = 7;
                    riskScore = 7;
                    dropScore = 7;
                    cBtn[5] = "cBtn_0";
                    tTable[5] = "IN_true";
                    isDrop = false;
                }
            }

            // Check marks go after the buttons so they paint over them.
            GUI.Box(new Rect(1335, 560, 21, 21), "", cBtn[4]);
            GUI.Box(new Rect(1335, 689, 21, 21), "", cBtn[5]);

            GUI.Box(new Rect(1230, 501, 165, 46), "", "inBox");

            GUI.Box(new Rect(1092, 362, 21, 21), "", cBtn[0]);
            GUI.Box(new Rect(1092, 493, 21, 21), "", cBtn[1]);
            GUI.Box(new Rect(1092, 623, 21, 21), "", cBtn[2]);
            GUI.Box(new Rect(1092, 753, 21, 21), "", cBtn[3]);

            if (GUI.Button(new Rect(37, 947, 102, 102), "", "backBtn"))
            {
                SceneManager.LoadScene("T2_2");
            }
            if (GUI.Button(new Rect(1300, 947, 102, 102), "", "nextBtn"))
            {
                // Any non-zero cheseNum passes, list values included; only 0 raises the warning.
                if (cheseNum == 0) { isWarring = true; }
                else
                {
                    SceneManager.LoadScene("T2_4");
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
