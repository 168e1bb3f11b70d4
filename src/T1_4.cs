/*
 * Draws step 4 of 6 as a 2x2 grid of four scored options. The pressed option's 1-based index goes
 * into the static cheseNum and its score, 1, 2, 2 or 4, into the static integer riskScore. Each
 * button sets all four entries of cBtn and tTable itself, so only the pressed cell shows the
 * selected styles. Start clears the pick and the score on every entry. Next shows a warning until
 * a pick exists and otherwise loads T1_5. Back loads T1_3, and a confirmation overlay handles the
 * return to Mainmenu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class T1_4 : MonoBehaviour
{
    float baseW = 1440f;
    float baseH = 1080f;

    private bool isWarring;
    private bool isMenu;

    private bool canBeTouch;

    private int testNum;
    public static int cheseNum;
    /// <summary>
    /// An int here, unlike T1_3's float riskScore. It holds the score of the last pressed cell, or
    /// 0 before any press.
    /// </summary>
    public static int riskScore;

    private Vector3 scale;
    public GUISkin skin;
    public GUIStyle nameInfo;
    public GUIStyle note, warring;
    /// <summary>
    /// One entry per grid cell, in the order top-left, top-right, bottom-left, bottom-right. This
    /// matches the button and marker order in OnGUI.
    /// </summary>
    public GUIStyle[] cBtn = new GUIStyle[4];
    public GUIStyle[] tTable = new GUIStyle[4];

    void Awake()
    {
        canBeTouch = false;
        scale = new Vector3(Screen.width / baseW, Screen.height / baseH, 1);
        // Fires CanTouch once after 0.5 s, since CanTouch cancels every invoke on its first run.
        InvokeRepeating("CanTouch", 0.5f, 0.3f);
    }

    void CanTouch() 
    {
        canBeTouch = true;
        CancelInvoke();
    }

	void Start () 
    {
        testNum = menu.testNum;
        isWarring = false;
        // Clearing both statics on entry means that coming back from T1_5 requires a fresh pick
        // before Next works.
        riskScore = 0;
        cheseNum = 0;
	}
	
	void Update () 
    {
		
	}

    void OnGUI()
    {
        // Maps the 1440x1080 design layout onto the current screen.
        GUI.matrix = Matrix4x4.Scale(scale);
        GUI.skin = skin;
        GUI.Box(new Rect(0, 0, 1440, 1080), "", "BG");
        GUI.Box(new Rect(224, 223, 0, 0), "現在步驟: 4 /6 ", "title_36P");

        GUI.Box(new Rect(120, 280, 1200, 590), "", nameInfo);
        if (!isMenu)
        {
            GUI.Label(new Rect(1350, 160, 0, 0), "返回首頁", "btnTxt");
            GUI.Label(new Rect(88, 922, 0, 0), "上一頁", "btnTxt");
            GUI.Label(new Rect(1350, 922, 0, 0), "下一頁", "btnTxt");
            if (isWarring == true)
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
            // Top-row cells use the T1_0 highlight and bottom-row cells use T2_0. String
            // assignment resolves each style by name from GUI.skin, and the other three cells are
            // set back to T_null_0 and cBtn_1.
            if (GUI.Button(new Rect(724, 440, 286, 214), "1    ", tTable[0]))
            {
                cheseNum = 1;
                cBtn[0] = "cBtn_0";
                cBtn[1] = "cBtn_1";
                cBtn[2] = "cBtn_1";
                cBtn[3] = "cBtn_1";
                riskScore = 1;
                tTable[0] = "T1_0";
                tTable[1] = "T_null_0";
                tTable[2] = "T_null_0";
                tTable[3] = "T_null_0";
            }
            if (GUI.Button(new Rect(1012, 440, 305, 214), "2    ", tTable[1]))
            {
                cheseNum = 2;
                cBtn[0] = "cBtn_1";
                cBtn[1] = "cBtn_0";
                cBtn[2] = "cBtn_1";
                cBtn[3] = "cBtn_1";
                riskScore = 2;
                tTable[0] = "T_null_0";
                tTable[1] = "T1_0";
                tTable[2] = "T_null_0";
                tTable[3] = "T_null_0";
            }
            // Has the same score, 2, as the top-right cell but a different cheseNum, 3, so later
            // code can tell the two apart.
            if (GUI.Button(new Rect(724, 656, 286, 212), "2    ", tTable[2]))
            {
                cheseNum = 3;
                cBtn[0] = "cBtn_1";
                cBtn[1] = "cBtn_1";
                cBtn[2] = "cBtn_0";
                cBtn[3] = "cBtn_1";
                riskScore = 2;
                tTable[0] = "T_null_0";
                tTable[1] = "T_null_0";
                tTable[2] = "T2_0";
                tTable[3] = "T_null_0";
            }
            if (GUI.Button(new Rect(1012, 656, 305, 212), "4    ", tTable[3]))
            {
                cheseNum = 4;
                cBtn[0] = "cBtn_1";
                cBtn[1] = "cBtn_1";
                cBtn[2] = "cBtn_1";
                cBtn[3] = "cBtn_0";
                riskScore = 4;
                tTable[0] = "T_null_0";
                tTable[1] = "T_null_0";
                tTable[2] = "T_null_0";
                tTable[3] = "T2_0";
            }

            // Selection markers, each drawn inside its own cell. They read the cBtn entries
            // updated by whichever button was last pressed.
            GUI.Box(new Rect(867, 536, 21, 21), "", cBtn[0]);
            GUI.Box(new Rect(1165, 536, 21, 21), "", cBtn[1]);
            GUI.Box(new Rect(867, 751, 21, 21), "", cBtn[2]);
            GUI.Box(new Rect(1165, 751, 21, 21), "", cBtn[3]);

            if (GUI.Button(new Rect(37, 947, 102, 102), "", "backBtn"))
            {
                SceneManager.LoadScene("T1_3");
            }
            if (GUI.Button(new Rect(1300, 947, 102, 102), "", "nextBtn"))
            {
                // cheseNum stays 0 until one of the four cells is pressed, so this blocks the move
                // to T1_5 and shows the warning strip.
                if (cheseNum == 0)
                {
                    isWarring = true;
                }
                else
                {
                    SceneManager.LoadScene("T1_5");
                }
            }
            if (GUI.Button(new Rect(1300, 36, 102, 102), "", "remenuBtn"))
            {
                isMenu = true;
            }
        }
        else
        {
            // Overlay drawn over the background and the info box, which are painted before the
            // isMenu check. "否" closes it and "是" loads Mainmenu.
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
