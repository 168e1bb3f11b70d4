/*
 * Draws step 1 of 6, a table of two columns with six exposure-time levels each, using
 * immediate-mode GUI laid out on a 1440 by 1080 canvas. Clicking an option stores its position in
 * cheseNum (1 to 12) and its level in riskScore, records the column in type, and calls OnCheck to
 * restyle the table. Start resets both public statics. The next button loads T1_2 only after a
 * choice is made, the back button loads InputName, and the home button swaps the page for a
 * confirmation dialog driven by isMenu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class T1_1 : MonoBehaviour
{

    //文字比例
    float baseW = 1440f;
    /// <summary>
    /// Design size of the layout. Every rect in OnGUI uses these coordinates and is stretched by
    /// scale.
    /// </summary>
    float baseH = 1080f;

    //canTouch 觸控
    bool canBeTouch;

    //測試方案
    int testNum;

    //選擇的表格欄位
    int type;

    //是否選擇chese
    public static int cheseNum;

    //得分級別
    public static int riskScore;

    //是否提示錯誤
    bool isWarring;

    /// <summary>
    /// When true, OnGUI draws only the return-home dialog instead of the page.
    /// </summary>
    bool isMenu;

    //介面比例
    Vector3 scale;

    //GUISkin 介面
    public GUISkin skin;

    //name資訊
    public GUIStyle nameInfo;
    public GUIStyle note;
    public GUIStyle warring;

    //chose 選項按鈕
    public GUIStyle[] cBtn = new GUIStyle[12];
    //得分按鈕
    public GUIStyle[] tTable = new GUIStyle[12];


    // Awake is called when the script instance is being loaded.
    void Awake()
    {
        //觸控延遲0.5秒重複0.3秒
        canBeTouch = false;

        //按鈕與像素設定
        scale = new Vector3(Screen.width / baseW, Screen.height / baseH, 1);

        // The first call comes after 0.5 seconds, and CanTouch cancels the repeat right away, so
        // the 0.3 second period never fires.
        InvokeRepeating("CanTouch", 0.5f, 0.3f);
    }
    void CanTouch()
    {
        //設定為能觸碰
        canBeTouch = true;

        //刪除
        CancelInvoke();
    }

    // Start is called before the first frame update
    void Start()
    {
        // Scheme number copied once from the menu. It only picks the title image, and values other
        // than 1 to 3 draw no title.
        testNum = menu.testNum;

        //切換說明文字
        isWarring = false;

        // Static values survive scene loads, so they are cleared here. Otherwise the next-button
        // check would pass on a choice left from an earlier visit.
        cheseNum = 0;
        riskScore = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //更新選項與表格樣式
    void OnCheck()
    {
        // Strings convert to GUIStyle by name lookup in the current GUI.skin. That works because
        // OnCheck runs only from inside OnGUI, after the skin is assigned.
        for (int i = 0; i < 12; i++)
        {
            cBtn[i] = "cBtn_1";
        }
        // cheseNum must be between 1 and 12. At 0 this index is -1 and throws, which is why only
        // the option buttons call OnCheck.
        cBtn[cheseNum - 1] = "cBtn_0";


        for (int i = 0; i < 6; i++)
        {
            tTable[i] = "T1_1";
        }
        for (int i = 6; i < 12; i++)
        {
            tTable[i] = "T2_1";
        }
        // Options 1 to 6 form the left column and 7 to 12 the right, each column with its own
        // highlight style. For example, cheseNum 9 resets all rows and then sets tTable[8] and
        // cBtn[8] to the selected styles.
        if (cheseNum <= 6)
        {
            tTable[cheseNum - 1] = "T1_0";
        }
        else
        {
            tTable[cheseNum - 1] = "T2_0";
        }

        // A valid choice clears the warning raised by pressing next with nothing chosen.
        isWarring = false;
    }

     void OnGUI()
    {
        // Scales every rect drawn below. On a 1920 by 1080 screen scale is (1.333, 1, 1), so x
        // 1440 lands at the right edge. scale is set in Awake only, so later resolution changes
        // are not followed.
        GUI.matrix = Matrix4x4.Scale(scale);

        GUI.skin = skin;

        //介面底層
        GUI.Box(new Rect(0, 0, 1440, 1080), "", "BG");

        //介面底層
        GUI.Box(new Rect(224, 210, 0, 0), "現在步驟: 1 /6 ", "title_36P");

        //說明表底層
        GUI.Box(new Rect(170, 280, 1100, 702), "", nameInfo);

        if (isMenu == false)
        {
            //返回首頁按鈕文字
            GUI.Label(new Rect(1350, 160, 0, 0), "返回首頁", "btnTxt");

            //下一頁文字
            GUI.Label(new Rect(88, 922, 0, 0), "上一頁", "btnTxt");
            GUI.Label(new Rect(1350, 922, 0, 0), "下一頁", "btnTxt");

            //警告視窗
            if (isWarring)
            {
                //警告訊息
                GUI.Box(new Rect(224, 936, 992, 107), "", "warringImg");
            }

            //站別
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

            //暴露時間量級
            switch (type)
            {
                // type 0 is the state before any choice, with neither column header highlighted; 1
                // highlights the left header and 2 the right.
                case 0:
                    GUI.Box(new Rect(446, 431, 273, 68), "暴露時間量級", "T1_1");
                    GUI.Box(new Rect(1048, 431, 219, 68), "暴露時間量級", "T2_1");
                    break;

                case 1:
                    GUI.Box(new Rect(446, 431, 273, 68), "暴露時間量級", "T1_0");
                    GUI.Box(new Rect(1048, 431, 219, 68), "暴露時間量級", "T2_1");
                    break;

                case 2:
                    GUI.Box(new Rect(446, 431, 273, 68), "暴露時間量級", "T1_1");
                    GUI.Box(new Rect(1048, 431, 219, 68), "暴露時間量級", "T2_0");
                    break;
            }

            //介面底層
            GUI.Box(new Rect(446, 501, 273, 57), "1      ", tTable[0]);
            GUI.Box(new Rect(446, 560, 273, 58), "2      ", tTable[1]);
            GUI.Box(new Rect(446, 619, 273, 56), "4      ", tTable[2]);
            GUI.Box(new Rect(446, 676, 273, 58), "6      ", tTable[3]);
            GUI.Box(new Rect(446, 735, 273, 57), "8      ", tTable[4]);
            GUI.Box(new Rect(446, 794, 273, 59), "10      ", tTable[5]);
            GUI.Box(new Rect(1048, 501, 220, 57), "1      ", tTable[6]);
            GUI.Box(new Rect(1048, 560, 220, 58), "2      ", tTable[7]);
            GUI.Box(new Rect(1048, 619, 220, 56), "4      ", tTable[8]);
            GUI.Box(new Rect(1048, 676, 220, 58), "6      ", tTable[9]);
            GUI.Box(new Rect(1048, 735, 220, 57), "8      ", tTable[10]);
            GUI.Box(new Rect(1048, 794, 220, 59), "10      ", tTable[11]);


            //chese
            GUI.Box(new Rect(582, 519, 21, 21), "", cBtn[0]);
            GUI.Box(new Rect(582, 578, 21, 21), "", cBtn[1]);
            GUI.Box(new Rect(582, 636, 21, 21), "", cBtn[2]);
            GUI.Box(new Rect(582, 694, 21, 21), "", cBtn[3]);
            GUI.Box(new Rect(582, 753, 21, 21), "", cBtn[4]);
            GUI.Box(new Rect(582, 813, 21, 21), "", cBtn[5]);
            GUI.Box(new Rect(1158, 519, 21, 21), "", cBtn[6]);
            GUI.Box(new Rect(1158, 578, 21, 21), "", cBtn[7]);
            GUI.Box(new Rect(1158, 636, 21, 21), "", cBtn[8]);
            GUI.Box(new Rect(1158, 694, 21, 21), "", cBtn[9]);
            GUI.Box(new Rect(1158, 753, 21, 21), "", cBtn[10]);
            GUI.Box(new Rect(1158, 813, 21, 21), "", cBtn[11]);


            //每個chose文字的按鈕
            if (GUI.Button(new Rect(446, 501, 273, 57), "", "null"))
            {
                // These buttons use the null style over the same rects as the table boxes, so each
                // visible row is its own hit area. The left rows give riskScore 1, 2, 4, 6, 8 and
                // 10 for cheseNum 1 to 6.
                type = 1;
                cheseNum = 1;
                riskScore = 1;
                OnCheck();
            }

            if (GUI.Button(new Rect(446, 560, 273, 58), "", "null"))
            {
                type = 1;
                cheseNum = 2;
                riskScore = 2;
                OnCheck();
            }

            if (GUI.Button(new Rect(446, 619, 273, 56), "", "null"))
            {
                type = 1;
                cheseNum = 3;
                riskScore = 4;
                OnCheck();
            }

            if (GUI.Button(new Rect(446, 676, 273, 58), "", "null"))
            {
                type = 1;
                cheseNum = 4;
                riskScore = 6;
                OnCheck();
            }

            if (GUI.Button(new Rect(446, 735, 273, 57), "", "null"))
            {
                type = 1;
                cheseNum = 5;
                riskScore = 8;
                OnCheck();
            }
            if (GUI.Button(new Rect(446, 794, 273, 59), "", "null"))
            {
                type = 1;
                cheseNum = 6;
                riskScore = 10;
                OnCheck();
            }
            if (GUI.Button(new Rect(1048, 501, 220, 57), "", "null"))
            {
                // The right column repeats the same levels for cheseNum 7 to 12, so cheseNum 9 and
                // cheseNum 3 both give riskScore 4.
                type = 2;
                cheseNum = 7;
                riskScore = 1;
                OnCheck();
            }
            if (GUI.Button(new Rect(1048, 560, 220, 58), "", "null"))
            {
                type = 2;
                cheseNum = 8;
                riskScore = 2;
                OnCheck();
            }
            if (GUI.Button(new Rect(1048, 619, 220, 56), "", "null"))
            {
                type = 2;
                cheseNum = 9;
                riskScore = 4;
                OnCheck();
            }
            if (GUI.Button(new Rect(1048, 676, 220, 58), "", "null"))
            {
                type = 2;
                cheseNum = 10;
                riskScore = 6;
                OnCheck();
            }
            if (GUI.Button(new Rect(1048, 735, 220, 57), "", "null"))
            {
                type = 2;
                cheseNum = 11;
                riskScore = 8;
                OnCheck();
            }
            if (GUI.Button(new Rect(1048, 794, 220, 59), "", "null"))
            {
                type = 2;
                cheseNum = 12;
                riskScore = 10;
                OnCheck();
            }

            //介面上一頁
            if (GUI.Button(new Rect(37, 947, 102, 102), "", "backBtn"))
            {
                // Leaves without clearing the statics; Start resets them on the next visit.
                SceneManager.LoadScene("InputName");
            }

            //介面下一頁
            if (GUI.Button(new Rect(1300, 947, 102, 102), "", "nextBtn"))
            {
                //假如地戴為0
                if(cheseNum == 0)
                {
                    //則顯示警告
                    isWarring = true;
                }
                //假如不為0
                else
                {
                    //則切換scene
                    SceneManager.LoadScene("T1_2");
                }
            }

            //返回首頁
            if (GUI.Button(new Rect(1300, 36, 102, 102), "", "remenuBtn"))
            {
                // Only switches the view. The scene and the current choice are kept until the user
                // confirms.
                isMenu = true;
                
            }
        }
        else
        {
            //介面底層
            GUI.Box(new Rect(0, 0, 1440, 1080), "", "BBG");

            //警告視窗底層
            GUI.Box(new Rect(251, 361, 938, 358), "", "warring");

            //警告文字
            GUI.Box(new Rect(720, 480, 0, 0), "是否跳回首頁？", "txt_40p");

            //繼續編輯;
            if (GUI.Button(new Rect(370, 560, 340, 98), "否", "btn_M1"))
            {
                // Returns to the page with the current choice still set.
                isMenu = false;
            }

            //確認返回首頁;
            if (GUI.Button(new Rect(730, 560, 340, 98), "是", "btn_M2"))
            {
                SceneManager.LoadScene("Mainmenu");
            }

        }
    }
}
