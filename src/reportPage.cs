/*
 * Shows the final report screen for one of three tests, chosen by menu.testNum. Start reads the
 * static step results (riskScore, cheseNum, isChese) from the T1_*, T2_* or T3_* classes and the
 * basic info from inputName. It computes the total RiskScore as the sum of the step scores times
 * the time score, then fills the txt display strings and the string fields later passed to
 * SaveXML. OnGUI draws the scaled layout and picks a note panel by score band. It also handles the
 * back, save and home buttons and the home confirmation. Update writes the XML file once per save
 * request and, while saveBool is true, counts down before loading the InputName scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;//転場用ライブラリ

public class reportPage : MonoBehaviour {

	/// <summary>
	/// When true, OnGUI draws the return-to-main-menu confirmation dialog instead of the report
	/// details and buttons; the "否" button clears it again.
	/// </summary>
	private bool isMenu;
	/// <summary>
	/// Set false in Awake and set true by CanTouch once, 0.5 s later.
	/// </summary>
	private bool canBeTouch;//發送指令時暫時不接受其他指令

	public static int cheseNum;
	/// <summary>
	/// Every Rect in OnGUI is in this 1440x1080 design space; Awake divides the screen size by it,
	/// so a 1920x1080 screen gives scale (1.333, 1).
	/// </summary>
	float baseW = 1440f;//畫布尺寸 寬
	float baseH = 1080f;//畫布尺寸 高
	/// <summary>
	/// Copied from menu.testNum in Start; 1, 2 and 3 select the PP, LHC and MHO_2 branches
	/// everywhere in this class, and any other value draws no test-specific content.
	/// </summary>
	int testNum;//選擇試驗號碼

	/// <summary>
	/// Static, so the value outlives this scene; Start overwrites it only when testNum is 1, 2 or
	/// 3.
	/// </summary>
	public static float RiskScore;
	int RiskLv;

	/// <summary>
	/// Countdown in seconds for the save overlay: reset to 0.8 in Start, reduced by Update while
	/// saveBool is true, and used by OnGUI to choose animation frames.
	/// </summary>
	float saveSec;
	/// <summary>
	/// Set by the save button only when mainmenu.platID is 2; Update writes one XML file and clears
	/// it, so each click saves once.
	/// </summary>
	bool printBool;
	/// <summary>
	/// This class only resets it to false; while it is true OnGUI shows the saving overlay instead
	/// of the buttons, and Update loads InputName after saveSec runs out.
	/// </summary>
	public static bool saveBool;
	/// <summary>
	/// Indexes 0-5 hold basic info, 6 the total score, 7 the time score and 8 upward the step
	/// scores; test 3 fills up to 14, test 2 only up to 10.
	/// </summary>
	string[] txt = new string[15];
	int[] Rscore = new int[8];


	public GUIStyle []cBtn = new GUIStyle[2];//複選格
	public GUIStyle []tTable = new GUIStyle[2];

	/// <summary>
	/// count holds one score-strip style per test, indexed testNum - 1; pockman holds the four
	/// frames of the saving animation.
	/// </summary>
	public GUIStyle []count = new GUIStyle[3];//風險分數顏色
	public GUIStyle []pockman = new GUIStyle[4];//儲存中的動畫效果
	/// <summary>
	/// Twelve styles = four score bands times three tests; OnGUI picks index 4 * (testNum - 1) +
	/// band.
	/// </summary>
	public GUIStyle []confence = new GUIStyle[12];//可行性提醒
	public GUIStyle []linote = new GUIStyle[3];//法規依據
	public GUIStyle nameInfo;//基本資訊字體顏色
	public GUIStyle note;
	public GUIStyle note_w;

	public GUIStyle warring;//跳回首頁警告
	public GUIStyle arrow;//箭頭

	/// <summary>
	/// In test 3, Start copies Stxt and StxtR into handRiskTxtS1/S2, so the larger of the two
	/// hand-force scores is drawn with StxtR.
	/// </summary>
	public GUIStyle Stxt;//風險等級字顏色
	public GUIStyle StxtR;
	public GUIStyle handRiskTxtS1;
	public GUIStyle handRiskTxtS2;

	public GUIStyle bBG;//黑色背景
	public GUIStyle Btxt;//等待字體
	public GUISkin skin;//自訂義按鈕 皮膚
	public GUIStyle linsence;

	/// <summary>
	/// Sixty "1"/"0" flags copied from T3_2.isChese (and T3_2_1.isChese for the next array) in
	/// MHCInput; each entry is passed as its own argument to SaveXML.SaveMHO_2.
	/// </summary>
	string[] T3_2_Chese = new string[60];
	string[] T3_2_1_Chese = new string[60];

	//輸入值
	public string department;
	public string stage;
	public string Iname;
	public string inputNamer;
	public string work;

	private Vector3 scale;

	/// <summary>
	/// String form of RiskScore, set by AllInput after the score is computed.
	/// </summary>
	public string risk = null;
	public string dayPut = null;
	public string secTime = null;

	//PP輸入
	public string timeType_1 = null;
	public string timeLv_1 = null;

	public string weightType_1 = null;
	public string weightLv_1 = null;

	public string speedType = null;
	public string speedLv = null;

	public string bodyLv_1 = null;

	public string workStatus_1;

	//LHC輸入
	public string timeType_2 = null;
	public string timeLv_2 = null;

	public string weightType_2 = null;
	public string weightLv_2 = null;

	public string bodyLv_2 = null;

	public string workStatus_2 = null;

	//MHO 2輸入
	public string timeLv_3;

	public string powerType_1;
	public string powerLv_1;

	public string powerType_2;
	public string powerLv_2;

	public string powerType;
	public string powerLv;

	public string gripLv;
	public string armLv;
	public string coordLv;

	public string workStatus_3;

	public string bodyLv_3;

	/// <summary>
	/// Test 3 only: the larger of the T3_2 and T3_2_1 scores and the cheseNum of that same station;
	/// on a tie the T3_2_1 values win.
	/// </summary>
	float T3tempLv;
	int cheseNumTemp;//暫存區

	/// <summary>
	/// The scale is computed once here from the screen size at load time.
	/// </summary>
	void Awake(){
		canBeTouch = false;//先切斷指令接收
		scale = new Vector3 (Screen.width / baseW, Screen.height / baseH, 1f);
		// CanTouch calls CancelInvoke(), which stops every Invoke on this component, so the
		// repeating call actually runs only once, 0.5 s after Awake.
		InvokeRepeating("CanTouch", 0.5f, 0.3f);//緩衝指令接收器
	}
	void CanTouch(){
		canBeTouch = true;
		CancelInvoke();//開啟指令接收
	}

	// Use this for initialization
	void Start () {
		testNum = menu.testNum;//試驗號碼設置
		saveSec = 0.8f;
		saveBool = false;
		printBool = false;


		//初始輸入
		txt[0] = "" + inputName.dept_input;
		txt[1] = "" + inputName.stage_input;
		txt[2] = "" + inputName.name_input;
		txt[3] = "" + inputName.Tname_input;
		txt[4] = "" + inputName.day_input;
		txt[5] = "" + inputName.sec_input;



		//PP風險計算與輸入
		if (testNum == 1) {

			// Example: step scores 2, 1, 3, 1 and time score 4 give (2+1+3+1)*4 = 28, which falls
			// in the 25-50 band and shows confence[2].
			RiskScore = (T1_3.riskScore + T1_4.riskScore + T1_5.riskScore + T1_6.riskScore) * T1_1.riskScore;

			txt[6] = "" + RiskScore;//總風險輸入

			txt[7] = "" + T1_1.riskScore;
			txt[8] = "" + T1_3.riskScore;
			txt[9] = "" + T1_4.riskScore;
			txt[10] = "" + T1_5.riskScore;
			txt[11] = "" + T1_6.riskScore;


			PPInput ();

		} else if (testNum == 2) {

			// Test 2 sums three step scores; T2_2 is both in the sum and shown in txt[8].
			RiskScore = (T2_3.riskScore + T2_4.riskScore + T2_2.riskScore) * T2_1.riskScore;

			txt[6] = "" + RiskScore;

			txt[7] = "" + T2_1.riskScore;
			txt[8] = "" + T2_2.riskScore;
			txt[9] = "" + T2_3.riskScore;
			txt[10] = "" + T2_4.riskScore;

			LHCInput ();
		
		} else if (testNum == 3) {
		
			txt[7] = "" + T3_1.riskScore;
			txt[8] = "" + T3_2.riskScore;
			txt[9] = "" + T3_2_1.riskScore;
			txt[10] = "" + T3_3.riskScore;
			txt[11] = "" + T3_4.riskScore;
			txt[12] = "" + T3_5.riskScore;
			txt[13] = "" + T3_6.riskScore;
			txt[14] = "" + T3_7.riskScore;

			//新增測站

			if (T3_2.riskScore > T3_2_1.riskScore) {
				T3tempLv = T3_2.riskScore;
				cheseNumTemp = T3_2.cheseNum;

				handRiskTxtS1 = StxtR;
				handRiskTxtS2 = Stxt;


			} else {
				T3tempLv = T3_2_1.riskScore;
				cheseNumTemp = T3_2_1.cheseNum;

				handRiskTxtS1 = Stxt;
				handRiskTxtS2 = StxtR;
			}

			// Example: T3_2 = 3 and T3_2_1 = 5 pick 5; adding 1, 2, 1, 0, 2 gives 11, and times a
			// time score of 2 gives 22, which is in the 10-25 band.
			RiskScore = (T3tempLv + T3_3.riskScore + T3_4.riskScore + T3_5.riskScore
				+ T3_6.riskScore + T3_7.riskScore) * T3_1.riskScore;

			txt[6] = "" + RiskScore;

			// MHCInput relies on cheseNumTemp and T3tempLv set just above, so it must run after
			// this comparison.
			MHCInput ();	
		}


		// Runs after the test branch so that risk holds the freshly computed RiskScore.
		AllInput (); //基本資訊輸入
	}
	
	// Update is called once per frame
	void Update () {

		if (saveBool == true) { 
			// Counts down from the 0.8 s set in Start; Time.deltaTime makes it frame-rate
			// independent.
			saveSec -= Time.deltaTime;

			if (saveSec <= 0f) {

				SceneManager.LoadScene ("InputName");

			}	
		}

		if (printBool == true) {
			Debug.Log ("save");

			// Chooses the save method from menu.testNum directly; each test writes its own file
			// under Application.dataPath, named after the test and department.
			switch (menu.testNum) {
			case 1:
				SaveXML.SavePP (
					department
					, stage
					, Iname
					, inputNamer
					, work
					, timeType_1
					, timeLv_1 
					, weightType_1
					, weightLv_1
					, speedType
					, speedLv
					, bodyLv_1
					, workStatus_1
					, risk
					, dayPut
					, secTime
					, Application.dataPath + "/KIMPP_"+ department +".xml");
					break;
			case 2:
					SaveXML.SaveLHC (
					department
					, stage
					, Iname
					, inputNamer
					, work
					, timeType_2
					, timeLv_2
					, weightType_2
					, weightLv_2
					, bodyLv_2
					, workStatus_2
					, risk
					, dayPut
					, secTime
					, Application.dataPath + "/KIMLHC_"+ department +".xml");
					break;
			case 3:
					SaveXML.SaveMHO_2 (
					department
					, stage
					, Iname
					, inputNamer
					, work
					, timeLv_3

					, powerLv_1

					, T3_2_Chese [0]
					, T3_2_Chese [1]
					, T3_2_Chese [2]
					, T3_2_Chese [3]
					, T3_2_Chese [4]
					, T3_2_Chese [5]
					, T3_2_Chese [6]
					, T3_2_Chese [7]
					, T3_2_Chese [8]
					, T3_2_Chese [9]

					, T3_2_Chese [10]
					, T3_2_Chese [11]
					, T3_2_Chese [12]
					, T3_2_Chese [13]
					, T3_2_Chese [14]
					, T3_2_Chese [15]
					, T3_2_Chese [16]
					, T3_2_Chese [17]
					, T3_2_Chese [18]
					, T3_2_Chese [19]

					, T3_2_Chese [20]
					, T3_2_Chese [21]
					, T3_2_Chese [22]
					, T3_2_Chese [23]
					, T3_2_Chese [24]
					, T3_2_Chese [25]
					, T3_2_Chese [26]
					, T3_2_Chese [27]
					, T3_2_Chese [28]
					, T3_2_Chese [29]

					, T3_2_Chese [30]
					, T3_2_Chese [31]
					, T3_2_Chese [32]
					, T3_2_Chese [33]
					, T3_2_Chese [34]
					, T3_2_Chese [35]
					, T3_2_Chese [36]
					, T3_2_Chese [37]
					, T3_2_Chese [38]
					, T3_2_Chese [39]

					, T3_2_Chese [40]
					, T3_2_Chese [41]
					, T3_2_Chese [42]
					, T3_2_Chese [43]
					, T3_2_Chese [44]
					, T3_2_Chese [45]
					, T3_2_Chese [46]
					, T3_2_Chese [47]
					, T3_2_Chese [48]
					, T3_2_Chese [49]

					, T3_2_Chese [50]
					, T3_2_Chese [51]
					, T3_2_Chese [52]
					, T3_2_Chese [53]
					, T3_2_Chese [54]
					, T3_2_Chese [55]
					, T3_2_Chese [56]
					, T3_2_Chese [57]
					, T3_2_Chese [58]
					, T3_2_Chese [59]

					, powerLv_2

					, T3_2_1_Chese [0]
					, T3_2_1_Chese [1]
					, T3_2_1_Chese [2]
					, T3_2_1_Chese [3]
					, T3_2_1_Chese [4]
					, T3_2_1_Chese [5]
					, T3_2_1_Chese [6]
					, T3_2_1_Chese [7]
					, T3_2_1_Chese [8]
					, T3_2_1_Chese [9]

					, T3_2_1_Chese [10]
					, T3_2_1_Chese [11]
					, T3_2_1_Chese [12]
					, T3_2_1_Chese [13]
					, T3_2_1_Chese [14]
					, T3_2_1_Chese [15]
					, T3_2_1_Chese [16]
					, T3_2_1_Chese [17]
					, T3_2_1_Chese [18]
					, T3_2_1_Chese [19]

					, T3_2_1_Chese [20]
					, T3_2_1_Chese [21]
					, T3_2_1_Chese [22]
					, T3_2_1_Chese [23]
					, T3_2_1_Chese [24]
					, T3_2_1_Chese [25]
					, T3_2_1_Chese [26]
					, T3_2_1_Chese [27]
					, T3_2_1_Chese [28]
					, T3_2_1_Chese [29]

					, T3_2_1_Chese [30]
					, T3_2_1_Chese [31]
					, T3_2_1_Chese [32]
					, T3_2_1_Chese [33]
					, T3_2_1_Chese [34]
					, T3_2_1_Chese [35]
					, T3_2_1_Chese [36]
					, T3_2_1_Chese [37]
					, T3_2_1_Chese [38]
					, T3_2_1_Chese [39]

					, T3_2_1_Chese [40]
					, T3_2_1_Chese [41]
					, T3_2_1_Chese [42]
					, T3_2_1_Chese [43]
					, T3_2_1_Chese [44]
					, T3_2_1_Chese [45]
					, T3_2_1_Chese [46]
					, T3_2_1_Chese [47]
					, T3_2_1_Chese [48]
					, T3_2_1_Chese [49]

					, T3_2_1_Chese [50]
					, T3_2_1_Chese [51]
					, T3_2_1_Chese [52]
					, T3_2_1_Chese [53]
					, T3_2_1_Chese [54]
					, T3_2_1_Chese [55]
					, T3_2_1_Chese [56]
					, T3_2_1_Chese [57]
					, T3_2_1_Chese [58]
					, T3_2_1_Chese [59]

					, powerLv
					, gripLv
					, armLv
					, coordLv
					, workStatus_3
					, bodyLv_3
					, risk
					, dayPut
					, secTime
					, Application.dataPath + "/KIMMHO_"+ department +".xml");
					break;
			}
			//存完
			printBool = false;
		}
	}

	/// <summary>
	/// Copies the basic info into the public fields that Update passes to SaveXML; risk is
	/// formatted from the total score.
	/// </summary>
	void AllInput(){
		department = inputName.dept_input;
		stage = inputName.stage_input;
		Iname = inputName.name_input;
		inputNamer = inputName.Tname_input;
		work = inputName.works_input;

		dayPut = inputName.day_input;
		secTime = inputName.sec_input;

		risk = "" + RiskScore;
	}

	/// <summary>
	/// Turns the PP step choices into label strings and score strings for the PP save.
	/// </summary>
	void PPInput(){
		//PPInput
		if (T1_1.cheseNum <= 6) {
			timeType_1 = "短距離";
		} else {
			timeType_1 = "長距離";
		}
		timeLv_1 = "" + T1_1.riskScore;

		// 7 is caught here first, so the next branch effectively covers 8-11; e.g. cheseNum 9
		// gives the second label and 30 the last one.
		if (T1_3.cheseNum <= 7) {
			weightType_1 = "滾動_無輔具";
		} else if ((T1_3.cheseNum <= 11) && (T1_3.cheseNum >= 7)) {
			weightType_1 = "滾動_手推車";
		} else if ((T1_3.cheseNum <= 17) && (T1_3.cheseNum >= 12)) {
			weightType_1 = "滾動_可轉動";
		} else if ((T1_3.cheseNum <= 24) && (T1_3.cheseNum >= 18)) {
			weightType_1 = "滾動_定向輪";
		} else if ((T1_3.cheseNum <= 28) && (T1_3.cheseNum >= 25)) {
			weightType_1 = "滾動_吊臂";
		} else if (T1_3.cheseNum >= 29) {
			weightType_1 = "滑動";
		}
		weightLv_1 = "" + T1_3.riskScore;

		speedLv = "" + T1_4.riskScore;
		// Only choices 1-4 set a label; any other value leaves speedType unchanged, null on a
		// fresh page.
		switch (T1_4.cheseNum) {
		case 1:
			speedType = "低和慢";
			break;
		case 2:
			speedType = "低和快";
			break;
		case 3:
			speedType = "高和慢";
			break;
		case 4:
			speedType = "高和快";
			break;
		default:
			break;
		}

		bodyLv_1 = "" + T1_5.riskScore;
		workStatus_1 = "" + T1_6.riskScore;
	}

	/// <summary>
	/// Three T2_1 ranges: up to 6, 7-12, and anything above 12.
	/// </summary>
	void LHCInput(){
		if (T2_1.cheseNum <= 6) {
			timeType_2 = "抬舉或放置";
		} else if (T2_1.cheseNum <= 12 && T2_1.cheseNum >= 7) {
			timeType_2 = "握持";
		} else {
			timeType_2 = "搬運";
		}
		timeLv_2 = "" + T2_1.riskScore;

		if (T2_2.cheseNum <= 5) {
			weightType_2 = "男性";
		} else {
			weightType_2 = "女性";
		}
		weightLv_2 = "" + T2_2.riskScore;

		bodyLv_2 = "" + T2_3.riskScore;
		workStatus_2 = "" + T2_4.riskScore;
	}
	/// <summary>
	/// Builds the MHO_2 save fields: three force labels, the level strings and the 60-flag arrays
	/// for both hand-force stations.
	/// </summary>
	void MHCInput(){

		//風險時間
		timeLv_3 = "" + T3_1.riskScore;

		//風險訊號
		if (cheseNumTemp <= 6) {
			powerType = "握持_60至31";
		} else if (cheseNumTemp >= 7 && cheseNumTemp <= 12) {
			powerType = "握持_30至16";
		} else if (cheseNumTemp >= 13 && cheseNumTemp <= 18) {
			powerType = "握持_15至4";
		} else if (cheseNumTemp >= 19 && cheseNumTemp <= 25) {
			powerType = "握持_4、移動_1";
		} else if (cheseNumTemp >= 26 && cheseNumTemp <= 32) {
			powerType = "移動_1至4";
		} else if (cheseNumTemp >= 33 && cheseNumTemp <= 39) {
			powerType = "移動_5至15";
		} else if (cheseNumTemp >= 40 && cheseNumTemp <= 46) {
			powerType = "移動_16至30";
		} else if (cheseNumTemp >= 47 && cheseNumTemp <= 53) {
			powerType = "移動_31至60";
		} else if (cheseNumTemp >= 54) {
			powerType = "移動_60";
		}

		//推動力量1
		if (T3_2.cheseNum <= 6) {
			powerType_1 = "握持_60至31";
		} else if (T3_2.cheseNum >= 7 && T3_2.cheseNum <= 12) {
			powerType_1 = "握持_30至16";
		} else if (T3_2.cheseNum >= 13 && T3_2.cheseNum <= 18) {
			powerType_1 = "握持_15至4";
		} else if (T3_2.cheseNum >= 19 && T3_2.cheseNum <= 25) {
			powerType_1 = "握持_4、移動_1";
		} else if (T3_2.cheseNum >= 26 && T3_2.cheseNum <= 32) {
			powerType_1 = "移動_1至4";
		} else if (T3_2.cheseNum >= 33 && T3_2.cheseNum <= 39) {
			powerType_1 = "移動_5至15";
		} else if (T3_2.cheseNum >= 40 && T3_2.cheseNum <= 46) {
			powerType_1 = "移動_16至30";
		} else if (T3_2.cheseNum >= 47 && T3_2.cheseNum <= 53) {
			powerType_1 = "移動_31至60";
		} else if (T3_2.cheseNum >= 54) {
			powerType_1 = "移動_60";
		}

		//推動力量2
		if (T3_2_1.cheseNum <= 6) {
			powerType_2 = "握持_60至31";
		} else if (T3_2_1.cheseNum >= 7 && T3_2_1.cheseNum <= 12) {
			powerType_2 = "握持_30至16";
		} else if (T3_2_1.cheseNum >= 13 && T3_2_1.cheseNum <= 18) {
			powerType_2 = "握持_15至4";
		} else if (T3_2_1.cheseNum >= 19 && T3_2_1.cheseNum <= 25) {
			powerType_2 = "握持_4、移動_1";
		} else if (T3_2_1.cheseNum >= 26 && T3_2_1.cheseNum <= 32) {
			powerType_2 = "移動_1至4";
		} else if (T3_2_1.cheseNum >= 33 && T3_2_1.cheseNum <= 39) {
			powerType_2 = "移動_5至15";
		} else if (T3_2_1.cheseNum >= 40 && T3_2_1.cheseNum <= 46) {
			powerType_2 = "移動_16至30";
		} else if (T3_2_1.cheseNum >= 47 && T3_2_1.cheseNum <= 53) {
			powerType_2 = "移動_31至60";
		} else if (T3_2_1.cheseNum >= 54) {
			powerType_2 = "移動_60";
		}

		powerLv_1 = "" + T3_2.riskScore;
		powerLv_2 = "" + T3_2_1.riskScore;
		// powerLv is the level that entered RiskScore, the larger of powerLv_1 and powerLv_2.
		powerLv = "" + T3tempLv;

		gripLv = "" + T3_3.riskScore;
		armLv = "" + T3_4.riskScore;
		coordLv = "" + T3_5.riskScore;

		workStatus_3 = "" + T3_6.riskScore;
		bodyLv_3 = "" + T3_7.riskScore;

		// Requires T3_2.isChese and T3_2_1.isChese to have at least 60 entries, matching the 60
		// flags SaveMHO_2 takes for each.
		for (int i = 0; i < 60; i++) {
			if (T3_2.isChese [i]) {
				T3_2_Chese [i] = "1";
			} else {
				T3_2_Chese [i] = "0";
			}

			if (T3_2_1.isChese [i]) {
				T3_2_1_Chese [i] = "1";
			} else {
				T3_2_1_Chese [i] = "0";
			}
		}
	}


	void OnGUI () {

		// Scales all following drawing, so every Rect below uses 1440x1080 design coordinates.
		GUI.matrix = Matrix4x4.Scale (scale);
		GUI.skin = skin;

		GUI.Box (new Rect (0f, 0f, 1440f, 1080f), "", "BG");//底色
		GUI.Box (new Rect (170f, 180f, 1110f, 810f), "", nameInfo);//背景條
			
		//風險試驗
		if (testNum == 1) {
			GUI.Box (new Rect (70f, 85f, 787f, 62f), "", "title_1");//title

			GUI.Box (new Rect (170f, 555f, 1110f, 91f), "", count [0]);

			// Zero-size rects draw only the text, so placement follows the style's alignment
			// around that point.
			GUI.Box (new Rect (240f, 607f, 0f, 0f), "" + txt [8], Stxt);//試驗分數
			GUI.Box (new Rect (370f, 607f, 0f, 0f), "" + txt [9], Stxt);
			GUI.Box (new Rect (533f, 607f, 0f, 0f), "" + txt [10], Stxt);
			GUI.Box (new Rect (680f, 607f, 0f, 0f), "" + txt [11], Stxt);

			GUI.Box (new Rect (830f, 607f, 0f, 0f), "" + txt [7], Stxt);//風險時間
			GUI.Box (new Rect (945f, 607f, 0f, 0f), "" + txt [6], Stxt);//風險分數

			//第二階段風險分數
			if (RiskScore < 10){
				GUI.Box(new Rect (170f, 643f, 1110f, 347f), "", confence [0]);
			}else if (RiskScore < 25 && RiskScore >= 10){
				GUI.Box(new Rect (170f, 643f, 1110f, 347f), "", confence [1]);
			}else if (RiskScore < 50 && RiskScore >= 25){
				GUI.Box(new Rect (170f, 643f, 1110f, 347f), "", confence [2]);
			}else if (RiskScore >= 50){
				GUI.Box(new Rect (170f, 643f, 1110f, 347f), "", confence [3]);
			}	

			GUI.Box (new Rect (230f, 1005f, 983f, 65f), "", linote[0]);//法規

		} else if (testNum == 2) {
						
			GUI.Box (new Rect (70f, 85f, 934f, 62f), "", "title_2");//title

			GUI.Box (new Rect (170f, 555f, 1110f, 91f), "", count [1]);

			GUI.Box (new Rect (240f, 607f, 0f, 0f), "" + txt [8], Stxt);//試驗分數
			GUI.Box (new Rect (370f, 607f, 0f, 0f), "" + txt [9], Stxt);
			GUI.Box (new Rect (512f, 607f, 0f, 0f), "" + txt [10], Stxt);

			GUI.Box (new Rect (660f, 607f, 0f, 0f), "" + txt [7], Stxt);//每天時間
			GUI.Box (new Rect (775f, 607f, 0f, 0f), "" + txt [6], Stxt);//風險分數

			//第二階段風險分數
			if (RiskScore < 10){
				GUI.Box(new Rect (170f, 643f, 1110f, 347f), "", confence [4]);
			}else if (RiskScore < 25 && RiskScore >= 10){
				GUI.Box(new Rect (170f, 643f, 1110f, 347f), "", confence [5]);
			}else if (RiskScore < 50 && RiskScore >= 25){
				GUI.Box(new Rect (170f, 643f, 1110f, 347f), "", confence [6]);
			}else if (RiskScore >= 50){
				GUI.Box(new Rect (170f, 643f, 1110f, 347f), "", confence [7]);
			}

			GUI.Box (new Rect (230f, 1005f, 929f, 43f),"", linote[1]);//法規
			
		} else if (testNum == 3) {			
							
			GUI.Box (new Rect (70f, 85f, 967f, 62f), "", "title_3");//title

			GUI.Box (new Rect (170f, 555f, 1110f, 91f), "", count [2]);

			GUI.Box (new Rect (258f, 607f, 0f, 0f), "" + txt [8], handRiskTxtS1);//試驗分數_1
			GUI.Box (new Rect (409f, 607f, 0f, 0f),"" + txt [9], handRiskTxtS2);//試驗分數_2
			GUI.Box (new Rect (542f, 607f, 0f, 0f), "" + txt [10], Stxt);
			GUI.Box (new Rect (681f, 607f, 0f, 0f), "" + txt [11], Stxt);
			GUI.Box (new Rect (820f, 607f, 0f, 0f), "" + txt [12], Stxt);
			GUI.Box (new Rect (926f, 607f, 0f, 0f), "" + txt [13], Stxt);
			GUI.Box (new Rect (1011f, 607f, 0f, 0f), "" + txt [14], Stxt);

			GUI.Box (new Rect (1123f, 607f, 0f, 0f), "" + txt [7], Stxt);//風險時間
			GUI.Box (new Rect (1239f, 607f, 0f, 0f), "" + txt [6], Stxt);//風險分數

			//第二階段風險分數
			if (RiskScore < 10){
				GUI.Box(new Rect (170f, 643f, 1110f, 347f), "", confence [8]);
			}else if (RiskScore < 25 && RiskScore >= 10){
				GUI.Box(new Rect (170f, 643f, 1110f, 347f), "", confence [9]);
			}else if (RiskScore < 50 && RiskScore >= 25){
				GUI.Box(new Rect (170f, 643f, 1110f, 347f), "", confence [10]);
			}else if (RiskScore >= 50){
				GUI.Box(new Rect (170f, 643f, 1110f, 347f), "", confence [11]);
			}

			GUI.Box (new Rect (230f, 1005f, 979f, 44f),"", linote[2]);//法規
		} 

		// This whole branch ends in return, so the confirmation block below draws only when isMenu
		// is true; it then covers the background, title and scores drawn above.
		if (isMenu == false) { 
			
			GUI.Label (new Rect (1350f, 160f, 0f, 0f), "返回首頁", "btnTxt");//返回首頁_按鈕
			GUI.Label (new Rect (88f, 922f, 0f, 0f), "上一頁", "btnTxt");//上一頁_按鈕
			GUI.Label (new Rect (1350f, 922f, 0f, 0f), "儲存", "btnTxt");//儲存_按鈕



		//基本資訊
		GUI.Box (new Rect (470f, 257f, 0f, 0f), "" + txt [0], note);//基本資料欄1-1
		GUI.Box (new Rect (1030f, 257f, 0f, 0f), "" + txt [1], note);
		GUI.Box (new Rect (470f, 315f, 0f, 0f), "" + txt [2], note);
		GUI.Box (new Rect (1030f, 315f, 0f, 0f), "" + txt [3], note);
		GUI.Box (new Rect (470f, 376f, 0f, 0f), "" + txt [4], note);
		GUI.Box (new Rect (1030f, 376f, 0f, 0f), "" + txt [5], note);

		GUI.Box (new Rect (830f, 488f, 0f, 0f), "" + txt [6], note_w);


		// Buttons exist only while not saving; once saveBool is true the else branch draws the
		// overlay instead.
		if (saveBool == false) {

		// Each test returns to the scene of its own last step.
		if (GUI.Button (new Rect (37f, 947f, 102f, 102f),"", "backBtn")) {// 第二至回上一頁
				//前端返回
				if (testNum == 1) {
					SceneManager.LoadScene ("T1_6");
				} else if (testNum == 2) {
					SceneManager.LoadScene ("T2_4");
				} else if (testNum == 3) {
					SceneManager.LoadScene ("T3_7");
				}
			}
		
			// The screenshot flag is set on every platform, but an XML file is written only when
			// platID is 2.
			if (GUI.Button (new Rect (1300f, 947f, 102f, 102f), "", "writeBtn")) {// 儲存

				if (mainmenu.platID == 2) {
					printBool = true;
				}
                Screenshot.printScreen = true;
            }
					
				// Opens the confirmation dialog instead of leaving the scene at once.
				if (GUI.Button (new Rect (1300f, 36f, 102f, 102f), "", "remenuBtn")) {// 第二至回首頁
					isMenu = true;
				}

			
		} else {
			// Covers the report with the background, then shows the animation, the waiting text
			// and the title.
			GUI.Box (new Rect (0, 0, 1440f, 1080f), "", "BG");

				// Four frames repeat twice over the 0.8 s countdown, one frame per 0.1 s: 0.8-0.7
				// shows frame 0, 0.4-0.3 frame 0 again, and 0.1 or less frame 3 until the scene
				// changes.
				if (saveSec <= 0.8f && saveSec > 0.7f) {
				GUI.Box (new Rect (665f, 452f, 110f, 110f), "", pockman [0]);
				} else if (saveSec <= 0.7f && saveSec > 0.6f) {
				GUI.Box (new Rect (665f, 452f, 110f, 110f), "", pockman [1]);
				} else if (saveSec <= 0.6f && saveSec > 0.5f) {
				GUI.Box (new Rect (665f, 452f, 110f, 110f), "", pockman [2]);
				} else if (saveSec <= 0.5f && saveSec > 0.4f) {
				GUI.Box (new Rect (665f, 452f, 110f, 110f), "", pockman [3]);
				} else if (saveSec <= 0.4f && saveSec > 0.3f) {
				GUI.Box (new Rect (665f, 452f, 110f, 110f), "", pockman [0]);
				} else if (saveSec <= 0.3f && saveSec > 0.2f) {
				GUI.Box (new Rect (665f, 452f, 110f, 110f), "", pockman [1]);
				} else if (saveSec <= 0.2f && saveSec > 0.1f) {
				GUI.Box (new Rect (665f, 452f, 110f, 110f), "", pockman [2]);
				} else if (saveSec <= 0.1f) {
				GUI.Box (new Rect (665f, 452f, 110f, 110f), "", pockman [3]);
				}
				GUI.Label (new Rect (720f, 600f, 0f, 0f), "儲存中，請稍後...", Btxt);
				if (testNum == 1) {
					GUI.Box (new Rect (70f, 60f, 996f, 79f), "", "title_1");//title
				} else if (testNum == 2) {
					GUI.Box (new Rect (70f, 60f, 1180f, 79f), "", "title_2");//title
				} else if (testNum == 3) {
					GUI.Box (new Rect (70f, 60f, 1223f, 79f), "", "title_3");//title
				}
			}

		// Drawn last in both the normal and saving states, so it stays above the overlay.
		GUI.Box (new Rect (455f, 30f, 830f, 27f), "", linsence);
		return;
		}

		// Dark full-screen box plus warning panel; "否" returns to the report and "是" loads
		// Mainmenu.
		if (isMenu == true) {
				GUI.Box (new Rect (0, 0, 1440f, 1080f), "", "BBG");
				GUI.Box (new Rect (251f, 361f, 938f, 358f), "", "warring");
				GUI.Box (new Rect (720f, 480, 0f, 0f),"是否跳回首頁？", "txt_40p");
				if (GUI.Button (new Rect (370f, 560f, 340f, 98f), "否", "btn_M1")) {
					isMenu = false;
				} 
				if (GUI.Button (new Rect (730f, 560f, 340f, 98f), "是", "btn_M2")) {
					SceneManager.LoadScene ("Mainmenu");
				}
			}
	}
}
