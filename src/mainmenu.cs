/*
 * Main menu that records the platform in the static platID (Windows player or editor 2, Android 1,
 * anything else 0). From here the user can open the Menu scene with a page number stored in
 * pageInt, or quit. Both values are static, so later scenes read them after the load.
 */
using System.Collections; //呼叫套件
using UnityEngine; //呼叫unity引擎
using UnityEngine.SceneManagement;//呼叫場景管理器


public class mainmenu : MonoBehaviour { //宣告類別

	public GUIStyle[] btn = new GUIStyle[3];//宣告GUIStyle陣列
	public GUIStyle bg;//宣告GUIStyle
	public GUIStyle txt;

	private float baseW = 1440f;//基準解析度
	private float baseH = 1080f;

	bool canBeTouch;
	private Vector3 scale;//宣告並命名向量名稱為：scale

	public static int pageInt;//分配頁數
	public static int platID;

	void Awake () { //遊戲開始
		canBeTouch = false;
		scale = new Vector3(Screen.width / baseW, Screen.height / baseH, 1.0f); //GUIStyle比例
		InvokeRepeating("CanTouch", 0.5f, 0.3f);//抗吃球
	}

	void CanTouch () {
		canBeTouch = true;
		CancelInvoke();//關閉Invoke
	}

	// Use this for initialization
	void Start () {
		// Reset on each visit. A button sets it to 1 or 2 just before loading Menu, and menu reads
		// it in its own Start.
		pageInt = 0;

		switch (Application.platform) {
			case RuntimePlatform.WindowsPlayer:
				platID = 2;
				break;

			case RuntimePlatform.WindowsEditor:
				platID = 2;
				break;

			case RuntimePlatform.Android:
				platID = 1;
				break;

			default:
				platID = 0;
				break;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnGUI(){
		GUI.matrix = Matrix4x4.Scale(scale);//GUIStyle比例
		GUI.Box(new Rect(0, 0, 1440, 1080), "", bg);
		GUI.Label(new Rect(1350, 160, 0, 0), "離開程式", txt);

		// btn[1] leads to page 2, which Menu draws with bg[1] and only a back button.
		if (GUI.Button(new Rect(235, 550, 460, 325), "", btn[1])) {
			pageInt = 2;
			SceneManager.LoadScene("Menu");
		}
		
		// btn[0] leads to page 1, the only page where Menu offers the test choices.
		if (GUI.Button(new Rect(746, 550, 460, 325), "", btn[0])) {
			pageInt = 1;
			SceneManager.LoadScene("Menu");
		}

		if (GUI.Button(new Rect(1300, 36, 102, 102), "", btn[2])){
			Application.Quit();
		}
	}
}
