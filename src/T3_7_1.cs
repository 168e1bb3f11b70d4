/*
 * Shows the range-of-motion reference for step 8: the title for the chosen test, a note Text and
 * an IMGUI yes/no overlay for going home. Its back and home actions come from uGUI buttons that
 * SceneTable wires to OnPrePage and OnGOMenu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class T3_7_1 : MonoBehaviour {
	private bool canBeTouch;//防連點
	private int testNum;					//機構選擇
	private bool isMenu;					//暫停
	public UnityEngine.UI.Text note;			//說明

	private Vector3 scale;
	private float baseW = 1440;
	private float baseH = 1080;
	public GUISkin skin;
	
	void Awake() {
		canBeTouch = false;
		scale = new Vector3(Screen.width / baseW, Screen.height / baseH, 1);		//以baseW,baseH為1依, scale跟隨實際作縮放
		InvokeRepeating ("CanTouch", 0.5f, 0.3f);
	}
	
	void CanTouch() {
		canBeTouch = true;
		CancelInvoke ();
	}

	void Start () {
		testNum = menu.testNum;
		// note must already be assigned, which SceneTable does before the first frame; the color
		// tags are rich-text markup.
		note.text = "註：<color=#FF0000>紅色</color>範圍為活動範圍極限"+
						"： <color=#00FF00>綠色</color>範圍為肢體正中位置";
	}
	// Update is called once per frame
	void Update () {
		
	}

	public void OnPrePage(){
		SceneManager.LoadScene("T3_7"); 
	}
	public void OnGOMenu(){
		// This only raises the flag; OnGUI then draws the overlay in place of the title.
		isMenu=true;
	}

	void OnGUI(){
		GUI.matrix = Matrix4x4.Scale(scale);
		GUI.skin = skin;
		if(!isMenu){
			if (testNum == 1) {//上方標題題目
				GUI.Box (new Rect (70, 85, 787, 62), "", "title_1");
			} else if (testNum == 2) {
				GUI.Box (new Rect (70, 85, 934, 62), "", "title_2");
			} else if (testNum == 3) {
				GUI.Box (new Rect (70, 85, 967, 62), "", "title_3");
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
