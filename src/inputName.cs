/*
 * Collects five text fields for a test record on a fixed 1440x1080 IMGUI layout, then publishes
 * them as static strings with timestamps and loads the scene chosen by menu.testNum. Start reads
 * testNum and mainmenu.platID and clears the form. OnGUI draws either the form or, when isExit,
 * isMenu or isSave is set, one of the confirmation overlays instead. On Android (platID 1) the
 * next button calls OnNext directly; on Windows (platID 2) it sets isSave, which hands off to
 * SaveXML.OnCheck and, once alreadyFile is true, asks whether to reuse the file. Update runs the
 * countdown that ends in OnNext once isNext is set.
 */
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.SceneManagement;

public class inputName : MonoBehaviour {
	public static inputName Instance; //單例模式

	public string dept;//輸入內容
	public string stage;
	public string names;
	public string Tname;
	public string works;
	/// <summary>
	/// OnNext sets these static copies (the save branch of OnGUI also sets dept_input), so they
	/// stay readable after the scene changes.
	/// </summary>
	public static string dept_input;//輸出內容
	public static string stage_input;
	public static string name_input;
	public static string Tname_input;
	public static string works_input;
	public static string day_input;//當地時間
	public static string sec_input;//當地時間
	/// <summary>
	/// OnNext builds this as a 14-digit yyyyMMddHHmmss stamp with a 24-hour hour, unlike sec_input.
	/// </summary>
	public static string saveDay_input;//存檔時間，資料名稱
	//==============
	bool canBeTouch;

	private float baseW = 1440f;//基準解析度
	private float baseH = 1080f;
	//=============
	int testNum;

	bool isMenu;

	//彈窗繼承靜態
	public static bool alreadyFile;
	bool isSave;
	bool isExit;
	public static bool isNext;
	/// <summary>
	/// Countdown in seconds, started at 0.8. OnGUI splits it into 0.1-second slices for the loading
	/// animation.
	/// </summary>
	float saveSec;

	//GUI
	private Vector3 scale;
	public GUISkin skin;
	public GUIStyle nameInfo;
	public GUIStyle nameBluck;
	public GUIStyle Btxt;
	public GUIStyle[] pockman = new GUIStyle[4];

	//============
	int platID;
	//============
	void Awake() {
		canBeTouch = false;
		// Maps the 1440x1080 design coordinates onto the real screen; for example, a 1920x1080
		// screen gives (1.333, 1, 1), stretching the layout horizontally.
		scale = new Vector3(Screen.width / baseW, Screen.height / baseH, 1.0f);//GUIStyle比例
		// CanTouch cancels all invokes on its first call, so this fires once after 0.5 seconds and
		// sets canBeTouch.
		InvokeRepeating("CanTouch", 0.5f, 0.3f);//抗吃球
	}

	void CanTouch () {
		canBeTouch = true;
		CancelInvoke();//關閉Invoke
	}

	void Start () {
		testNum = menu.testNum;
		platID = mainmenu.platID;//抓platform

		isSave = false;
		isExit = false;
		isNext = false;
		saveSec = 0.8f;

		// Clearing in Start also resets static flags such as alreadyFile and isNext, which may
		// still hold values from an earlier visit to this scene.
		OnDelete();
	}

	void Update () {
		// Nothing in this class sets isNext to true. Once something does, OnNext runs on the first
		// frame where saveSec has dropped to zero or below.
		if (isNext) { 
			saveSec -= Time.deltaTime;//歸零進入下一頁

			if (saveSec <= 0) {
				OnNext();
			}
		}
	}

	public void OnDelete() {//清楚欄位
		dept = "";
		stage = "";
		names = "";
		Tname = "";
		works = "";

		isSave = false;
		isExit = false;
		isNext = false;
		alreadyFile = false;
	}

