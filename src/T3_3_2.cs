/*
 * Runs a detailed variant of the step-4 choice, using scene UI buttons instead of drawn rows.
 * Start wires the 136 objects named Button_1 to Button_136 to OnClick. Numbers 1–68 pick a scored
 * choice and swap one btn_1/btn_2 pair; higher numbers clear it. The public methods set flags for
 * OnGUI, or copy the score into T3_3.riskScore before loading T3_4.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;
public class T3_3_2 : MonoBehaviour
{
	float baseW = 1440;
	float baseH = 1080;
	bool canBeTouch;
	bool isWarring;
	bool isDetail;
	bool isMenu;

	private int riskScore;
	public GameObject[] btn_1 = new GameObject[68];
	public GameObject[] btn_2 = new GameObject[68];

	private int cheseNum;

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
		List<string> btns = new List<string>();

		for (int i = 1; i <= 136; i++)
		{
			btns.Add("Button_" + i);

		}
		foreach (var name in btns)
		{
			// GameObject.Find skips inactive objects, so every lookup happens before btn_2 is
			// hidden below. Each lambda captures that iteration's own btnObj, so each listener
			// passes its own button.
			GameObject btnObj = GameObject.Find(name);
			btnObj.GetComponent<Button>().onClick.AddListener(()
				=> OnClick(btnObj));

		}

		for (int i = 0; i < 68; i++)
		{
			btn_2[i].SetActive(false);
		}
	}

	private void OnClick(GameObject sender)
	{

		// Drops the 7-character prefix "Button_", so "Button_23" gives 23.
		int btnNum = int.Parse(sender.name.Remove(0, 7));
		if (btnNum <= 68)
		{
			// Every pair is reset before one is swapped, so only the new choice stays marked.
			for (int i = 0; i < 68; i++)
			{
				btn_1[i].SetActive(true);
				btn_2[i].SetActive(false);

			}
			//==============分數
			if (btnNum <= 6)
			{
				riskScore = 0;	//分數暫存
				cheseNum = 1;	//紀錄被選取的選項
			}
			else if (btnNum >= 7 && btnNum <= 17)
			{
				riskScore = 1;
				cheseNum = 2;
			}
			else if (btnNum >= 18 && btnNum <= 34)
			{
				riskScore = 2;
				cheseNum = 3;
			}
			else if (btnNum >= 35 && btnNum <= 52)
			{
				riskScore = 3;
				cheseNum = 4;
			}
			else if (btnNum >= 53)
			{
				riskScore = 4;
				cheseNum = 5;
			}
			btn_1[btnNum - 1].SetActive(false);
			btn_2[btnNum - 1].SetActive(true);

		}
		else
		{
			// Numbers above 68 clear the choice, so OnNext shows the warning again.
			cheseNum = 0;

			for (int i = 0; i < 68; i++)
			{
				btn_1[i].SetActive(true);
				btn_2[i].SetActive(false);

			}

		}
		Debug.Log(btnNum);
	}
	void Update()
	{

	}


	public void OnGOMenu()
    {
		isMenu = true;
	
    }
	public void OnNext()
	{
		if (cheseNum == 0)
			isWarring = true;
		else
		{
			// The score is kept in a private field here and reaches the static T3_3.riskScore only
			// when leaving with a choice.
			T3_3.riskScore = riskScore;

			SceneManager.LoadScene("T3_4");

		}
	}
	public void OnPrePage()
    {
		isDetail = true;
    }
	private Vector3 scale;
	public GUISkin skin;
	void OnGUI()
	{

		GUI.matrix = Matrix4x4.Scale(scale);
		GUI.skin = skin;

			if(!isMenu)
            {

				if (isWarring)
					GUI.Box(new Rect(224, 936, 992, 107), "", "warringImg");

				//==============是否進入另一個測試
				if (isDetail)
				{

					GUI.Box(new Rect(0, 0, 1440, 1080), "", "BBG");
					GUI.Box(new Rect(251, 361, 938, 358), "", "warring");
					GUI.Box(new Rect(720, 480, 0, 0), "是否返回一般評估？", "txt_40p");

					if (GUI.Button(new Rect(370, 560, 340, 98), "否", "btn_M1"))
					{
						isDetail = false;

					}
					if (GUI.Button(new Rect(730, 560, 340, 98), "是", "btn_M2"))
					{
						SceneManager.LoadScene("T3_3");

					}
				}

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
