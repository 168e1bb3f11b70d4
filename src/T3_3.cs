/*
 * Runs step 4 of an assessment as an immediate-mode GUI page where the user picks one of three
 * table rows, storing a selection index and a risk score in static fields that outlast scene
 * loads. Awake fixes a screen scale, Start clears the selection, and each OnGUI pass redraws the
 * page and handles clicks. A row click stores its pair and calls OnCheck to restyle the rows. The
 * isMenu and isDetail flags cover the page with yes/no dialogs that either close or load another
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class T3_3 : MonoBehaviour
{
	float baseW = 1440;
	float baseH = 1080;
	bool canBeTouch;
	private int testNum;
	int type;

	public static int cheseNum;
	public static int riskScore;

	bool isWarring;
	bool isDetail;
	public GUIStyle[] cBtn = new GUIStyle[3];
	public GUIStyle[] tTable = new GUIStyle[3];
	bool isMenu;
	void Awake()
	{
		canBeTouch = false;
		// Ratio of the real screen to the 1440×1080 layout. On a 1920×1080 screen it is (1.333, 1,
		// 1), and OnGUI applies it so every hard-coded rect stretches to fit.
		scale = new Vector3(Screen.width / baseW, Screen.height / baseH, 1);
		InvokeRepeating("CanTouch", 0.5f, 0.3f); //防雙點
	}
	void CanTouch()
	{
		canBeTouch = true;
		// CancelInvoke stops the repeating call, so CanTouch runs only once, 0.5 s after Awake.
		CancelInvoke();
	}

    void Start()
    {
		testNum = menu.testNum;
		isWarring = false;
		// Static fields survive scene changes, so they are zeroed on every entry; cheseNum 0 means
		// nothing is chosen yet.
		cheseNum = 0;
		riskScore = 0;
    }
    void Update()
    {
    }
	void OnCheck()
    {
		// Every row is reset to the unselected style, then only index cheseNum - 1 gets the
		// selected one; a row click sets cheseNum to 1–3 before calling this. The strings become
		// styles of those names through GUIStyle's implicit conversion, and clearing isWarring
		// hides the warning once a choice exists.
		for (int i = 0; i < 3; i++)
        {
			cBtn[i] = "cBtn_1";
			tTable[i] = "null";
		}
			cBtn[cheseNum-1] = "cBtn_0";
			tTable[cheseNum-1] = "T1_0";
			isWarring = false;
    }


	private Vector3 scale;
	public GUISkin skin;
	public GUIStyle nameInfo;
	public GUIStyle note;
	void OnGUI()
	{
		GUI.matrix = Matrix4x4.Scale(scale);
		GUI.skin = skin;
		GUI.Box(new Rect(0, 0, 1440, 1080), "", "BG");
		GUI.Box(new Rect(224, 210, 0, 0), "現在步驟: 4 /8 ", "title_36P");

		GUI.Box(new Rect(120, 270, 1200, 445), "", nameInfo);

		if (!isMenu)
		{

			if (isWarring) //還沒選
				GUI.Box(new Rect(224, 936, 992, 107), "", "warringImg");

			//title
			if (testNum == 1)
				GUI.Box(new Rect(70, 85, 787, 62), "", "title_1");
			else if (testNum == 2)
				GUI.Box(new Rect(70, 85, 934, 62), "", "title_2");
			else if (testNum == 3)
				GUI.Box(new Rect(70, 85, 967, 62), "", "title_3");

			if (isDetail)
			{

				GUI.Box(new Rect(0, 0, 1440, 1080), "", "BBG");
				GUI.Box(new Rect(251, 361, 938, 358), "", "warring");
				GUI.Box(new Rect(720, 480, 0, 0), "是否進行詳細評估？", "txt_40p");

				if (GUI.Button(new Rect(370, 560, 340, 98), "否", "btn_M1"))
				{
					isDetail = false;

				}
				if (GUI.Button(new Rect(730, 560, 340, 98), "是", "btn_M2"))
				{
					SceneManager.LoadScene("T3_3_2");

				}
			}
			else
			{
				GUI.Label(new Rect(1350, 160, 0, 0), "返回首頁", "btnTxt");
				GUI.Label(new Rect(88, 922, 0, 0), "上一頁", "btnTxt");
				GUI.Label(new Rect(1350, 922, 0, 0), "下一頁", "btnTxt");

				//表格文字
				if (GUI.Button(new Rect(1023, 352, 294, 118), "0      ", tTable[0]))
				{

					// Each row sets an index and a score: row 1 gives (1, 0), row 2 gives (2, 2)
					// and row 3 gives (3, 4).
					cheseNum = 1;
					riskScore = 0;

					OnCheck();
				}
				if (GUI.Button(new Rect(1023, 473, 294, 119), "2      ", tTable[1]))
				{

					cheseNum = 2;
					riskScore = 2;

					OnCheck();
				}
				if (GUI.Button(new Rect(1023, 594, 294, 118), "4      ", tTable[2]))
				{

					cheseNum = 3;
					riskScore = 4;

					OnCheck();
				}

				//表格選項
				GUI.Box(new Rect(1170, 401, 21, 21), "", cBtn[0]);
                GUI.Box(new Rect(1170, 520, 21, 21), "", cBtn[1]);
				GUI.Box(new Rect(1170, 642, 21, 21), "", cBtn[2]);


				//=========頁面
				if (GUI.Button(new Rect(37, 947, 102, 102), "", "backBtn"))
				{
					SceneManager.LoadScene("T3_1_2");
				}
				if (GUI.Button(new Rect(1300, 947, 102, 102), "", "nextBtn"))
				{
					if (cheseNum == 0)
						isWarring = true;
					else
					{
						SceneManager.LoadScene("T3_4");
					}
				}
				if (GUI.Button(new Rect(1300, 36, 102, 102), "", "remenuBtn"))
				{
					isMenu = true;
				}

				//連結按鈕
				GUI.Box(new Rect(120, 760, 0, 0), "*欲進行更詳盡之評估(含:抓握方式、握柄設計、抓握表面)請點選右側連結", "title_32P_R");
				if (GUI.Button(new Rect(1180, 750, 144, 60), "", "connBtn"))
				{
					isDetail = true;

				}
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