	/// <summary>
	/// Empty fields get placeholder text before being copied to the static outputs.
	/// </summary>
	public void OnNext() {//進入下一頁
		if (dept == "") {
			dept = "未填寫部門";
		}
		if (stage == "") {
			stage = "未填寫站別";
		}
		if (names == "") {
			names = "未填寫姓名";
		}
		if (Tname == "") {
			Tname = "未填寫";
		}
		if (works == "") {
			works = "未填寫";
		}
		else if(works.Length > 20) {
			works = works.Remove(20, (works.Length - 20));
		}

		dept_input = dept;
		stage_input = stage;
		name_input = names;
		Tname_input = Tname;
		works_input = works;
		day_input = System.DateTime.Now.ToString("yyyy/MM/dd");
		// hh is a 12-hour clock, so the morning/afternoon prefix carries the half of the day; at
		// 13:05 this gives the afternoon prefix followed by 01.
		if (System.DateTime.Now.Hour >= 12) {
			sec_input ="下午 "+System.DateTime.Now.ToString("hh點 mm:ss"); //hh時-mm分-ss秒
		}
		else {
			sec_input = "上午 "+System.DateTime.Now.ToString("hh點 mm:ss"); //hh時-mm分-ss秒
		}
		saveDay_input = System.DateTime.Now.ToString("yyyyMMddHHmmss"); //yyyy年-MM月-dd日-hh時-mm分-ss秒

		// Any testNum other than 1, 2 or 3 leaves the scene unchanged.
		if (testNum == 1) {
			SceneManager.LoadScene("T1_1");
		}
		else if(testNum == 2) {
			SceneManager.LoadScene("T2_1");
		}
		else if(testNum == 3) {
			SceneManager.LoadScene("T3_1");
		}
	}

