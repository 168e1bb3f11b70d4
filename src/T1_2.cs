/*
 * Draws step 2 of 6 of a scene-by-scene sequence with Unity's immediate-mode GUI and lets the user
 * pick one of two options, "滾動" or "滑動". The pick goes into the static cheseNum so that T1_3 can
 * read it after this scene is unloaded. Awake fixes a scale from the 1440x1080 design size, and
 * Start resets the pick and copies menu.testNum. OnGUI then redraws every GUI event, showing
 * either the page or a go-home confirmation overlay depending on isMenu. Next shows a warning
 * image instead of moving on until a pick exists.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class T1_2 : MonoBehaviour
{
    /// <summary>
    /// Design resolution. Every Rect in OnGUI is given in these units and the GUI matrix stretches
    /// them to the real screen; for example, a 1920x1080 screen gives a scale of (1.333, 1, 1).
    /// </summary>
    float baseW = 1440f;
    float baseH = 1080f;

    private bool isWarring;
    private bool isMenu;

    private bool canBeTouch;

    private int testNum;
    /// <summary>
    /// Static, so it outlives this scene; T1_3's Start copies it into its own type field. 0 means
    /// nothing is picked, and 1 and 2 are the left and right buttons.
    /// </summary>
    public static int cheseNum;

    private Vector3 scale;
    public GUISkin skin;
    public GUIStyle nameInfo;
    public GUIStyle note, warring;
    public GUIStyle[] cBtn = new GUIStyle[2];
    public GUIStyle[] tTable = new GUIStyle[2];

    /// <summary>
    /// Style pairs for each option button. Index 1 is the look given to the picked button and index
    /// 0 the look given to the other one.
    /// </summary>
    public GUIStyle[] tTable_0 = new GUIStyle[2];
    public GUIStyle[] tTable_1 = new GUIStyle[2];

    void Awake()
    {
        canBeTouch = false;
        scale = new Vector3(Screen.width / baseW, Screen.height / baseH, 1);
        // Set to repeat every 0.3 s after 0.5 s, but CanTouch cancels every invoke on this
        // component on its first run, so it fires only once.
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
        // Reset on every entry to the scene, so coming back from T1_3 forgets the earlier pick and
        // Next warns again until a new one is made.
        cheseNum = 0;
	}
	
	void Update () 
    {
		
	}

    void OnGUI()
    {
        // Must come before any drawing, because every later Rect is in design units and is mapped
        // through this scale.
        GUI.matrix = Matrix4x4.Scale(scale);
        GUI.skin = skin;
        GUI.Box(new Rect(0, 0, 1440, 1080), "", "BG");
        GUI.Box(new Rect(224, 243, 0, 0), "現在步驟: 2 /6 ", "title_36P");

        GUI.Box(new Rect(120, 300, 1200, 240), "", nameInfo);
        if (!isMenu)
        {
            GUI.Label(new Rect(1350, 160, 0, 0), "返回首頁", "btnTxt");
            GUI.Label(new Rect(88, 922, 0, 0), "上一頁", "btnTxt");
            GUI.Label(new Rect(1350, 922, 0, 0), "下一頁", "btnTxt");
            if (isWarring == true)
            {
                GUI.Box(new Rect(224, 936, 992, 107), "", "warringImg");
            }

            // A testNum other than 1, 2 or 3 draws no title.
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
            if (GUI.Button(new Rect(122, 378, 597, 160), "滾動        ", tTable[0]))
            {
                cheseNum = 1;
                // Assigning a string to a GUIStyle looks that style up by name in the current
                // GUI.skin, which was set above. cBtn_0 marks the chosen option and cBtn_1 the
                // other one.
                cBtn[0] = "cBtn_0";
                cBtn[1] = "cBtn_1";
                tTable[0] = tTable_0[1];
                tTable[1] = tTable_1[0];
            }
            if (GUI.Button(new Rect(721, 378, 597, 160), "滑動        ", tTable[1]))
            {
                cheseNum = 2;
                cBtn[0] = "cBtn_1";
                cBtn[1] = "cBtn_0";
                tTable[0] = tTable_0[0];
                tTable[1] = tTable_1[1];
                
            }
            GUI.Box(new Rect(430, 448, 21, 21), "", cBtn[0]);
            GUI.Box(new Rect(1030, 448, 21, 21), "", cBtn[1]);

            if (GUI.Button(new Rect(37, 947, 102, 102), "", "backBtn"))
            {
                SceneManager.LoadScene("T1_1");
            }
            if (GUI.Button(new Rect(1300, 947, 102, 102), "", "nextBtn"))
            {
                // A cheseNum of 0 means no option was chosen, so the warning strip is turned on
                // and T1_3 is not loaded.
                if (cheseNum == 0)
                {
                    isWarring = true;
                }
                else
                {
                    SceneManager.LoadScene("T1_3");
                }
            }
            if (GUI.Button(new Rect(1300, 36, 102, 102), "", "remenuBtn"))
            {
                isMenu = true;
            }
        }
        else
        {
            // Confirmation overlay drawn over the shared background. "否" clears isMenu to return
            // to the page, and "是" loads the Mainmenu scene.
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
