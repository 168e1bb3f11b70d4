/*
 * Shows the last questionnaire step with the same scaled OnGUI layout, menu dialog and static
 * cheseNum/riskScore as the earlier steps, offering three options scored 0, 1 and 2. OnCheck
 * highlights the chosen option and its check mark. The finish button loads ReportPage once a
 * choice exists, and back loads T2_3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Runtime.Serialization.Json;

public class T2_4 : MonoBehaviour
{
    //T2_4
    private bool canBeTouch;
    private float baseW = 1440;
    private float baseH = 1080;
    private int testNum;
    private int type;
    /// <summary>
    /// Holds 1 to 3 for a choice or 0 for none. riskScore cannot signal this because the first
    /// option scores 0.
    /// </summary>
    public static int cheseNum;
    public static int riskScore;
    private bool isWarring;
    private bool isMenu;
    private Vector3 scale;
    //StyleIMG
    public GUISkin skin;
    public GUIStyle[] cBtn = new GUIStyle[3];
    public GUIStyle[] tTable = new GUIStyle[3];

    //provisional
    public GUIStyle nameInfo;
    public GUIStyle note;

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
        // Each time the scene starts the choice is cleared and must be made again before
        // finishing.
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
        // Resets all three entries before marking index cheseNum - 1, so cheseNum must be 1 to 3.
        // For example, 2 gives cBtn[1] cBtn_0 and tTable[1] T1_0. Every option here uses T1_0.
        for (int i = 0; i < 3; i++)
        {
            cBtn[i] = "cBtn_1";
            tTable[i] = "null";
        }
        cBtn[cheseNum - 1] = "cBtn_0";
        tTable[cheseNum - 1] = "T1_0";
        isWarring = false;
    }
    void OnGUI()
    {
        GUI.matrix = Matrix4x4.Scale(scale);
        GUI.skin = skin;
        GUI.Box(new Rect(0, 0, 1440, 1080), "", "BG");
        GUI.Box(new Rect(224, 210, 0, 0), "現在步驟: 4 /4 ", "title_36P");

        GUI.Box(new Rect(120, 290, 1200, 445), "", nameInfo);
        if (!isMenu)
        {
            GUI.Label(new Rect(1350, 160, 0, 0), "返回首頁", "btnTxt");
            GUI.Label(new Rect(88, 922, 0, 0), "上一頁", "btnTxt");
            GUI.Label(new Rect(1350, 922, 0, 0), "結束測驗", "btnTxt");
            if (isWarring) { GUI.Box(new Rect(224, 936, 992, 107), "", "warringImg"); }

            if (testNum == 1) { GUI.Box(new Rect(70, 85, 787, 62), "", "title_1"); }
            else if (testNum == 2) { GUI.Box(new Rect(70, 85, 934, 62), "", "title_2"); }
            else if (testNum == 3) { GUI.Box(new Rect(70, 85, 967, 62), "", "title_3"); }

            // Scores 0, 1 and 2 map to cheseNum 1, 2 and 3, so riskScore is always cheseNum - 1 on
            // this page.
            if (GUI.Button(new Rect(1023, 372, 295, 118), "0      ", tTable[0]))
            {
                cheseNum = 1;
                riskScore = 0;
                OnCheck();
            }

            if (GUI.Button(new Rect(1023, 493, 295, 118), "1      ", tTable[1]))
            {
                cheseNum = 2;
                riskScore = 1;
                OnCheck();
            }
            if (GUI.Button(new Rect(1023, 614, 295, 120), "2      ", tTable[2]))
            {
                cheseNum = 3;
                riskScore = 2;
                OnCheck();
            }

            // These are drawn after the buttons so the check marks sit on top.
            GUI.Box(new Rect(1170, 422, 21, 21), "", cBtn[0]);
            GUI.Box(new Rect(1170, 543, 21, 21), "", cBtn[1]);
            GUI.Box(new Rect(1170, 664, 21, 21), "", cBtn[2]);

            if (GUI.Button(new Rect(37, 947, 102, 102), "", "backBtn"))
            {
                SceneManager.LoadScene("T2_3");
            }
            // Finishing needs a choice. With none, the warning banner appears and stays until
            // OnCheck hides it.
            if (GUI.Button(new Rect(1300, 947, 102, 102), "", "okBtn"))
            {
                if (cheseNum == 0) { isWarring = true; }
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
            // The overlay replaces the page while isMenu is true. 否 clears isMenu and redraws the
            // page with the current choice intact; 是 loads Mainmenu.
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
