/*
 * Runs step 6 of 8 as a three-row single-choice table scoring 0, 1 or 2, stored in static cheseNum
 * and riskScore that Start resets. OnGUI handles each frame's clicks, and a row click stores its
 * pair and restyles the rows via OnCheck. Next loads T3_6 only once a row is chosen, back loads
 * T3_4, and isMenu replaces the controls with a main-menu confirmation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class T3_5 : MonoBehaviour
{
	float baseW = 1440;
	float baseH = 1080;
	bool canBeTouch;
	private int testNum;
	int type;
	public static int cheseNum;
	public static int riskScore;

	bool isWarring;
	public GUIStyle[] cBtn = new GUIStyle[3];
	public GUIStyle[] tTable = new GUIStyle[3];
	bool isMenu;
	void Awake()
	{
		canBeTouch = false;
		// Maps the 1440×1080 layout onto the screen; it is applied as GUI.matrix at the top of
		// every OnGUI call.
		scale = new Vector3(Screen.width / baseW, Screen.height / baseH, 1);
		InvokeRepeating("CanTouch", 0.5f, 0.3f); //防雙點
	}

	void CanTouch()
	{
		canBeTouch = true;
		CancelInvoke();
	}
	void Start()
	{
		testNum = menu.testNum;
		isWarring = false;
		cheseNum = 0;
		riskScore = 0;

	}
	void Update()
	{
	}

	void OnCheck()
	{
		// cheseNum is 1–3 here, so cheseNum - 1 is a valid index for the three-entry arrays, and
		// rows not chosen fall back to the plain style.
		for (int i = 0; i < 3; i++)
		{
			cBtn[i] = "cBtn_1";
			tTable[i] = "null";
		}
		cBtn[cheseNum - 1] = "cBtn_0";
		tTable[cheseNum - 1] = "T1_0";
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
		GUI.Box(new Rect(224, 210, 0, 0), "現在步驟: 6 /8 ", "title_36P");

		GUI.Box(new Rect(120, 270, 1200, 588), "", nameInfo);

		if (!isMenu)
		{

			GUI.Label(new Rect(1350, 160, 0, 0), "返回首頁", "btnTxt");
			GUI.Label(new Rect(88, 922, 0, 0), "上一頁", "btnTxt");
			GUI.Label(new Rect(1350, 922, 0, 0), "下一頁", "btnTxt");

			if (isWarring) //還沒選
				GUI.Box(new Rect(224, 936, 992, 107), "", "warringImg");

			//title
			if (testNum == 1)
				GUI.Box(new Rect(70, 85, 787, 62), "", "title_1");
			else if (testNum == 2)
				GUI.Box(new Rect(70, 85, 934, 62), "", "title_2");
			else if (testNum == 3)
				GUI.Box(new Rect(70, 85, 967, 62), "", "title_3");

			if (GUI.Button(new Rect(1022, 351, 293, 118), "0      ", tTable[0]))
			{

				// Each row's score equals its row number minus one; for example, the middle row
				// stores cheseNum 2 with riskScore 1.
				cheseNum = 1;
				riskScore = 0;

				OnCheck();
			}
			if (GUI.Button(new Rect(1022, 472, 293, 118), "1      ", tTable[1]))
			{

				cheseNum = 2;
				riskScore = 1;

				OnCheck();
			}
			if (GUI.Button(new Rect(1022, 593, 293, 118), "2      ", tTable[2]))
			{

				cheseNum = 3;
				riskScore = 2;

				OnCheck();
			}

			GUI.Box(new Rect(1169, 400, 21, 21), "", cBtn[0]);
			GUI.Box(new Rect(1169, 521, 21, 21), "", cBtn[1]);
			GUI.Box(new Rect(1169, 642, 21, 21), "", cBtn[2]);


			//返回鈕-
			if (GUI.Button(new Rect(37, 947, 102, 102), "", "backBtn"))
			{
				SceneManager.LoadScene("T3_4");

			}
			if (GUI.Button(new Rect(1300, 947, 102, 102), "", "nextBtn"))
			{
				// Clicking next without a choice only raises isWarring, which draws the bottom
				// warning until a row is picked.
				if (cheseNum == 0)
					isWarring = true;
				else
				{
					SceneManager.LoadScene("T3_6");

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
