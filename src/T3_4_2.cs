/*
 * Shows a reference page with a rich-text legend set in Start and a title picked by menu.testNum.
 * OnPrePage returns to T3_4, and OnGOMenu sets the flag that turns OnGUI into a main-menu
 * confirmation.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class T3_4_2 : MonoBehaviour
{
	float baseW = 1440;
	float baseH = 1080;
	bool canBeTouch;
	private int testNum;
	bool isMenu;
	public Text note; //目前使用這個

	void Awake()
	{
		canBeTouch = false;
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
		// The color tags are Unity rich-text markup, so a Text component with rich text enabled
		// renders the two range words in red and green.
		note.text = "註：<color=#FF0000>紅色</color>範圍為活動範圍極限： <color=#00FF00>綠色</color>範圍為肢體正中位置";
	}

    void Update()
    {
	}
	public void OnPrePage()
    {
		SceneManager.LoadScene("T3_4");
	}
	public void OnGOMenu()
    {
		isMenu = true;
    }
	private Vector3 scale;
	public GUISkin skin;
	void OnGUI()
	{
		GUI.matrix = Matrix4x4.Scale(scale);
		GUI.skin = skin;

		if (!isMenu)
		{

			if (testNum == 1)
				GUI.Box(new Rect(70, 85, 787, 62), "", "title_1");
			else if (testNum == 2)
				GUI.Box(new Rect(70, 85, 934, 62), "", "title_2");
			else if (testNum == 3)
				GUI.Box(new Rect(70, 85, 967, 62), "", "title_3");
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
