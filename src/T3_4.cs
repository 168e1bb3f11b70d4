/*
 * Runs step 5 of 8 as a four-row single-choice table scoring 0 to 3, kept in this class's own
 * static cheseNum and riskScore. OnGUI redraws every frame. A row click stores its pair and
 * restyles the rows through OnCheck. Next loads T3_5 only once a row is chosen, back returns to
 * T3_3, and a link button opens T3_4_1. The isMenu flag swaps the controls for a main-menu
 * confirmation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class T3_4 : MonoBehaviour
{
	float baseW = 1440;
	float baseH = 1080;
	bool canBeTouch;
	private int testNum;
	int type;
	public static int cheseNum;
	public static int riskScore;

	bool isWarring;
	public GUIStyle[] cBtn = new GUIStyle[4];
	public GUIStyle[] tTable = new GUIStyle[4];
	bool isMenu;
	void Awake()
	{
		canBeTouch = false;
		// Uses the same 1440×1080 base as the other pages; a 1280×720 screen gives (0.889, 0.667,
		// 1).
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
		// Zeroing the statics on each entry drops any earlier choice; 0 marks no choice.
		cheseNum = 0;
		riskScore = 0;

	}
	void Update()
	{
	}

	void OnCheck()
	{
		// Resets all four rows, then highlights index cheseNum - 1, which is 0–3 because the rows
		// set 1–4. The string names are turned into styles of the active skin.
		for (int i = 0; i < 4; i++)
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
		GUI.Box(new Rect(224, 210, 0, 0), "現在步驟: 5 /8 ", "title_36P");

		GUI.Box(new Rect(170, 270, 1100, 580), "", nameInfo);
		// This is drawn outside the isMenu branch, so the note and the panel stay visible behind
		// the menu overlay.
		GUI.Box(new Rect(210, 880, 0, 0), "*欲了解關節活動範圍，請點選右側連結", "title_32P_R");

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

			if (GUI.Button(new Rect(999, 345, 269, 98), "0      ", tTable[0]))
			{

				// Each row's score is one below its index, so rows 1–4 give 0, 1, 2 and 3.
				cheseNum = 1;
				riskScore = 0;

				OnCheck();
			}
			if (GUI.Button(new Rect(999, 444, 269, 99), "1      ", tTable[1]))
			{

				cheseNum = 2;
				riskScore = 1;

				OnCheck();
			}
			if (GUI.Button(new Rect(999, 545, 269, 99), "2      ", tTable[2]))
			{

				cheseNum = 3;
				riskScore = 2;

				OnCheck();
			}
			if (GUI.Button(new Rect(999, 647, 269, 127), "3      ", tTable[3]))
			{

				cheseNum = 4;
				riskScore = 3;

				OnCheck();
			}

			GUI.Box(new Rect(1129, 384, 21, 21), "", cBtn[0]);
			GUI.Box(new Rect(1129, 482, 21, 21), "", cBtn[1]);
			GUI.Box(new Rect(1129, 585, 21, 21), "", cBtn[2]);
			GUI.Box(new Rect(1129, 700, 21, 21), "", cBtn[3]);


			//返回鈕-
			if (GUI.Button(new Rect(37, 947, 102, 102), "", "backBtn"))
			{
				SceneManager.LoadScene("T3_3");

			}
			if (GUI.Button(new Rect(1300, 947, 102, 102), "", "nextBtn"))
			{
				if (cheseNum == 0)
					isWarring = true;
				else
				{
					SceneManager.LoadScene("T3_5");

				}
			}
			if (GUI.Button(new Rect(1300, 36, 102, 102), "", "remenuBtn"))
			{
				isMenu = true;
			}
			if (GUI.Button(new Rect(800, 865, 144, 60), "", "connBtn"))
			{
				SceneManager.LoadScene("T3_4_1");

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
