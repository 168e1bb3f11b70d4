using UnityEngine;
using UnityEngine.UI;

public class plane : MonoBehaviour {
	public CanvasScaler canvasScaler;

	// Use this for initialization
	void Start () {
		float refX = canvasScaler.referenceResolution.x;
		float refY = canvasScaler.referenceResolution.y;

		float scaleW = Screen.width / refX;
		float scaleH = Screen.height / refY;

		// Matches to height when width has more room, e.g. a 2560x1080 screen against 1920x1080
		// gives 1.33 > 1, so 1.
		canvasScaler.matchWidthOrHeight = (scaleW > scaleH) ? 1 : 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
