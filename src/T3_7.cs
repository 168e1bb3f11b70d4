/*
 * Shows step 8 of 8 with six answers: four rows worth 0, 1, 3 and 5 points and two side boxes
 * worth 2 and 4, with the choice number and score kept in static fields. Each click sets both and
 * calls OnCheck, which repaints every answer as unselected and then marks the chosen one. okBtn
 * ends at ReportPage only after a choice, a link opens the T3_7_1 reference page, and the home
 * button shows the same yes/no overlay as the other steps.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class T3_7: MonoBehaviour {
	private bool canBeTouch;// 防連點開關
	private int testNum;
	private int type;
	public static int cheseNum;
	public static int riskScore;
	private bool isWarring;
	private bool isMenu;

	private Vector3 scale;
	public GUIStyle[] cBtn = new GUIStyle[6];
	public GUIStyle[] tTable = new GUIStyle[6];
	private float baseW = 1440;
	private float baseH = 1080;
	public GUISkin skin;
	public GUIStyle nameInfo;
	public GUIStyle note;

	void Awake() {
		canBeTouch = false;
		scale = new Vector3(Screen.width / baseW, Screen.height / baseH, 1);  
		InvokeRepeating ("CanTouch", 0.5f, 0.3f);
	}

	void CanTouch() {
		canBeTouch = true;
		CancelInvoke ();
	}

	void Start () {
		testNum = menu.testNum;
		isWarring = false;
		// Reset on every load, including the return from T3_7_1, whose back action reloads this
		// scene.
		cheseNum=0;
		riskScore=0;
	}
	// Update is called once per frame
	void Update () {
		
	}

	void OnCheck(){

		for (int i = 0; i < 6; i++) {
			cBtn[i] = "cBtn_1";
			tTable[i] = "null";
		}

		// Slots 4 and 5 are the side boxes, which use IN_ styles rather than "null".
		tTable[4]="IN_null";
		tTable[5]="IN_null";

		// Choices 1 to 4 are rows and 5 to 6 are side boxes; for example, cheseNum 5 (score 2)
		// sets cBtn[4] to cBtn_0 and tTable[4] to IN_true.
		if(cheseNum<=4){
		cBtn[cheseNum-1]="cBtn_0";
		tTable[cheseNum-1]="T1_0";
		}
		else{
			cBtn[cheseNum-1]="cBtn_0";
			tTable[cheseNum-1]="IN_true";
		}
		

		isWarring = false;
	}

	void OnGUI(){
		GUI.matrix = Matrix4x4.Scale(scale);
		GUI.skin = skin;

		GUI.Box(new Rect(0,0,1440,1080), "","BG");//背景 


		GUI.Box(new Rect(224, 190, 0, 0), "現在步驟: 8 /8 ","title_36P");

		GUI.Box(new Rect(224, 240, 992,725), "",nameInfo);
		GUI.Box(new Rect(210, 990, 0, 0), "*欲了解關節活動範圍，請點選右側連結","title_32P_R");
	
		if(!isMenu){

			GUI.Label(new Rect(1350, 160, 0, 0), "返回首頁","btnTxt");//其他按鈕
			GUI.Label(new Rect(88, 922, 0, 0), "上一頁","btnTxt");//其他按鈕
			GUI.Label(new Rect(1350, 922, 0, 0), "結束測驗","btnTxt");//其他按鈕


			if(isWarring) //未填警告
				GUI.Box(new Rect(224, 936,992, 107), "", "warringImg");

			if (testNum == 1) {//上方標題題目
				GUI.Box (new Rect (70, 85, 787, 62), "", "title_1");
			} else if (testNum == 2) {
				GUI.Box (new Rect (70, 85, 934, 62), "", "title_2");
			} else if (testNum == 3) {
				GUI.Box (new Rect (70, 85, 967, 62), "", "title_3");
			}

			if(GUI.Button(new Rect(971, 309, 243, 141), "0      ",tTable[0]))
			{
				cheseNum =1;
				riskScore=0;
				OnCheck(); 
			}

			if(GUI.Button(new Rect(971, 452, 243, 143), "1      ",tTable[1]))
			{
				cheseNum =2;
				riskScore=1;
				OnCheck(); 
			}

			if(GUI.Button(new Rect(971, 597, 243, 142), "3      ",tTable[2]))
			{
				cheseNum =3;
				riskScore=3;
				OnCheck(); 
			}

			if(GUI.Button(new Rect(971, 742, 243, 142), "5      ",tTable[3]))
			{
				cheseNum =4;
				riskScore=5;
				OnCheck(); 
			}

			// The side boxes map choice to score out of order: choice 5 scores 2 and choice 6
			// scores 4.
			if(GUI.Button(new Rect(1230, 574, 165, 46), "  2",tTable[4]))
			{
				cheseNum =5;
				riskScore=2;
				OnCheck(); 
			}

			if(GUI.Button(new Rect(1230, 719, 165, 46), "  4",tTable[5]))
			{
				cheseNum =6;
				riskScore=4;
				OnCheck(); 
			}


			GUI.Box(new Rect(1230, 528, 165, 46), "","inBox");

			GUI.Box(new Rect(1093, 370, 21, 21), "",cBtn[0]);
			GUI.Box(new Rect(1093, 513, 21, 21), "",cBtn[1]);
			GUI.Box(new Rect(1093, 658, 21, 21), "",cBtn[2]);
			GUI.Box(new Rect(1093, 803, 21, 21), "",cBtn[3]);

			GUI.Box(new Rect(1335, 587, 21, 21), "",cBtn[4]);
			GUI.Box(new Rect(1335, 732, 21, 21), "",cBtn[5]);


		
			if(GUI.Button(new Rect(37,947,102,102), "", "backBtn"))//上一頁
			{
				SceneManager.LoadScene("T3_6"); 
			}

			if(GUI.Button(new Rect(1300, 947, 102, 102), "","okBtn"))//下一頁
			{
				// With no choice since this load, the warning shows instead of ending the test.
				if(cheseNum==0)
					isWarring=true;

				else{
					SceneManager.LoadScene("ReportPage"); 
				}
			}

			if(GUI.Button(new Rect(1300, 36, 102, 102), "", "remenuBtn"))
			{
				isMenu=true; 
			}

			// Leaving for the reference page drops the choice, because Start resets it on return.
			if(GUI.Button(new Rect(800,980,144,60), "", "connBtn"))
			{
				SceneManager.LoadScene("T3_7_1");
			}

		}
		else{
			GUI.Box(new Rect(0,0,1440,1080), "","BBG");//背景 

			GUI.Box(new Rect(251,361,938,358), "","warring");
			GUI.Box(new Rect(720,480,0,0), "是否跳回首頁？","txt_40p");

			if(GUI.Button(new Rect(370,560,340,98), "否","btn_M1")){
				isMenu=false;
			}
			if(GUI.Button(new Rect(730,560,340,98), "是","btn_M2")){
				SceneManager.LoadScene("Mainmenu"); 
			}
		}

	}//GUI
}//end
