/*
 * Reads mainmenu.pageInt at Start. Page 1 offers three test choices, each setting the static
 * testNum before loading InputName; any other value shows a background with only a button back to
 * Mainmenu. inputName reads testNum in its Start, so it must be assigned before the load.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class menu : MonoBehaviour {
	public GUIStyle[] bg = new GUIStyle[2];
	public GUIStyle[] btn = new GUIStyle[4];
	public GUIStyle txt;

	private float baseW = 1440f;//基準解析度
	private float baseH = 1080f;

	bool canBeTouch;
	int pageNum;
	public static int testNum;

	private Vector3 scale;//宣告並命名向量名稱為：scale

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
		pageNum = mainmenu.pageInt;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnGUI(){
		GUI.matrix = Matrix4x4.Scale(scale);

		// Page values 0 and 2 both take the else branch.
		if (pageNum == 1) {
			GUI.Box(new Rect(0, 0, 1440, 1080), "", bg[0]);

			// Buttons are laid out with btn[1] on the left, btn[0] in the middle and btn[2] on the
			// right, mapping to tests 2, 1 and 3.
			if (GUI.Button(new Rect(97, 566, 360, 325), "", btn[1])){
				testNum = 2;
				SceneManager.LoadScene("InputName");
			}
			
			if (GUI.Button(new Rect(540, 566, 360, 325), "", btn[0])){
				testNum = 1;
				SceneManager.LoadScene("InputName");
			}

			if (GUI.Button(new Rect(983, 566, 360, 325), "", btn[2])){
				testNum = 3;
				SceneManager.LoadScene("InputName");
			}

			if (GUI.Button(new Rect(1300, 36, 102, 102), "", btn[3])){
				SceneManager.LoadScene("Mainmenu");
			}
		}
		else{
			GUI.Box(new Rect(0, 0, 1440, 1080), "", bg[1]);

			if (GUI.Button(new Rect(1300, 36, 102, 102), "", btn[3])){
				SceneManager.LoadScene("Mainmenu");
			}
		}

		GUI.Label(new Rect(1350, 160, 0, 0), "返回首頁", txt);
	}


}
