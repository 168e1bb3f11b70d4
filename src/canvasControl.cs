using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI; 

public class canvasControl : MonoBehaviour {

	// Use this for initialization
	void Start () {

		CanvasScaler scaler = this.GetComponent<CanvasScaler> ();

		// Ratio of screen to reference resolution per axis.
		float scaleWidth = Screen.width / scaler.referenceResolution.x;
		float scaleHeight = Screen.height / scaler.referenceResolution.y;

		// Matches the axis that grew less, so the whole reference layout fits on screen; e.g.
		// 2560x1080 against 1440x1080 gives 1.78 vs 1.0, so it matches height.
		scaler.matchWidthOrHeight = (scaleWidth > scaleHeight) ? 1 : 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
