using System.IO;
using UnityEngine;

/// <summary>
/// Makes sure both the data folder and the output folder exist before any file is read or written.
/// </summary>
public class creatFile : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        //讀取路徑
        string tempPath = Application.dataPath;
        // Uses the same parent-of-dataPath rule as SaveXML and Screenshot, so all of them resolve
        // to the same folders.
        int j = tempPath.LastIndexOf("/");//找到/的額外賦予值且紀錄
        // CreateDirectory already does nothing for an existing folder; the Exists checks only skip
        // the call.
        tempPath = tempPath.Substring(0, j);

        //Load至 XML檔案
        string output_1 = tempPath + "/KIM DataSet";

        //假如輸出檔案不存在
        if (!Directory.Exists(output_1))
        {
            //創建資料夾輸出檔案位置
            Directory.CreateDirectory(output_1);
        }

        //輸出檔案位置連結
        string output_2 = tempPath + "/KIM Output";

        //假如輸出檔案不存在
        if (!Directory.Exists(output_2))
        {
            //創建資料夾輸出檔案位置
            Directory.CreateDirectory(output_2);
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
