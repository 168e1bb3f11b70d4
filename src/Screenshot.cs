using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the end-of-report screenshot: another script sets printScreen, and the next Update starts
/// one capture, then clears the flag.
/// </summary>
public class Screenshot : MonoBehaviour
{
    /// <summary>
    /// Not read in this file; the image name comes from inputName instead.
    /// </summary>
    public string count;//玩家輸入名稱var
    public static bool printScreen;//按鈕狀態

    //放置地點較短狀態路徑
    string loadImgPath;

    // Start is called before the first frame update
    void Start()
    {
        //檢查var初值是否正常
        printScreen = false;

    }

    // Update is called once per frame
    void Update()
    {
        // Clearing the flag in the same frame means each request starts exactly one coroutine.
        if (printScreen)
        {

            // The capture runs as a coroutine because ReadPixels must wait until the frame has
            // finished rendering.
            StartCoroutine(ScreenshotEncode());//開啟Script的功能

            //關閉功能
            printScreen = false;
        }
    }

    //screeShot圖片截圖功能
    IEnumerator ScreenshotEncode()
    {
        //等待拍攝,避免讀取問題
        yield return new WaitForEndOfFrame();

        //宣告:拍攝圖片
        Texture2D texture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);

        //拍攝螢幕範圍大小
        texture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);

        //套用拍攝功能
        texture.Apply();

        //跳幀
        yield return 0;

        //圖片為png
        byte[] bytes = texture.EncodeToPNG();
        Destroy(texture);

        //切換運行行為
        switch (Application.platform)
        {
            //假如為 Windows 編輯器
            case RuntimePlatform.WindowsEditor:


                //原變數int暫存
                string tempPath = Application.dataPath;
                // Cuts off the last path segment so output sits beside the data folder, e.g.
                // "C:/App/App_Data" becomes "C:/App/KIM Output".
                int i = tempPath.LastIndexOf("/");//找到/的額外賦予值且紀錄

                //原變數 = 0 ,  :相同於i代碼 
                tempPath = tempPath.Substring(0, i);
                //輸出檔案位置連結
                loadImgPath = tempPath + "/KIM Output";
                break;
            // A default placed before other cases is still only taken when no case matches; it
            // leaves loadImgPath as it was.
            default:
                break;
                //假如為windows
            case RuntimePlatform.WindowsPlayer:

                //原變數int暫存
                string tempPath1 = Application.dataPath;
                int i1 = tempPath1.LastIndexOf("/");//找到/的額外賦予值且紀錄

                //原變數 = 0 ,  :相同於i代碼 
                tempPath1 = tempPath1.Substring(0, i1);
                //輸出檔案位置連結
                loadImgPath = tempPath1 + "/KIM Output";
                break;

                //假如為Android
            case RuntimePlatform.Android:
                //輸出檔案位置連結 ps: 為Android讀取路徑方式之一
                loadImgPath = Application.persistentDataPath;
                // Android writes into persistentDataPath directly, not into a "KIM Output" folder.
                break;
        }

        //複製檔案內容和路徑 + 圖片名稱
        File.WriteAllBytes(loadImgPath + "/" + inputName.name_input + "-" + inputName.saveDay_input + ".png", bytes);

        // Raised only after the PNG is written, so the report page can react once the file exists.
        reportPage.saveBool = true;

    }
}