	void OnGUI() {
		// Set on every OnGUI pass so all rects below are in 1440x1080 design units.
		GUI.matrix = Matrix4x4.Scale(scale);
		GUI.skin = skin;
		GUI.Box(new Rect(0, 0, 1440, 1080), "", "BG");
		GUI.Label(new Rect(1350, 160, 0, 0), "返回首頁", "btnTxt");
		GUI.Box(new Rect(224, 250, 992, 473), "", nameInfo);

		if (testNum == 1){
			GUI.Box(new Rect(70, 85, 787, 62), "", "title_1");
		}
		else if(testNum == 2){
			GUI.Box(new Rect(70, 85, 934, 62), "", "title_2");
		}
		else if(testNum == 3){
			GUI.Box(new Rect(70, 85, 967, 62), "", "title_3");
		}

		// Any overlay flag hides the text fields and buttons, so input cannot change while a
		// prompt is shown.
		if (!isSave && !isExit && !isMenu) {
			dept = GUI.TextField(new Rect(502, 341, 700, 48), dept, nameBluck);
			stage = GUI.TextField(new Rect(502, 415, 700, 48), stage, nameBluck);
			names = GUI.TextField(new Rect(502, 489, 700, 48), names, nameBluck);
			Tname = GUI.TextField(new Rect(502, 563, 700, 48), Tname, nameBluck);
			works = GUI.TextField(new Rect(502, 637, 700, 76), works, nameBluck);

			//=========
			GUI.Label(new Rect(88, 1025, 0, 0), "上一頁", "btnTxt");
			GUI.Label(new Rect(1350, 725, 0, 0), "清空欄位", "btnTxt");
			GUI.Label(new Rect(1350, 1025, 0, 0), "下一頁", "btnTxt");

			if (GUI.Button(new Rect(37, 900, 102, 102), "", "backBtn")) {
				isExit = true;
			}

			if (GUI.Button(new Rect(1300, 750, 102, 102), "", "deleteBtn")) {
				OnDelete();
			}

			if (GUI.Button(new Rect(1300, 900, 102, 102), "", "nextBtn")) {
				// Any other platID, including the 0 that mainmenu gives unlisted platforms, makes
				// the next button do nothing.
				if (platID == 1) {
					OnNext();
				}
				else if (platID == 2) {
					isSave = true;
				}
			}

			if (GUI.Button(new Rect(1300, 36, 102, 102), "", "remenuBtn")) {
				isMenu = true;
			}
		}
		else {
			if (isExit) {
				GUI.Box(new Rect(0, 0, 1440, 1080), "", "BBG");
				GUI.Box(new Rect(251, 361, 938, 358), "", "warring");
				GUI.Box(new Rect(720, 480, 0, 0), "是否返回上一頁？", "txt_40p");

				if (GUI.Button(new Rect(370, 560, 340, 98), "否", "btn_M1")) {
					isExit = false;
				}

				if (GUI.Button(new Rect(730, 560, 340, 98), "是", "btn_M2")) {
					SceneManager.LoadScene("Menu");
				}
			}

			if (isMenu) {
				GUI.Box(new Rect(0, 0, 1440, 1080), "", "BBG");
				GUI.Box(new Rect(251, 361, 938, 358), "", "warring");
				GUI.Box(new Rect(720, 480, 0, 0), "是否跳回首頁？", "txt_40p");

				if (GUI.Button(new Rect(370, 560, 340, 98), "否", "btn_M1")){
					isMenu = false;
				}
				
				if (GUI.Button(new Rect(730, 560, 340, 98), "是", "btn_M2")){
					SceneManager.LoadScene("Mainmenu");
				}
			}

			if (isSave) {
				// dept_input is filled here, with the same placeholder as OnNext, before
				// SaveXML.OnCheck is called; this repeats on every OnGUI pass until alreadyFile
				// turns true or isSave is cleared.
				if (!alreadyFile) {
					if (dept == "") {
						dept_input = "未填寫部門";
					}
					else{
						dept_input = dept;
					}

					SaveXML.OnCheck();
				}
				else {
					GUI.Box(new Rect(0, 0, 1440, 1080), "", "BBG");
					GUI.Box(new Rect(251, 361, 938, 358), "", "warring");
					GUI.Box(new Rect(720, 480, 0, 0), "已有此檔案，是否沿用舊的檔案？", "txt_40p");

					if (GUI.Button(new Rect(370, 560, 340, 98), "否", "btn_M1")){
						// Clearing both flags returns to the editable form.
						alreadyFile = false;
						isSave = false;
					}
							
					if (GUI.Button(new Rect(730, 560, 340, 98), "是", "btn_M2")){
						OnNext();
					}
							
					if (isNext) {
						GUI.Box(new Rect(0, 0, 1440, 1080), "", "BG");

						// Each 0.1-second slice of saveSec picks a style, cycling indexes 0 to 3
						// twice over 0.8 seconds; a saveSec of 0.65 shows index 1, and anything at
						// or below 0.1 shows index 3.
						if (saveSec <= 0.8f && saveSec > 0.7f) {
							GUI.Box(new Rect(665, 452, 110, 110), "", pockman[0]);
						}
						else if (saveSec <= 0.7f && saveSec > 0.6f) {
							GUI.Box(new Rect(665, 452, 110, 110), "", pockman[1]);
						}
						else if (saveSec <= 0.6f && saveSec > 0.5f) {
							GUI.Box(new Rect(665, 452, 110, 110), "", pockman[2]);
						}
						else if (saveSec <= 0.5f && saveSec > 0.4f) {
							GUI.Box(new Rect(665, 452, 110, 110), "", pockman[3]);
						}
						else if (saveSec <= 0.4f && saveSec > 0.3f) {
							GUI.Box(new Rect(665, 452, 110, 110), "", pockman[0]);
						}
						else if (saveSec <= 0.3f && saveSec > 0.2f) {
							GUI.Box(new Rect(665, 452, 110, 110), "", pockman[1]);
						}
						else if (saveSec <= 0.2f && saveSec > 0.1f) {
							GUI.Box(new Rect(665, 452, 110, 110), "", pockman[2]);
						}
						else if (saveSec <= 0.1f) {
							GUI.Box(new Rect(665, 452, 110, 110), "", pockman[3]);
						}

						GUI.Label(new Rect(720, 600, 0, 0), "資料庫新建中，請稍後...", Btxt);
					}
				}
			}
		}

	}
}
