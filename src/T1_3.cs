/*
 * Draws step 3 of 6. It offers a grid of scored options whose layout depends on the choice made in
 * T1_2. Start reads that choice from T1_2.cheseNum into type. Type 1 shows a 28-button table, and
 * any other value shows a 3-button table. Each button stores its 1-based index in the static
 * cheseNum and its score in the static riskScore, then calls OnCheck to restyle every button so
 * that only the pressed one looks selected. The Next, Back and go-home controls behave as on the
 * other step pages. Next stays blocked, with a warning, until cheseNum is non-zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class T1_3 : MonoBehaviour
{
    float baseW = 1440f;
    float baseH = 1080f;

    private bool isWarring;
    private bool isMenu;

    private bool canBeTouch;

    private int testNum;
    /// <summary>
    /// Copy of T1_2.cheseNum taken in Start. 1 selects the large table, and any other value,
    /// including 0, selects the small one.
    /// </summary>
    private int type;
    public static int cheseNum;
    /// <summary>
    /// Score of the most recent pick, overwritten by each button press and reset to 0 in Start.
    /// Being static, it remains readable after this scene is unloaded.
    /// </summary>
    public static float riskScore;

    private Vector3 scale;
    public GUISkin skin;
    public GUIStyle nTable_1, nTable_2;
    public GUIStyle note, warring;
    /// <summary>
    /// One slot per button in both layouts: indices 0-27 belong to the type 1 table and 28-30 to
    /// the other table. The size must stay 31 because OnCheck walks all 31 entries and buttons
    /// index up to 30.
    /// </summary>
    public GUIStyle[] cBtn = new GUIStyle[31];
    public GUIStyle[] tTable = new GUIStyle[31];


    void Awake()
    {
        canBeTouch = false;
        scale = new Vector3(Screen.width / baseW, Screen.height / baseH, 1);
        // Fires once: CanTouch cancels all invokes on its first run.
        InvokeRepeating("CanTouch", 0.5f, 0.3f );
    }

    void CanTouch() 
    {
        canBeTouch = true;
        CancelInvoke();
    }

	void Start () 
    {
        // Both the score and the pick are reset on entry, so returning from T1_4 starts the page
        // empty and Next warns until something is pressed again.
        riskScore = 0;
        testNum = menu.testNum;
        isWarring = false;
        // Must be read here, before this page's own cheseNum is used, because it comes from the
        // previous scene's static field.
        type = T1_2.cheseNum;
        cheseNum = 0;
	}
	
	void Update () 
    {
		
	}

    /// <summary>
    /// Restyles all 31 buttons from the current cheseNum, so cheseNum must already hold 1-31 when
    /// this is called; 0 would index -1. Every entry is first set to the unselected styles, and
    /// then only slot cheseNum-1 gets the selected ones. Example: the second column's "2" sets
    /// cheseNum 10, so tTable[9] becomes "T1_0" and cBtn[9] becomes "cBtn_0".
    /// </summary>
    void OnCheck()
    {
        for (int i = 0; i < 31; i++)
        {
            cBtn[i] = "cBtn_1";
            tTable[i] = "T_null_0";
        }
        // Picks 29-31 come from the small table, which uses the T2_0 highlight. Picks 1-28 come
        // from the large table and use T1_0.
        if (cheseNum >= 29)
        {
            tTable[cheseNum - 1] = "T2_0";
        }
        else
        {
            tTable[cheseNum - 1] = "T1_0";
        }
        
        cBtn[cheseNum - 1] = "cBtn_0";
        // A successful pick clears any warning left by an earlier press of Next.
        isWarring = false;
    }

    void OnGUI()
    {
        // Scales the 1440x1080 design coordinates used below to the actual screen size.
        GUI.matrix = Matrix4x4.Scale(scale);
        GUI.skin = skin;
        GUI.Box(new Rect(0, 0, 1440, 1080), "", "BG");
        GUI.Box(new Rect(224, 190, 0, 0), "現在步驟: 3 /6 ", "title_36P");

        if (!isMenu)
        {
            if (testNum == 1)
            {
                GUI.Box(new Rect(70, 85, 787, 62), "", "title_1");
            }
            else if(testNum == 2)
            {
                GUI.Box(new Rect(70, 85, 934, 62), "", "title_2");
            }
            else if (testNum == 3)
            {
                GUI.Box(new Rect(70, 85, 967, 62), "", "title_3");
            }

            if (type == 1)
            {
                // Large table with five columns of buttons at x 448, 603, 766, 927 and 1087. They
                // hold 7, 4, 6, 7 and 4 rows, 28 in all, numbered column by column as cheseNum
                // 1-28. Each label is the riskScore that its button sets.
                GUI.Box(new Rect(195, 240, 1050, 740), "", nTable_1);

                if (GUI.Button(new Rect(448, 513, 154, 42), "0.5      ", tTable[0]))
                {
                    cheseNum = 1;
                    riskScore = 0.5f;
                    OnCheck();
                }
                if (GUI.Button(new Rect(448, 556, 154, 43), "1      ", tTable[1]))
                {
                    cheseNum = 2;
                    riskScore = 1;
                    OnCheck();
                }
                if (GUI.Button(new Rect(448, 601, 154, 42), "1.5      ", tTable[2]))
                {
                    cheseNum = 3;
                    riskScore = 1.5f;
                    OnCheck();
                }
                if (GUI.Button(new Rect(448, 644, 154, 42), "2      ", tTable[3]))
                {
                    cheseNum = 4;
                    riskScore = 2;
                    OnCheck();
                }
                if (GUI.Button(new Rect(448, 687, 154, 43), "3      ", tTable[4]))
                {
                    cheseNum = 5;
                    riskScore = 3;
                    OnCheck();
                }
                if (GUI.Button(new Rect(448, 730, 154, 41), "4      ", tTable[5]))
                {
                    cheseNum = 6;
                    riskScore = 4;
                    OnCheck();
                }
                if (GUI.Button(new Rect(448, 773, 154, 43), "5      ", tTable[6]))
                {
                    cheseNum = 7;
                    riskScore = 5;
                    OnCheck();
                }
                // The second column starts at index 7, after the seven rows of the first column.
                // Its scores skip 1.5 and 3 and end at 4.
                if (GUI.Button(new Rect(603, 513, 160, 42), "0.5      ", tTable[7]))
                {
                    cheseNum = 8;
                    riskScore = 0.5f;
                    OnCheck();
                }
                if (GUI.Button(new Rect(603, 556, 160, 43), "1      ", tTable[8]))
                {
                    cheseNum = 9;
                    riskScore = 1;
                    OnCheck();
                }
                if (GUI.Button(new Rect(603, 601, 160, 42), "2      ", tTable[9]))
                {
                    cheseNum = 10;
                    riskScore = 2;
                    OnCheck();
                }
                if (GUI.Button(new Rect(603, 644, 160, 42), "4      ", tTable[10]))
                {
                    cheseNum = 11;
                    riskScore = 4;
                    OnCheck();
                }
                // The third column covers indices 11-16, with scores from 0.5 to 5 but no 1.5.
                if (GUI.Button(new Rect(766, 513, 159, 42), "0.5      ", tTable[11]))
                {
                    cheseNum = 12;
                    riskScore = 0.5f;
                    OnCheck();
                }
                if (GUI.Button(new Rect(766, 556, 159, 43), "1      ", tTable[12]))
                {
                    cheseNum = 13;
                    riskScore = 1;
                    OnCheck();
                }
                if (GUI.Button(new Rect(766, 601, 159, 42), "2      ", tTable[13]))
                {
                    cheseNum = 14;
                    riskScore = 2;
                    OnCheck();
                }
                if (GUI.Button(new Rect(766, 644, 159, 42), "3      ", tTable[14]))
                {
                    cheseNum = 15;
                    riskScore = 3;
                    OnCheck();
                }
                if (GUI.Button(new Rect(766, 687, 159, 43), "4      ", tTable[15]))
                {
                    cheseNum = 16;
                    riskScore = 4;
                    OnCheck();
                }
                if (GUI.Button(new Rect(766, 730, 159, 41), "5      ", tTable[16]))
                {
                    cheseNum = 17;
                    riskScore = 5;
                    OnCheck();
                }
                // The fourth column covers indices 17-23, with the same seven scores as the first
                // column.
                if (GUI.Button(new Rect(927, 513, 158, 42), "0.5      ", tTable[17]))
                {
                    cheseNum = 18;
                    riskScore = 0.5f;
                    OnCheck();
                }
                if (GUI.Button(new Rect(927, 556, 158, 43), "1      ", tTable[18]))
                {
                    cheseNum = 19;
                    riskScore = 1;
                    OnCheck();
                }
                if (GUI.Button(new Rect(927, 601, 158, 42), "1.5      ", tTable[19]))
                {
                    cheseNum = 20;
                    riskScore = 1.5f;
                    OnCheck();
                }
                if (GUI.Button(new Rect(927, 644, 158, 42), "2      ", tTable[20]))
                {
                    cheseNum = 21;
                    riskScore = 2;
                    OnCheck();
                }
                if (GUI.Button(new Rect(927, 687, 158, 43), "3      ", tTable[21]))
                {
                    cheseNum = 22;
                    riskScore = 3;
                    OnCheck();
                }
                if (GUI.Button(new Rect(927, 730, 158, 41), "4      ", tTable[22]))
                {
                    cheseNum = 23;
                    riskScore = 4;
                    OnCheck();
                }
                if (GUI.Button(new Rect(927, 773, 158, 43), "5      ", tTable[23]))
                {
                    cheseNum = 24;
                    riskScore = 5;
                    OnCheck();
                }
                // The fifth column covers indices 24-27, with the same four scores as the second
                // column.
                if (GUI.Button(new Rect(1087, 513, 157, 42), "0.5      ", tTable[24]))
                {
                    cheseNum = 25;
                    riskScore = 0.5f;
                    OnCheck();
                }
                if (GUI.Button(new Rect(1087, 556, 157, 43), "1      ", tTable[25]))
                {
                    cheseNum = 26;
                    riskScore = 1;
                    OnCheck();
                }
                if (GUI.Button(new Rect(1087, 601, 157, 42), "2      ", tTable[26]))
                {
                    cheseNum = 27;
                    riskScore = 2;
                    OnCheck();
                }
                if (GUI.Button(new Rect(1087, 644, 157, 42), "4      ", tTable[27]))
                {
                    cheseNum = 28;
                    riskScore = 4;
                    OnCheck();
                }

                // Selection markers, one per button, placed inside the button's cell. Each
                // column's marker x sits to the right of that column's button x, and the marker
                // rows follow the button rows. They show cBtn_0 only for the slot OnCheck marked.
                GUI.Box(new Rect(532, 524, 21, 21), "", cBtn[0]);
                GUI.Box(new Rect(532, 567, 21, 21), "", cBtn[1]);
                GUI.Box(new Rect(532, 612, 21, 21), "", cBtn[2]);
                GUI.Box(new Rect(532, 655, 21, 21), "", cBtn[3]);
                GUI.Box(new Rect(532, 698, 21, 21), "", cBtn[4]);
                GUI.Box(new Rect(532, 741, 21, 21), "", cBtn[5]);
                GUI.Box(new Rect(532, 784, 21, 21), "", cBtn[6]);
                GUI.Box(new Rect(690, 524, 21, 21), "", cBtn[7]);
                GUI.Box(new Rect(690, 567, 21, 21), "", cBtn[8]);
                GUI.Box(new Rect(690, 612, 21, 21), "", cBtn[9]);
                GUI.Box(new Rect(690, 655, 21, 21), "", cBtn[10]);
                GUI.Box(new Rect(850, 524, 21, 21), "", cBtn[11]);
                GUI.Box(new Rect(850, 567, 21, 21), "", cBtn[12]);
                GUI.Box(new Rect(850, 612, 21, 21), "", cBtn[13]);
                GUI.Box(new Rect(850, 655, 21, 21), "", cBtn[14]);
                GUI.Box(new Rect(850, 698, 21, 21), "", cBtn[15]);
                GUI.Box(new Rect(850, 741, 21, 21), "", cBtn[16]);
                GUI.Box(new Rect(1010, 524, 21, 21), "", cBtn[17]);
                GUI.Box(new Rect(1010, 567, 21, 21), "", cBtn[18]);
                GUI.Box(new Rect(1010, 612, 21, 21), "", cBtn[19]);
                GUI.Box(new Rect(1010, 655, 21, 21), "", cBtn[20]);
                GUI.Box(new Rect(1010, 698, 21, 21), "", cBtn[21]);
                GUI.Box(new Rect(1010, 741, 21, 21), "", cBtn[22]);
                GUI.Box(new Rect(1010, 784, 21, 21), "", cBtn[23]);
                GUI.Box(new Rect(1170, 524, 21, 21), "", cBtn[24]);
                GUI.Box(new Rect(1170, 567, 21, 21), "", cBtn[25]);
                GUI.Box(new Rect(1170, 612, 21, 21), "", cBtn[26]);
                GUI.Box(new Rect(1170, 655, 21, 21), "", cBtn[27]);
            }
            else 
            {
                // Small table used whenever type is not 1, with three full-width buttons that map
                // to cheseNum 29-31 and scores 1, 2 and 4.
                GUI.Box(new Rect(120, 240, 1200, 685), "", nTable_2);

                if (GUI.Button(new Rect(692, 485, 626, 70), "1      ", tTable[28]))
                {
                    cheseNum = 29;
                    riskScore = 1;
                    OnCheck();
                }
                if (GUI.Button(new Rect(692, 557, 626, 72), "2      ", tTable[29]))
                {
                    cheseNum = 30;
                    riskScore = 2;
                    OnCheck();
                }
                if (GUI.Button(new Rect(692, 632, 626, 72), "4      ", tTable[30]))
                {
                    cheseNum = 31;
                    riskScore = 4;
                    OnCheck();
                }

                GUI.Box(new Rect(1005, 508, 21, 21), "", cBtn[28]);
                GUI.Box(new Rect(1005, 582, 21, 21), "", cBtn[29]);
                GUI.Box(new Rect(1005, 658, 21, 21), "", cBtn[30]);
            }

            if (GUI.Button(new Rect(37, 947, 102, 102), "", "backBtn"))
            {
                SceneManager.LoadScene("T1_2");
            }
            if (GUI.Button(new Rect(1300, 947, 102, 102), "", "nextBtn"))
            {
                // cheseNum is 0 only when no button was pressed since Start, because every button
                // sets it to a value from 1 to 31.
                if (cheseNum == 0)
                {
                    isWarring = true;
                }
                else
                {
                    SceneManager.LoadScene("T1_4");
                }
            }
            if (GUI.Button(new Rect(1300, 36, 102, 102), "", "remenuBtn"))
            {
                isMenu = true;
            }

            // Drawn after the buttons so that it is painted over them.
            if (isWarring == true)
            {
                GUI.Box(new Rect(224, 936, 992, 107), "", "warringImg");
            }
            GUI.Label(new Rect(1350, 160, 0, 0), "返回首頁", "btnTxt");
            GUI.Label(new Rect(88, 922, 0, 0), "上一頁", "btnTxt");
            GUI.Label(new Rect(1350, 922, 0, 0), "下一頁", "btnTxt");
            
        }
        else
        {
            // Go-home confirmation. "否" returns to the page and "是" loads Mainmenu. While it is
            // open, no table is drawn, so the pick is kept only in the static fields.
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
