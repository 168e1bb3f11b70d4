/*
 * Collects the answers from the static input and test pages into string fields when the scene
 * starts, then writes them to an XML file under Application.dataPath once the on-screen print
 * button is pressed. Start first copies the shared header fields, then fills one of three field
 * groups chosen by menu.testNum. OnGUI sets printBoo and Screenshot.printScreen, and the next
 * Update saves the file and sets exportBoo. Nothing resets exportBoo except Start, so the button
 * disappears and the export runs at most once per component lifetime.
 */
using UnityEngine;

public class creatXml : MonoBehaviour {
	
	public string department;
	public string  stage;
	public string name;
	public string inputNamer;
	public string work;
	
	public string risk;
	public string dayPut;
	public string secTime;
	
	
	//PushPull
	public string timeType_1;
	public string timeLv_1;
	public string weightType_1;
	public string weightLv_1;
	public string speedType;
	public string speedLv;
	public string bodyLv_1;
	public string workStatus_1;
	//LiftHoldCarry
	public string timeType_2;
	public string timeLv_2;
	public string weightType_2;
	public string weightLv_2;
	public string bodyLv_2;
	public string workStatus_2;
	//ManualHandlingCapacity
	public string timeLv_3;
	public string powerType;
	public string powerLv;
	public string gripLv;
	public string armLv;
	public string coordLv;
	public string workStatus_3;
	public string bodyLv_3;
	
	bool exportBoo;
	bool printBoo;
	public GUIStyle printBtn;
	public GUIStyle backBtn;
	
	
	private Vector3 scale;
	private float baseW = 1440;
	private float baseH = 1080;
	
	void Awake() {
		// Screen.width and Screen.height are ints divided by floats, so the result is fractional;
		// on a 1920x1080 screen scale is (1.333, 1, 1).
		scale = new Vector3(Screen.width / baseW, Screen.height / baseH, 1);		//以baseW,baseH為1依, scale跟隨實際作縮放
	}
	
