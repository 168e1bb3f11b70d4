/*
 * Shows step two of eight: the title picked by menu.testNum, the hand_1 image, and back and next
 * buttons that load T3_1 and T3_2. The return-home button sets isMenu, which swaps the page
 * controls for a yes/no dialog. All Rects are in a 1440×1080 layout scaled to the screen size.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class T3_1_1 : MonoBehaviour {
    private bool canBeTouch;
    private int testNum=0;
    private bool isMenu = false;
    private Vector3 scale;
    public GUISkin skin;
    public GUIStyle hand_1;
    private float baseW = 1440, baseH = 1080;

    void Awake()
    {
        canBeTouch = false;
        // Maps design units to the screen per axis; for example, a 1920×1080 screen gives (1.333,
        // 1, 1).
        scale = new Vector3(Screen.width / baseW, Screen.height / baseH, 1);
        // CanTouch cancels all invokes on its first run, so it fires only once, after 0.5 s.
        InvokeRepeating("CanTouch", 0.5f, 0.3f);
    }

    void CanTouch()
    {
        canBeTouch = true;
        CancelInvoke();
    }

    void Start()
    {
        testNum = menu.testNum;
    }

    void Update()
    {
    }

    void OnGUI()
    {
        GUI.matrix = Matrix4x4.Scale(scale);
        GUI.skin = skin;
        GUI.Box(new Rect(0, 0, 1440, 1080), "", "BG");
        GUI.Box(new Rect(224, 243, 0, 0), "現在步驟: 2 /8 ", "title_36P");
        GUI.Box(new Rect(224, 310, 992, 226), "", hand_1);
        // Drawn before the isMenu check, so the title is painted under the home dialog as well. A
        // testNum outside 1–3 draws none.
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

        if (isMenu == false)
        {
            GUI.Label(new Rect(1350, 160, 0, 0), "返回首頁", "btnTxt");
            GUI.Label(new Rect(88, 922, 0, 0), "上一頁", "btnTxt");
            GUI.Label(new Rect(1350, 922, 0, 0), "下一頁", "btnTxt");
            if (GUI.Button(new Rect(37, 947, 102, 102), "", "backBtn"))
            {
                // T3_1's Start resets cheseNum and riskScore to 0, so going back clears the
                // earlier pick.
                SceneManager.LoadScene("T3_1");
            }
            if (GUI.Button(new Rect(1300, 947, 102, 102), "", "nextBtn"))
            {
                SceneManager.LoadScene("T3_2");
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
                // Closing the dialog brings the page buttons back on the next OnGUI call.
                isMenu = false;
            }
            if (GUI.Button(new Rect(730, 560, 340, 98), "是", "btn_M2"))
            {
                SceneManager.LoadScene("Mainmenu");
            }
        }
    }
}
