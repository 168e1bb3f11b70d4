/*
 * Shows step 7 of 8 as an IMGUI page with two answers worth 0 and 1 point, keeping the choice
 * number and its score in static fields. A click sets both and calls OnCheck to highlight that
 * answer; Next loads T3_7 only once a choice exists, otherwise it shows the warning image. The
 * home button switches OnGUI to a yes/no overlay that either loads Mainmenu or returns to the
 * page.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class T3_6: MonoBehaviour {
	private bool canBeTouch;// 防連點開關
	private int testNum;
	private int type;
	public static int cheseNum;
	public static int riskScore;
	private bool isWarring;
	private bool isMenu;
	private Vector3 scale;
	public GUIStyle[] cBtn = new GUIStyle[2];
	public GUIStyle[] tTable = new GUIStyle[2];
	private float baseW = 1440;
	private float baseH = 1080;
	public GUISkin skin;
	public GUIStyle nameInfo;
	public GUIStyle note;

	void Awake() {
		canBeTouch = false;
		// The int screen size divided by the float base gives the layout-to-screen ratio; for
		// example, a 1920x1080 screen gives (1.333, 1, 1).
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
		// Every load starts unanswered, so coming back from T3_7 clears the earlier choice.
		cheseNum=0;
		riskScore=0;
	}
	// Update is called once per frame
	void Update () {
	
	}

	void OnCheck(){

		for (int i = 0; i < 2; i++) {
			cBtn[i] = "cBtn_1";
			tTable[i] = "null";
		}

		// OnCheck is called only after a button sets cheseNum to 1 or 2, so the index is 0 or 1.
		cBtn[cheseNum-1]="cBtn_0";
		tTable[cheseNum-1]="T1_0";

		isWarring = false;
	}

	void OnGUI(){
		GUI.matrix = Matrix4x4.Scale(scale);
		GUI.skin = skin;

		GUI.Box(new Rect(0,0,1440,1080), "","BG");//背景 


		GUI.Box(new Rect(224, 210, 0, 0), "現在步驟: 7 /8 ","title_36P");

		GUI.Box(new Rect(120, 270, 1200,468), "",nameInfo);
	

		if(!isMenu){


			GUI.Label(new Rect(1350, 160, 0, 0), "返回首頁","btnTxt");//其他按鈕
			GUI.Label(new Rect(88, 922, 0, 0), "上一頁","btnTxt");//其他按鈕
			GUI.Label(new Rect(1350, 922, 0, 0), "下一頁","btnTxt");//其他按鈕


			if(isWarring) //未填警告
				GUI.Box(new Rect(224, 936,992, 107), "", "warringImg");

			if (testNum == 1) {//上方標題題目
				GUI.Box (new Rect (70, 85, 787, 62), "", "title_1");
			} else if (testNum == 2) {
				GUI.Box (new Rect (70, 85, 934, 62), "", "title_2");
			} else if (testNum == 3) {
				GUI.Box (new Rect (70, 85, 967, 62), "", "title_3");
			}

			if(GUI.Button(new Rect(1023, 352, 294, 118), "0      ",tTable[0]))
			{
				cheseNum =1;
				riskScore=0;
				OnCheck(); 
			}

			if(GUI.Button(new Rect(1023, 473, 294, 120), "1      ",tTable[1]))
			{
				cheseNum =2;
				riskScore=1;
				OnCheck(); 
			}


			GUI.Box(new Rect(1170, 401, 21, 21), "",cBtn[0]);
			GUI.Box(new Rect(1170, 523, 21, 21), "",cBtn[1]);

	

		
			if(GUI.Button(new Rect(37,947,102,102), "", "backBtn"))//上一頁
			{
				SceneManager.LoadScene("T3_5"); 
			}

			if(GUI.Button(new Rect(1300, 947, 102, 102), "","nextBtn"))//下一頁
			{
				// cheseNum 0 means no answer has been picked since Start.
				if(cheseNum==0)
					isWarring=true;

				else{
					SceneManager.LoadScene("T3_7"); 
				}
			}

			if(GUI.Button(new Rect(1300, 36, 102, 102), "", "remenuBtn"))
			{
				isMenu=true; 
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
