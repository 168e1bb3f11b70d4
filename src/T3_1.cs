/*
 * Shows step one of eight: a ten-row table where the user picks one value, stored in the static
 * cheseNum (1–10) and riskScore (1 to 5.5 in steps of 0.5). Clicking a row sets both statics, then
 * OnCheck restyles all rows and markers so only the chosen one looks selected. Start clears the
 * statics, and the next button will not leave the scene until a row is chosen. The return-home
 * button swaps the page for a yes/no dialog. All drawing happens in OnGUI on a 1440×1080 layout
 * scaled to the screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class T3_1 : MonoBehaviour
{
    public GUIStyle[] cBtn = new GUIStyle[10];
    public GUIStyle[] tTable = new GUIStyle[10];
    private bool canBeTouch;
    private int testNum = 0, type;
    /// <summary>
    /// Static, so the choice stays readable after this scene unloads. A value of 0 means no row is
    /// picked; 1–10 is the row number.
    /// </summary>
    public static int cheseNum = 0;
    /// <summary>
    /// Tied to the picked row as 0.5 + 0.5 × cheseNum, so row 4 gives 2.5.
    /// </summary>
    public static float riskScore;
    private bool isWarring;
    private bool isMenu = false;
    private Vector3 scale;
    public GUISkin skin;
    public GUIStyle nameInfo, note;
    private float baseW = 1440, baseH = 1080;

    void Awake()
    {
        canBeTouch = false;
        // Per-axis factor from the 1440×1080 design size to the screen. For example, 1920×1080
        // gives (1.333, 1, 1), so widths stretch and heights stay the same.
        scale = new Vector3(Screen.width / baseW, Screen.height / baseH, 1);
        InvokeRepeating("CanTouch", 0.5f, 0.3f);
    }

    void CanTouch()
    {
        canBeTouch = true;
        // CancelInvoke stops the repeat, so CanTouch runs only once, 0.5 s after Awake.
        CancelInvoke();
    }

    void Start()
    {
        testNum = menu.testNum;
        isWarring = false;
        // Because this resets on every load, coming back here from T3_1_1 starts with no
        // selection, and the missing-choice check applies again.
        cheseNum = 0;
        riskScore = 0f;
    }


    void Update()
    {
    }

    void OnCheck()
    {
        // Strings convert to GUIStyle by name lookup in the current GUI.skin. This works because
        // OnCheck is only called from OnGUI after the skin is set.
        for (int i = 0; i < 10; i++)
        {
            cBtn[i] = "cBtn_1";
            tTable[i] = "null";
        }
        // cheseNum is 1-based, so row n maps to index n-1; every caller sets it to 1–10 first. A
        // valid pick also hides the missing-choice warning.
        cBtn[cheseNum-1] = "cBtn_0";
        tTable[cheseNum - 1] = "T1_0";
        isWarring = false;
    }

    void OnGUI()
    {
        // Set on every OnGUI call so that each Rect below is given in 1440×1080 design units.
        GUI.matrix = Matrix4x4.Scale(scale);
        GUI.skin = skin;
        GUI.Box(new Rect(0, 0, 1440, 1080), "", "BG");
        GUI.Box(new Rect(224, 210, 0, 0), "現在步驟: 1 /8 ", "title_36P");
        GUI.Box(new Rect(120, 270, 1200, 675), "", nameInfo);

        // While the home dialog is open, only the dialog is drawn, so none of the page buttons can
        // be clicked.
        if (isMenu == false)
        {
            GUI.Label(new Rect(1350, 160, 0, 0), "返回首頁", "btnTxt");
            GUI.Label(new Rect(88, 922, 0, 0), "上一頁", "btnTxt");
            GUI.Label(new Rect(1350, 922, 0, 0), "下一頁", "btnTxt");
            if (isWarring == true)
            {
                GUI.Box(new Rect(224, 936, 992, 107), "", "warringImg");
            }

            // A testNum outside 1–3 draws no title.
            if(testNum == 1)
            {
                GUI.Box(new Rect(70, 85, 787, 62), "", "title_1");
            }else if(testNum == 2)
            {
                GUI.Box(new Rect(70, 85, 934, 62), "", "title_2");
            }else if(testNum == 3)
            {
                GUI.Box(new Rect(70, 85, 967, 62), "", "title_3");
            }
            
            // Each row uses the tTable style that OnCheck rewrites, so the clicked row looks
            // different from the others on the next repaint.
            if (GUI.Button(new Rect(1019, 427, 298, 51), "1       ",tTable[0]))
            {
                cheseNum = 1;
                riskScore = 1f;
                OnCheck();
            }
            if (GUI.Button(new Rect(1019, 479, 298, 49), "1.5       ",tTable[1]))
            {
                cheseNum = 2;
                riskScore = 1.5f;
                OnCheck();
            }
            if (GUI.Button(new Rect(1019, 530, 298, 50), "2       ",tTable[2]))
            {
                cheseNum = 3;
                riskScore = 2f;
                OnCheck();
            }
            if (GUI.Button(new Rect(1019, 581, 298, 50), "2.5       ",tTable[3]))
            {
                cheseNum = 4;
                riskScore = 2.5f;
                OnCheck();
            }
            if (GUI.Button(new Rect(1019, 633, 298, 50), "3       ",tTable[4]))
            {
                cheseNum = 5;
                riskScore = 3f;
                OnCheck();
            }
            if (GUI.Button(new Rect(1019, 685, 298, 50), "3.5       ",tTable[5]))
            {
                cheseNum = 6;
                riskScore = 3.5f;
                OnCheck();
            }
            if (GUI.Button(new Rect(1019, 737, 298, 50), "4       ",tTable[6]))
            {
                cheseNum = 7;
                riskScore = 4f;
                OnCheck();
            }
            if (GUI.Button(new Rect(1019, 788, 298, 50), "4.5       ",tTable[7]))
            {
                cheseNum = 8;
                riskScore = 4.5f;
                OnCheck();
            }
            if (GUI.Button(new Rect(1019, 840, 298, 50), "5       ",tTable[8]))
            {
                cheseNum = 9;
                riskScore = 5f;
                OnCheck();
            }
            if (GUI.Button(new Rect(1019, 893, 298, 50), "5.5       ",tTable[9]))
            {
                cheseNum = 10;
                riskScore = 5.5f;
                OnCheck();
            }
           
            // Drawn after the row buttons so each marker sits on top of its row; cBtn[i] belongs
            // to row i+1.
            GUI.Box(new Rect(1168, 442, 21, 21), "", cBtn[0]);
            GUI.Box(new Rect(1168, 493, 21, 21), "", cBtn[1]);
            GUI.Box(new Rect(1168, 545, 21, 21), "", cBtn[2]);
            GUI.Box(new Rect(1168, 596, 21, 21), "", cBtn[3]);
            GUI.Box(new Rect(1168, 648, 21, 21), "", cBtn[4]);
            GUI.Box(new Rect(1168, 700, 21, 21), "", cBtn[5]);
            GUI.Box(new Rect(1168, 752, 21, 21), "", cBtn[6]);
            GUI.Box(new Rect(1168, 803, 21, 21), "", cBtn[7]);
            GUI.Box(new Rect(1168, 855, 21, 21), "", cBtn[8]);
            GUI.Box(new Rect(1168, 908, 21, 21), "", cBtn[9]);
            if (GUI.Button(new Rect(37, 947, 102, 102), "", "backBtn"))
            {
                SceneManager.LoadScene("InputName");
            }
            if (GUI.Button(new Rect(1300, 947, 102, 102), "", "nextBtn"))
            {
                // With nothing chosen, the warning image appears on the next repaint and the scene
                // does not change.
                if (cheseNum == 0)
                {
                    isWarring = true; //漏選時跳出警語
                }
                else
                {
                    SceneManager.LoadScene("T3_1_1");
                }
            }
            if (GUI.Button(new Rect(1300, 36, 102, 102), "", "remenuBtn"))
            {
                isMenu = true;
            }
        }
        else //按下回首頁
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
