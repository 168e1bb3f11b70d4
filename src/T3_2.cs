/*
 * Draws a 1440×1080 Unity IMGUI page where the user ticks any number of 60 score cells, keeping a
 * running total in the static riskScore. Each cell's button in OnGUI stores its 1-based index in
 * cheseNum and its value in preRiskScore, then calls OnCheck. OnCheck flips that cell in isChese,
 * swaps the styles of the cell and its check box by name, and adds or removes the value. Start
 * clears the selection and the total, so every load of the scene begins empty. The next button
 * leaves for T3_1_2 only when some cell is ticked; otherwise it shows a warning, which the next
 * toggle clears.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class T3_2 : MonoBehaviour
{
	/// <summary>
	/// Set to true by CanTouch about 0.5 s after Awake.
	/// </summary>
	bool canBeTouch;
	/// <summary>
	/// Design resolution. Every Rect in OnGUI is given in this 1440×1080 space and mapped to the
	/// real screen through scale.
	/// </summary>
	float baseW = 1440;
	float baseH = 1080;
	/// <summary>
	/// Copied once in Start. OnGUI picks a title image for 1, 2 or 3 and shows no title for any
	/// other value.
	/// </summary>
	int testNum;
	int type;
	/// <summary>
	/// 1-based index of the cell clicked last, set by its button just before OnCheck. OnCheck
	/// indexes with cheseNum-1, so the value must be 1..60; the 0 left by Start would be out of
	/// range.
	/// </summary>
	public static int cheseNum;
	/// <summary>
	/// Ticked state per cell at index cheseNum-1. Because it is static it outlives a scene load, so
	/// Start has to clear it.
	/// </summary>
	public static bool[] isChese = new bool[60];
	/// <summary>
	/// Style of the small check box drawn over each cell. OnCheck switches it by name between
	/// "cBtn_0" (ticked) and "cBtn_1" (unticked).
	/// </summary>
	public GUIStyle[] cBtn = new GUIStyle[60];
	/// <summary>
	/// Style of each cell's button. A ticked cell gets a style that depends on its block of cells;
	/// an unticked one gets the style named "null".
	/// </summary>
	public GUIStyle[] tTable = new GUIStyle[60];
	/// <summary>
	/// Sum of the values of all ticked cells. It is static, so it keeps its value when another
	/// scene loads and other classes can read it.
	/// </summary>
	public static float riskScore;
	/// <summary>
	/// Value of the cell being toggled. The same number that was added when ticking is subtracted
	/// when unticking, so the total comes back to where it was.
	/// </summary>
	float preRiskScore;
	/// <summary>
	/// Set when next is pressed with nothing ticked, and cleared by any toggle in OnCheck.
	/// </summary>
	bool isWarring;
	/// <summary>
	/// When true, OnGUI draws only the return-to-main-menu dialog, so no cell can be toggled.
	/// </summary>
	bool isMenu;
	Vector3 scale;
	void Awake (){
		canBeTouch = false; 		
		// baseW and baseH are floats, so this is float division, not integer division that would
		// give 0. Example: 1920×1080 gives (1.333, 1, 1) and 1024×768 gives (0.711, 0.711, 1).
		scale = new Vector3 (Screen.width/baseW,Screen.height/baseH, 1);
		// The first call comes after 0.5 s. CanTouch then cancels the repeat, so the 0.3 s
		// interval never fires.
		InvokeRepeating ("CanTouch",0.5f,0.3f);		
	}
	void CanTouch (){		
		canBeTouch = true; 
		// With no arguments this cancels every pending Invoke on this behaviour, not just
		// CanTouch.
		CancelInvoke ();
	}
	/// <summary>
	/// Set as GUI.skin in OnGUI. Style names given as strings, including those assigned in OnCheck,
	/// are looked up in this skin.
	/// </summary>
	public GUISkin skin;
	public GUIStyle nameInfo , note;
	// Use this for initialization
	void Start (){	
		testNum = menu.testNum;	
		isWarring = false;
		// Resets the statics, which would otherwise still hold the last visit's selection and
		// total.
		cheseNum = 0;
		riskScore = 0;
		for (int i = 0; i<60; i++) {
			isChese[i] = false;
		}	
	}	
	// Update is called once per frame
	void Update (){		
	}
	void OnCheck(){
		// Toggles the cell: an unticked cell becomes ticked and adds its value, a ticked one
		// becomes unticked and subtracts it.
		if(!isChese[cheseNum-1]){
			// A string converts to a GUIStyle by looking the name up in the current GUI.skin. This
			// works because OnCheck runs only inside OnGUI, after GUI.skin = skin.
			cBtn[cheseNum-1] = "cBtn_0";		
			// Ticked style by block: cells 1–18 get "T1_0", 19–25 get "T3_0" and 26–60 get "T2_0".
			// Example: cell 22 gets "T3_0".
			if(cheseNum <=18)
				tTable[cheseNum-1] = "T1_0";
			else if(cheseNum <=25 && cheseNum >=19)
				tTable[cheseNum-1] = "T3_0";
			else if(cheseNum >=26)
				tTable[cheseNum-1] = "T2_0";
			// Example: ticking cell 4 (8) and then cell 58 (21) gives 29; unticking cell 4 leaves
			// 21.
			riskScore += preRiskScore;
			isChese[cheseNum-1] = true;
		}
		else{			
			cBtn[cheseNum-1] = "cBtn_1";
			tTable[cheseNum-1] = "null";
			riskScore -= preRiskScore;
			isChese[cheseNum-1] = false;
		}
		// Any toggle hides the "nothing ticked" warning.
		isWarring = false;
	}
	void OnGUI (){				
		// Scales every later Rect from design coordinates to screen pixels; this must come before
		// any drawing.
		GUI.matrix = Matrix4x4.Scale (scale);
		// Must come before the buttons, because OnCheck's by-name style lookups use the current
		// skin.
		GUI.skin = skin;
		// Full-screen background, drawn first so everything after it appears on top.
		GUI.Box (new Rect (0, 0, 1440, 1080),"","BG");			
		GUI.Box (new Rect (224, 190, 0, 0) , "現在步驟: 2 /8  (左手)" , "title_36P");
		GUI.Box (new Rect (700, 195, 0, 0) , "可根據工作站動作內容進行選項複選" , "title_32P_R");
		GUI.Box (new Rect (224, 240, 992, 688) , "" , nameInfo);
		// The grid, the navigation and the warning are drawn only while the dialog is closed.
		if(!isMenu){
			GUI.Label (new Rect (1350, 160, 0, 0), "返回首頁" , "btnTxt");		
			GUI.Label (new Rect (88, 922, 0, 0), "上一頁" , "btnTxt");
			GUI.Label (new Rect (1350, 922, 0, 0), "下一頁" , "btnTxt");
			// The warning bar sits below the grid, above the row of navigation buttons.
			if(isWarring == true){
				GUI.Box (new Rect (224, 936, 992, 107), "" , "warringImg");			
			}
			// Title image by testNum; the widths differ to fit each image.
			if (testNum == 1){			
				GUI.Box (new Rect (70, 85, 787, 62), "" , "title_1");			
			}
			else if (testNum == 2){
				GUI.Box (new Rect (70, 85, 934, 62), "" , "title_2");
			}
			else if (testNum == 3){
				GUI.Box (new Rect (70, 85, 967, 62), "" , "title_3");
			}
			//	left
			if (GUI.Button (new Rect (502, 460, 69, 49), "2     ", tTable [0])) {
				// Every cell's button follows this pattern: set the 1-based index and the value,
				// then call OnCheck. OnGUI runs several times per frame, but GUI.Button returns
				// true only on the click event, so each click toggles once.
				cheseNum = 1;
				preRiskScore = 2;
				OnCheck ();
			}
			if (GUI.Button (new Rect (502, 511, 69, 49), "3     ", tTable [1])) {
				cheseNum = 2;
				preRiskScore = 3;
				OnCheck ();
			}
			if (GUI.Button (new Rect (502, 562, 69, 69), "5     ", tTable [2])) {
				cheseNum = 3;
				preRiskScore = 5;
				OnCheck ();
			}		
			if (GUI.Button (new Rect (502, 633, 69, 85), "8     ", tTable [3])) {
				cheseNum = 4;
				preRiskScore = 8;
				OnCheck ();
			}
			if (GUI.Button (new Rect (502, 720, 69, 85), "12     ", tTable [4])) {
				cheseNum = 5;
				preRiskScore = 12;
				OnCheck ();
			}
			if (GUI.Button (new Rect (502, 807, 69, 68), "19     ", tTable [5])) {
				cheseNum = 6;
				preRiskScore = 19;
				OnCheck ();
			}
			// Second column, cells 7–12. The first three columns share the row heights 49, 49, 69,
			// 85, 85, 68 from y 460, giving six cells each.
			if (GUI.Button (new Rect (574, 460, 69, 49), "1     ", tTable [6])) {
				cheseNum = 7;
				preRiskScore = 1;
				OnCheck ();
			}
			if (GUI.Button (new Rect (574, 511, 69, 49), "1.5     ", tTable [7])) {
				cheseNum = 8;
				preRiskScore = 1.5f;
				OnCheck ();
			}
			if (GUI.Button (new Rect (574, 562, 69, 69), "2     ", tTable [8])) {
				cheseNum = 9;
				preRiskScore = 2;
				OnCheck ();
			}		
			if (GUI.Button (new Rect (574, 633, 69, 85), "4     ", tTable [9])) {
				cheseNum = 10;
				preRiskScore = 4;
				OnCheck ();
			}
			if (GUI.Button (new Rect (574, 720, 69, 85), "6     ", tTable [10])) {
				cheseNum = 11;
				preRiskScore = 6;
				OnCheck ();
			}
			if (GUI.Button (new Rect (574, 807, 69, 68), "9     ", tTable [11])) {
				cheseNum = 12;
				preRiskScore = 9;
				OnCheck ();
			}
			if (GUI.Button (new Rect (645, 460, 69, 49), "0.5     ", tTable [12])) {
				cheseNum = 13;
				preRiskScore = 0.5f;
				OnCheck ();
			}
			if (GUI.Button (new Rect (645, 511, 69, 49), "1     ", tTable [13])) {
				cheseNum = 14;
				preRiskScore = 1;
				OnCheck ();
			}
			if (GUI.Button (new Rect (645, 562, 69, 69), "1     ", tTable [14])) {
				cheseNum = 15;
				preRiskScore = 1;
				OnCheck ();
			}		
			if (GUI.Button (new Rect (645, 633, 69, 85), "2     ", tTable [15])) {
				cheseNum = 16;
				preRiskScore = 2;
				OnCheck ();
			}
			if (GUI.Button (new Rect (645, 720, 69, 85), "3     ", tTable [16])) {
				cheseNum = 17;
				preRiskScore = 3;
				OnCheck ();
			}
			if (GUI.Button (new Rect (645, 807, 69, 68), "4     ", tTable [17])) {
				cheseNum = 18;
				preRiskScore = 4;
				OnCheck ();
			}
			
			// Wider column (141) of cells 19–25, with a seventh row at y 877. OnCheck gives this
			// block its own ticked style.
			if (GUI.Button (new Rect (716, 460, 141, 49), "0      ", tTable [18])) {
				cheseNum = 19;
				preRiskScore = 0;
				OnCheck ();
			}
			if (GUI.Button (new Rect (716, 511, 141, 49), "0      ", tTable [19])) {
				cheseNum = 20;
				preRiskScore = 0;
				OnCheck ();
			}
			if (GUI.Button (new Rect (716, 562, 141, 69), "0      ", tTable [20])) {
				cheseNum = 21;
				preRiskScore = 0;
				OnCheck ();
			}		
			if (GUI.Button (new Rect (716, 633, 141, 85), "0.5        ", tTable [21])) {
				cheseNum = 22;
				preRiskScore = 0.5f;
				OnCheck ();
			}
			if (GUI.Button (new Rect (716, 720, 141, 85), "1      ", tTable [22])) {
				cheseNum = 23;
				preRiskScore = 1;
				OnCheck ();
			}
			if (GUI.Button (new Rect (716, 807, 141, 68), "1      ", tTable [23])) {
				cheseNum = 24;
				preRiskScore = 1;
				OnCheck ();
			}
			if (GUI.Button (new Rect (716, 877, 141, 49), "1      ", tTable [24])) {
				cheseNum = 25;
				preRiskScore = 1;
				OnCheck ();
			}
			
			// Cells 26–60 form five 7-row columns at x 859, 930, 1001, 1073 and 1144.
			if (GUI.Button (new Rect (859, 460, 69, 49), "0     ", tTable [25])) {
				cheseNum = 26;
				preRiskScore = 0;
				OnCheck ();
			}
			if (GUI.Button (new Rect (859, 511, 69, 49), "0     ", tTable [26])) {
				cheseNum = 27;
				preRiskScore = 0;
				OnCheck ();
			}
			if (GUI.Button (new Rect (859, 562, 69, 69), "0.5     ", tTable [27])) {
				cheseNum = 28;
				preRiskScore = 0.5f;
				OnCheck ();
			}		
			if (GUI.Button (new Rect (859, 633, 69, 85), "1     ", tTable [28])) {
				cheseNum = 29;
				preRiskScore = 1;
				OnCheck ();
			}
			if (GUI.Button (new Rect (859, 720, 69, 85), "1     ", tTable [29])) {
				cheseNum = 30;
				preRiskScore = 1;
				OnCheck ();
			}
			if (GUI.Button (new Rect (859, 807, 69, 68), "2     ", tTable [30])) {
				cheseNum = 31;
				preRiskScore = 2;
				OnCheck ();
			}
			if (GUI.Button (new Rect (859, 877, 69, 49), "1     ", tTable [31])) {
				cheseNum = 32;
				preRiskScore = 1;
				OnCheck ();
			}
			if (GUI.Button (new Rect (930, 460, 69, 49), "0.5    ", tTable [32])) {
				cheseNum = 33;
				preRiskScore = 0.5f;
				OnCheck ();
			}
			if (GUI.Button (new Rect (930, 511, 69, 49), "1    ", tTable [33])) {
				cheseNum = 34;
				preRiskScore = 1;
				OnCheck ();
			}
			if (GUI.Button (new Rect (930, 562, 69, 69), "1    ", tTable [34])) {
				cheseNum = 35;
				preRiskScore = 1;
				OnCheck ();
			}		
			if (GUI.Button (new Rect (930, 633, 69, 85), "2    ", tTable [35])) {
				cheseNum = 36;
				preRiskScore = 2;
				OnCheck ();
			}
			if (GUI.Button (new Rect (930, 720, 69, 85), "3    ", tTable [36])) {
				cheseNum = 37;
				preRiskScore = 3;
				OnCheck ();
			}
			if (GUI.Button (new Rect (930, 807, 69, 68), "4    ", tTable [37])) {
				cheseNum = 38;
				preRiskScore = 4;
				OnCheck ();
			}
			if (GUI.Button (new Rect (930, 877, 69, 49), "3    ", tTable [38])) {
				cheseNum = 39;
				preRiskScore = 3;
				OnCheck ();
			}
			if (GUI.Button (new Rect (1001, 460, 70, 49), "1    ", tTable [39])) {
				cheseNum = 40;
				preRiskScore = 1;
				OnCheck ();
			}		
			if (GUI.Button (new Rect (1001, 511, 70, 49), "1.5    ", tTable [40])) {
				cheseNum = 41;
				preRiskScore = 1.5f;
				OnCheck ();
			}
			if (GUI.Button (new Rect (1001, 562, 70, 69), "2    ", tTable [41])) {
				cheseNum = 42;
				preRiskScore = 2;
				OnCheck ();
			}
			if (GUI.Button (new Rect (1001, 633, 70, 85), "4    ", tTable [42])) {
				cheseNum = 43;
				preRiskScore = 4;
				OnCheck ();
			}
			if (GUI.Button (new Rect (1001, 720, 70, 85), "6    ", tTable [43])) {
				cheseNum = 44;
				preRiskScore = 6;
				OnCheck ();
			}
			if (GUI.Button (new Rect (1001, 807, 70, 68), "9    ", tTable [44])) {
				cheseNum = 45;
				preRiskScore = 9;
				OnCheck ();
			}
			if (GUI.Button (new Rect (1001, 877, 70, 49), "6    ", tTable [45])) {
				cheseNum = 46;
				preRiskScore = 6;
				OnCheck ();
			}
			if (GUI.Button (new Rect (1073, 460, 69, 49), "2    ", tTable [46])) {
				cheseNum = 47;
				preRiskScore = 2;
				OnCheck ();
			}
			if (GUI.Button (new Rect (1073, 511, 69, 49), "3    ", tTable [47])) {
				cheseNum = 48;
				preRiskScore = 3;
				OnCheck ();
			}		
			if (GUI.Button (new Rect (1073, 562, 69, 69), "5    ", tTable [48])) {
				cheseNum = 49;
				preRiskScore = 5;
				OnCheck ();
			}
			if (GUI.Button (new Rect (1073, 633, 69, 85), "8    ", tTable [49])) {
				cheseNum = 50;
				preRiskScore = 8;
				OnCheck ();
			}
			if (GUI.Button (new Rect (1073, 720, 69, 85), "12    ", tTable [50])) {
				cheseNum = 51;
				preRiskScore = 12;
				OnCheck ();
			}
			if (GUI.Button (new Rect (1073, 807, 69, 68), "19    ", tTable [51])) {
				cheseNum = 52;
				preRiskScore = 19;
				OnCheck ();
			}
			if (GUI.Button (new Rect (1073, 877, 69, 49), "12    ", tTable [52])) {
				cheseNum = 53;
				preRiskScore = 12;
				OnCheck ();
			}
			if (GUI.Button (new Rect (1144, 460, 70, 49), "3    ", tTable [53])) {
				cheseNum = 54;
				preRiskScore = 3;
				OnCheck ();
			}
			if (GUI.Button (new Rect (1144, 511, 70, 49), "5    ", tTable [54])) {
				cheseNum = 55;
				preRiskScore = 5;
				OnCheck ();
			}		
			if (GUI.Button (new Rect (1144, 562, 70, 69), "8    ", tTable [55])) {
				cheseNum = 56;
				preRiskScore = 8;
				OnCheck ();
			}
			if (GUI.Button (new Rect (1144, 633, 70, 85), "13    ", tTable [56])) {
				cheseNum = 57;
				preRiskScore = 13;
				OnCheck ();
			}
			if (GUI.Button (new Rect (1144, 720, 70, 85), "21    ", tTable [57])) {
				cheseNum = 58;
				preRiskScore = 21;
				OnCheck ();
			}
			if (GUI.Button (new Rect (1144, 807, 70, 68), "33    ", tTable [58])) {
				cheseNum = 59;
				preRiskScore = 33;
				OnCheck ();
			}
			if (GUI.Button (new Rect (1144, 877, 70, 49), "21    ", tTable [59])) {
				cheseNum = 60;
				preRiskScore = 21;
				OnCheck ();
			}						
			
			// Check boxes for cells 1–60, at the same index as their buttons. Each box lies inside
			// its button's rect (541 is within 502–571), and because IMGUI draws in call order
			// they appear over the buttons.
			GUI.Box (new Rect (541, 475, 21, 21), "", cBtn [0]);
			GUI.Box (new Rect (541, 524, 21, 21), "", cBtn [1]);
			GUI.Box (new Rect (541, 586, 21, 21), "", cBtn [2]);
			GUI.Box (new Rect (541, 664, 21, 21), "", cBtn [3]);	
			GUI.Box (new Rect (541, 751, 21, 21), "", cBtn [4]);
			GUI.Box (new Rect (541, 833, 21, 21), "", cBtn [5]);
			GUI.Box (new Rect (613, 475, 21, 21), "", cBtn [6]);
			GUI.Box (new Rect (613, 524, 21, 21), "", cBtn [7]);		
			GUI.Box (new Rect (613, 586, 21, 21), "", cBtn [8]);
			GUI.Box (new Rect (613, 664, 21, 21), "", cBtn [9]);
			GUI.Box (new Rect (613, 751, 21, 21), "", cBtn [10]);
			GUI.Box (new Rect (613, 833, 21, 21), "", cBtn [11]);
			GUI.Box (new Rect (685, 475, 21, 21), "", cBtn [12]);
			GUI.Box (new Rect (685, 524, 21, 21), "", cBtn [13]);
			GUI.Box (new Rect (685, 586, 21, 21), "", cBtn [14]);
			GUI.Box (new Rect (685, 664, 21, 21), "", cBtn [15]);
			GUI.Box (new Rect (685, 751, 21, 21), "", cBtn [16]);
			GUI.Box (new Rect (685, 833, 21, 21), "", cBtn [17]);
			// This column's boxes sit at x 790, inside the wider 716–857 buttons.
			GUI.Box (new Rect (790, 475, 21, 21), "", cBtn [18]);
			GUI.Box (new Rect (790, 524, 21, 21), "", cBtn [19]);
			GUI.Box (new Rect (790, 586, 21, 21), "", cBtn [20]);
			GUI.Box (new Rect (790, 664, 21, 21), "", cBtn [21]);
			GUI.Box (new Rect (790, 751, 21, 21), "", cBtn [22]);
			GUI.Box (new Rect (790, 833, 21, 21), "", cBtn [23]);
			GUI.Box (new Rect (790, 892, 21, 21), "", cBtn [24]);
			GUI.Box (new Rect (900, 475, 21, 21), "", cBtn [25]);
			GUI.Box (new Rect (900, 524, 21, 21), "", cBtn [26]);
			GUI.Box (new Rect (900, 586, 21, 21), "", cBtn [27]);
			GUI.Box (new Rect (900, 664, 21, 21), "", cBtn [28]);
			GUI.Box (new Rect (900, 751, 21, 21), "", cBtn [29]);
			GUI.Box (new Rect (900, 833, 21, 21), "", cBtn [30]);
			GUI.Box (new Rect (900, 892, 21, 21), "", cBtn [31]);
			GUI.Box (new Rect (972, 475, 21, 21), "", cBtn [32]);
			GUI.Box (new Rect (972, 524, 21, 21), "", cBtn [33]);
			GUI.Box (new Rect (972, 586, 21, 21), "", cBtn [34]);
			GUI.Box (new Rect (972, 664, 21, 21), "", cBtn [35]);
			GUI.Box (new Rect (972, 751, 21, 21), "", cBtn [36]);
			GUI.Box (new Rect (972, 833, 21, 21), "", cBtn [37]);
			GUI.Box (new Rect (972, 892, 21, 21), "", cBtn [38]);
			GUI.Box (new Rect (1043, 475, 21, 21), "", cBtn [39]);
			GUI.Box (new Rect (1043, 524, 21, 21), "", cBtn [40]);
			GUI.Box (new Rect (1043, 586, 21, 21), "", cBtn [41]);	
			GUI.Box (new Rect (1043, 664, 21, 21), "", cBtn [42]);
			GUI.Box (new Rect (1043, 751, 21, 21), "", cBtn [43]);	
			GUI.Box (new Rect (1043, 833, 21, 21), "", cBtn [44]);
			GUI.Box (new Rect (1043, 892, 21, 21), "", cBtn [45]);
			GUI.Box (new Rect (1113, 475, 21, 21), "", cBtn [46]);
			GUI.Box (new Rect (1113, 524, 21, 21), "", cBtn [47]);
			GUI.Box (new Rect (1113, 586, 21, 21), "", cBtn [48]);
			GUI.Box (new Rect (1113, 664, 21, 21), "", cBtn [49]);
			GUI.Box (new Rect (1113, 751, 21, 21), "", cBtn [50]);
			GUI.Box (new Rect (1113, 833, 21, 21), "", cBtn [51]);
			GUI.Box (new Rect (1113, 892, 21, 21), "", cBtn [52]);
			GUI.Box (new Rect (1185, 475, 21, 21), "", cBtn [53]);
			GUI.Box (new Rect (1185, 524, 21, 21), "", cBtn [54]);
			GUI.Box (new Rect (1185, 586, 21, 21), "", cBtn [55]);
			GUI.Box (new Rect (1185, 664, 21, 21), "", cBtn [56]);
			GUI.Box (new Rect (1185, 751, 21, 21), "", cBtn [57]);
			GUI.Box (new Rect (1185, 833, 21, 21), "", cBtn [58]);
			GUI.Box (new Rect (1185, 892, 21, 21), "", cBtn [59]);
			// Goes back to scene T3_1. The new scene's Start clears the static selection.
			if (GUI.Button (new Rect (37, 947, 102, 102), "" , "backBtn")) {
				SceneManager.LoadScene("T3_1");
			}
			if (GUI.Button (new Rect (1300, 947, 102, 102), "" , "nextBtn")) {
				// Moving on needs at least one ticked cell; cheseNum holds only the last cell clicked.
				if(System.Array.IndexOf(isChese, true) < 0){
					// Stays on this page and shows the warning box until the next toggle.
					isWarring = true;
				}
				else{
					// riskScore and isChese are static, so the total and selection are still
					// readable after this load.
					SceneManager.LoadScene("T3_1_2");
				}
			}	
			if (GUI.Button (new Rect (1300, 36, 102, 102), "" , "remenuBtn")) {			
				// Opens the confirmation dialog in place of the grid from the next OnGUI pass on.
				isMenu = true;
			}
		}
		else{
			// Dims the page behind the dialog.
			GUI.Box (new Rect (0, 0, 1440, 1080),"","BBG");
			GUI.Box (new Rect (251, 361, 938, 358) , "","warring");
			GUI.Box (new Rect (720, 480, 0, 0) , "是否跳回首頁？" , "txt_40p");		
			if (GUI.Button (new Rect (370, 560, 340, 98), "否" , "btn_M1")) {
				// Closes the dialog and shows the grid again with its selection intact.
				isMenu = false;
			}
			if (GUI.Button (new Rect (730, 560, 340, 98), "是" , "btn_M2")) {
				// Leaves for the main menu scene; the statics keep their values.
				SceneManager.LoadScene("Mainmenu");
			}
		}	
	}
}