	// Use this for initialization
	void Start () {
		exportBoo = false;
		AllInput ();
		// If testNum is not 1 to 3, only the shared fields are filled and Update writes no file.
		switch (menu.testNum) {
		case 1:
			PPInput();
			break;
		case 2:
			LHCInput();
			break;
		case 3:
			MHCInput();
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(printBoo==true){
			exportBoo=true;
			print("save");
			// Writes the chosen test's row; creatXml holds no per-hand force fields, so SaveMHO
			// gets null for them.
			switch (menu.testNum) {
			case 1:
			// The file name combines the test prefix with the department, so all entries for one
			// department and test share a file.
			SaveXML.SavePP (department,stage,name,inputNamer,work,
			                timeType_1,timeLv_1,weightType_1,weightLv_1,speedType,speedLv,bodyLv_1,workStatus_1,
			                risk,dayPut,secTime,
			                Application.dataPath+"/KIMPP_"+department+".xml");//工部門
				break;
			case 2:
				SaveXML.SaveLHC (department,stage,name,inputNamer,work,
				                timeType_2,timeLv_2,weightType_2,weightLv_2,bodyLv_2,workStatus_2,
				                risk,dayPut,secTime,
				                Application.dataPath+"/KIMLHC_"+department+".xml");
				break;
			case 3:
				SaveXML.SaveMHO (department,stage,name,inputNamer,work,
				                timeLv_3,null,null,null,null,powerType,powerLv,gripLv,armLv,coordLv,workStatus_3,bodyLv_3,
				                risk,dayPut,secTime,
				                Application.dataPath+"/KIMMHO_"+department+".xml");
				break;
			}
			// Clearing the flag stops Update from saving again on every later frame.
			printBoo=false;
		}
	}
	
	void AllInput(){
		
		department = inputName.dept_input;
		stage =  inputName.stage_input;
		name= inputName.name_input;
		inputNamer=inputName.Tname_input;
		work = inputName.works_input;
		
		dayPut = inputName.day_input;
		secTime = inputName.sec_input;
		
		// Concatenating with an empty string turns the numeric score into text, like every other
		// Lv field.
		risk = "" +  reportPage.RiskScore;
	}
	
	void PPInput(){	
		if(T1_1.cheseNum<=6)
			timeType_1 ="短距離";
		else
			timeType_1="長距離";
		timeLv_1=""+T1_1.riskScore;
		
		// Every integer falls into some branch, so weightType_1 is always set; a cheseNum of 7 is
		// caught here first, leaving 8 to 11 for the hand-cart branch.
		if(T1_3.cheseNum<=7)
			weightType_1="滾動_無輔具";
		else if(T1_3.cheseNum<=11&&T1_3.cheseNum>=7)
			weightType_1="滾動_手推車";
		else if(T1_3.cheseNum<=17 && T1_3.cheseNum>=12)
			weightType_1="滾動_可轉動";
		else if(T1_3.cheseNum<=24 && T1_3.cheseNum>=18)
			weightType_1="滾動_定向輪";
		else if(T1_3.cheseNum<=28 && T1_3.cheseNum>=25)
			weightType_1="滾動_吊臂";
		else if(T1_3.cheseNum>=29)
			weightType_1="滑動";
		weightLv_1=""+T1_3.riskScore;
		
		speedLv=""+T1_4.riskScore;
		// For a cheseNum outside 1 to 4, speedType keeps its previous value, which is null or
		// whatever the Inspector holds.
		switch(T1_4.cheseNum){
		case 1:
			speedType="低和慢";
			break;
		case 2:
			speedType="低和快";
			break;
		case 3:
			speedType="高和慢";
			break;
		case 4:
			speedType="高和快";
			break;
		}
		
		bodyLv_1=""+T1_5.riskScore;
		workStatus_1=""+T1_6.riskScore;
	}
	
	void LHCInput(){	
		if(T2_1.cheseNum<=6)
			timeType_2 ="抬舉或放置";
		else if(T2_1.cheseNum<=12 && T2_1.cheseNum>=7)
			timeType_2="握持";	
		else
			timeType_2 = "搬運";
		timeLv_2=""+T2_1.riskScore;
		
		// For example, a cheseNum of 5 gives 男性 and 6 gives 女性.
		if(T2_2.cheseNum<=5)
			weightType_2="男性";
		else
			weightType_2="女性";
		
		weightLv_2=""+T2_2.riskScore;
		bodyLv_2=""+T2_3.riskScore;
		workStatus_2=""+T2_4.riskScore;
		
	}
	
	void MHCInput(){	
		timeLv_3=""+T3_1.riskScore;
		
		// The ranges cover every integer, so powerType is always assigned; for example, 20 falls
		// in 19 to 25.
		if(T3_2.cheseNum<=6)
			powerType ="握持_60至31";
		else if(T3_2.cheseNum>=7 && T3_2.cheseNum<=12)
			powerType="握持_30至16";	
		else if(T3_2.cheseNum>=13 && T3_2.cheseNum<=18)
			powerType="握持_15至4";
		else if(T3_2.cheseNum>=19 && T3_2.cheseNum<=25)
			powerType="握持_4、移動_1";
		else if(T3_2.cheseNum>=26 && T3_2.cheseNum<=32)
			powerType="移動_1至4";
		else if(T3_2.cheseNum>=33 && T3_2.cheseNum<=39)
			powerType="移動_5至15";
		else if(T3_2.cheseNum>=40 && T3_2.cheseNum<=46)
			powerType="移動_16至30";
		else if(T3_2.cheseNum>=47 && T3_2.cheseNum<=53)
			powerType="移動_31至60";
		else if(T3_2.cheseNum>=54)
			powerType="移動_60";
		powerLv=""+T3_2.riskScore;
		
		gripLv=""+T3_3.riskScore;
		armLv=""+T3_4.riskScore;
		coordLv=""+T3_5.riskScore;
		workStatus_3=""+T3_6.riskScore;
		bodyLv_3=""+T3_7.riskScore;
	}
	
	void OnGUI(){
		// Button rects are written in 1440x1080 space, so the print button at x 1300 lands near x
		// 1733 on a 1920-wide screen.
		GUI.matrix = Matrix4x4.Scale(scale);
		if(!exportBoo){
			if(GUI.Button(new Rect(1300, 947, 102, 102), "", printBtn))
	    	{
				Screenshot.printScreen=true;
				print ("put");
				if(exportBoo==false){
					printBoo=true;
					print("export");
				}

	    	}
		}
	}
}
