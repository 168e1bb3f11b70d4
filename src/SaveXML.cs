using System.IO;
using System.Xml;
using UnityEngine;

public class SaveXML : MonoBehaviour
{

    //日期變數
    public static string myDays;

    //部門變數
    public static string dept;

    //試算方案
    public static string testType;

    // Start is called before the first frame update
    void Start()
    {
       
    }

    //檢查檔案檔名
    public static void OnCheck()
    {
        // Copies the department typed on the input page into the static field. SavePP, SaveLHC,
        // SaveMHO and SaveMHO_2 read this field, not their depts argument, to pick the file, so
        // this must run before any of them.
        dept = inputName.dept_input;

        //int路徑賦予j
        string tempPath = Application.dataPath;

        // Index of the last slash, so the Substring below drops the final folder of
        // Application.dataPath. For example, C:/Apps/Tool/Tool_Data gives j = 12 and C:/Apps/Tool,
        // so the data folder becomes C:/Apps/Tool/KIM DataSet. If there is no slash, j is -1 and
        // Substring throws ArgumentOutOfRangeException.
        int j = tempPath.LastIndexOf("/");//找到/的額外賦予值且紀錄

        //原變數 = 0 , j值length 數 :相同於i代碼 

        //j值長度 = substring 0~span.j   
        tempPath = tempPath.Substring(0, j);

        // creatFile.Start creates this folder at launch. If it were missing, File.Exists below
        // would return false and the save in OnCreat would throw DirectoryNotFoundException.
        string output_1 = tempPath + "/KIM DataSet";

        // Maps the scheme number to the tag inside the file name: 1 gives _PP_, 2 gives _LHC_ and
        // 3 gives _MHO_. Any other number leaves testType as the previous call set it, and while
        // it is still null the concatenation below treats it as empty.
        switch (menu.testNum)
        {
            case 1://PP
                testType = "_PP_";
                break;

            case 2://LHC
                testType = "_LHC_";
                break;

            case 3://MHO
                testType = "_MHO_";
                break;
        }

        // With dept Assembly and scheme 2 this checks KIM DataSet/KIM_LHC_Assembly.xml, the same
        // name SaveLHC rebuilds later.
        if (File.Exists(output_1 + "/KIM" + testType + dept + ".xml"))
        {
            // Only the flag is set here. The existing file and its records are left as they are,
            // and isNext is not set on this branch.
            inputName.alreadyFile = true;
        }

        else
        {
            // A missing file is created, and OnCreat also sets inputName.isNext.
            OnCreat();

        }
    }

    //創建檔案檔名
    public static void OnCreat()
    {
        XmlDocument i = new XmlDocument();

        // Repeats OnCheck's department and scheme lookup, so OnCreat yields the same file name
        // whether or not OnCheck called it.
        dept = inputName.dept_input;

        //int路徑賦予j
        string tempPath = Application.dataPath;

        int j = tempPath.LastIndexOf("/");//找到/的額外賦予值且紀錄

        //原變數 = 0 , j值length 數 :相同於i代碼 

        //j值長度 = substring 0~span.j   
        tempPath = tempPath.Substring(0, j);

        string output_1 = tempPath + "/KIM DataSet";

        switch (menu.testNum)
        {
            case 1://PP
                testType = "_PP_";
                break;

            case 2://LHC
                testType = "_LHC_";
                break;

            case 3://MHO
                testType = "_MHO_";
                break;
        }

        // Same name pattern OnCheck tests and the Save methods rebuild: KIM, the scheme tag, the
        // department, then .xml.
        string path = output_1 + "/KIM" + testType + dept + ".xml";

        // Root element. The Save methods find the record container by the path address/data, so
        // this name and the data child below must stay in step with them.
        XmlElement addressList = i.CreateElement("address");
        i.AppendChild(addressList);

        XmlElement copyright = i.CreateElement("copyright");
        copyright.SetAttribute("版權宣告", "感謝BAuA正式授權勞動部職業安全衛生署推廣使用，禁止任何商業行為及用途");
        addressList.AppendChild(copyright);

        // Empty container that each later record is appended into as a child element.
        XmlElement data = i.CreateElement("data");
        addressList.AppendChild(data);

        //保存程式
        i.Save(path);
        // Save replaces any file already at this path, so calling OnCreat on an existing file
        // drops its records; OnCheck avoids that by testing first. The flag is set only after the
        // save returns, because an exception from Save skips it.
        inputName.isNext = true;
        Debug.Log(path);
    }

    //SaveXX計算XX圖表crol
    public static void SaveXX(string name, string x, string y, int testNumber, string xml)
    {
        XmlDocument i = new XmlDocument();
        // Stops the loader from fetching any DTD or external entity the file might reference; the
        // file only needs plain elements.
        i.XmlResolver = null;

        string tempPath = Application.dataPath;

        // Same parent-folder derivation as in OnCheck.
        int j = tempPath.LastIndexOf("/");//找到/的額外賦予值且紀錄

        //原變數 = 0 , j值length 數 :相同於i代碼 

        //j值長度 = substring 0~span.j   
        tempPath = tempPath.Substring(0, j);

        string output_1 = tempPath + "/KIM DataSet";

        // The caller supplies the base name and number; for example, name chart and testNumber 3
        // give KIM DataSet/chart_3.xml. Neither dept nor testType plays a part here.
        string path = output_1 + "/" + name + "_" + testNumber + ".xml";

        // Load throws if the file does not exist or is not well-formed XML, so the file must be
        // created beforehand.
        i.Load(path);
        //找到XmlNode XML檔案位置
        XmlNode dataList = i.SelectSingleNode("address/data");

        // A file without an address root holding a data child is left unchanged, and nothing is
        // saved.
        if (dataList == null)
        {
            return;
        }

        // Each point becomes a new data element nested inside the container, so the container
        // stays the first match for address/data on the next call.
        XmlElement data = i.CreateElement("data");
        data.SetAttribute("X", x);
        data.SetAttribute("Y", y);

        dataList.AppendChild(data);

        // Writes the whole document back, so each call rewrites the file with one more record.
        i.Save(path);
    }

    //SavePP計算步驟PP
    public static void SavePP(string depts, string stage, string name, string Tname, string work, string timeType, string timeLv, string weiType, string weiLv,
        string speedType, string speedLv, string bodyLv, string workStauts, string risk, string day, string sec, string xml)
    {
        XmlDocument i = new XmlDocument();
        i.XmlResolver = null;

        string tempPath = Application.dataPath;

        int j = tempPath.LastIndexOf("/");//找到/的額外賦予值且紀錄

        //原變數 = 0 , j值length 數 :相同於i代碼 

        //j值長度 = substring 0~span.j   
        tempPath = tempPath.Substring(0, j);

        // The scheme tag is fixed here instead of read from testType, and the department comes
        // from the static dept, not depts. If dept does not still hold the value OnCheck or
        // OnCreat used, the load targets a different file.
        string path = tempPath + "/KIM DataSet" + "/KIM_PP_" + dept + ".xml";

        // Throws if OnCreat never produced this file for the current department.
        i.Load(path);
        //找到XmlNode XML檔案位置
        XmlNode dataList = i.SelectSingleNode("address/data");

        if (dataList == null)
        {
            return;
        }

        // One record per call. The attribute names are the labels of the PP form, and attributes
        // are written out in the order they are set here.
        XmlElement data = i.CreateElement("data");
        data.SetAttribute("部門", depts);
        data.SetAttribute("站別", stage);
        data.SetAttribute("受測者姓名", name);
        data.SetAttribute("填表者姓名", Tname);
        data.SetAttribute("簡述工作內容", work);
        data.SetAttribute("暴露時間方式判定", timeType);
        data.SetAttribute("暴露時間量級", timeLv);
        data.SetAttribute("荷重方式判定", weiType);
        data.SetAttribute("荷重量級", weiLv);
        data.SetAttribute("定位與速度判定", speedType);
        data.SetAttribute("定位準確度量級", speedLv);
        data.SetAttribute("身體姿勢量級", bodyLv);
        data.SetAttribute("工作狀況量級", workStauts);
        data.SetAttribute("風險值", risk);
        data.SetAttribute("填表日期", day);
        data.SetAttribute("填表時間", sec);
        // Appended as the last child of the container, after any earlier records.
        dataList.AppendChild(data);

        // Saved only after every attribute is set, so an exception above leaves the file as it
        // was.
        i.Save(path);
    }

    //SaveLHC計算步驟LHC
    public static void SaveLHC(string depts, string stage, string name, string Tname, string work, string timeType, string timeLv, string weiType, string weiLv,
        string bodyLv, string workStauts, string risk, string day, string sec, string xml)
    {
        XmlDocument i = new XmlDocument();
        i.XmlResolver = null;

        string tempPath = Application.dataPath;

        int j = tempPath.LastIndexOf("/");//找到/的額外賦予值且紀錄

        //原變數 = 0 , j值length 數 :相同於i代碼 

        //j值長度 = substring 0~span.j   
        tempPath = tempPath.Substring(0, j);

        // Same steps as SavePP but with the _LHC_ tag. The record has no positioning attributes;
        // otherwise the layout matches.
        string path = tempPath + "/KIM DataSet" + "/KIM_LHC_" + dept + ".xml";

        i.Load(path);
        //找到XmlNode XML檔案位置
        XmlNode dataList = i.SelectSingleNode("address/data");

        if (dataList == null)
        {
            return;
        }

        XmlElement data = i.CreateElement("data");
        data.SetAttribute("部門", depts);
        data.SetAttribute("站別", stage);
        data.SetAttribute("受測者姓名", name);
        data.SetAttribute("填表者姓名", Tname);
        data.SetAttribute("簡述工作內容", work);
        data.SetAttribute("暴露時間方式判定", timeType);
        data.SetAttribute("暴露時間量級", timeLv);
        data.SetAttribute("荷重方式判定", weiType);
        data.SetAttribute("荷重量級", weiLv);
        data.SetAttribute("身體姿勢量級", bodyLv);
        data.SetAttribute("工作狀況量級", workStauts);
        data.SetAttribute("風險值", risk);
        data.SetAttribute("填表日期", day);
        data.SetAttribute("填表時間", sec);
        dataList.AppendChild(data);

        i.Save(path);
    }

    //SaveMHO計算步驟MHO
    public static void SaveMHO(string depts, string stage, string name, string Tname, string work, string timeLv, string powerType_1, string powerLv_1,
        string powerType_2, string powerLv_2, string powerType, string powerLv, string gripLv, string armLv, string coordLv, string workStauts, string bodyLv, string risk,
        string day, string sec, string xml)
    {
        XmlDocument i = new XmlDocument();
        i.XmlResolver = null;

        string tempPath = Application.dataPath;

        int j = tempPath.LastIndexOf("/");//找到/的額外賦予值且紀錄

        //原變數 = 0 , j值length 數 :相同於i代碼 

        //j值長度 = substring 0~span.j   
        tempPath = tempPath.Substring(0, j);

        // SaveMHO and SaveMHO_2 both write to the _MHO_ file, so records with either attribute set
        // can sit side by side in the one container.
        string path = tempPath + "/KIM DataSet" + "/KIM_MHO_" + dept + ".xml";

        i.Load(path);
        //找到XmlNode XML檔案位置
        XmlNode dataList = i.SelectSingleNode("address/data");

        if (dataList == null)
        {
            return;
        }

        // Holds a left-hand force type and level, a right-hand pair and an overall pair, followed
        // by the grip, arm, coordination, work-condition and posture levels.
        XmlElement data = i.CreateElement("data");
        data.SetAttribute("部門", depts);
        data.SetAttribute("站別", stage);
        data.SetAttribute("受測者姓名", name);
        data.SetAttribute("填表者姓名", Tname);
        data.SetAttribute("簡述工作內容", work);
        data.SetAttribute("暴露時間量級", timeLv);
        data.SetAttribute("左手施力方式", powerType_1);
        data.SetAttribute("左手施力方式量級", powerLv_1);
        data.SetAttribute("右手施力方式", powerType_2);
        data.SetAttribute("右手施力方式量級", powerLv_2);
        data.SetAttribute("施力方式", powerType);
        data.SetAttribute("施力方式量級", powerLv);
        data.SetAttribute("抓握條件量級", gripLv);
        data.SetAttribute("手臂位置及動作量級", armLv);
        data.SetAttribute("工作協調量級", coordLv);
        data.SetAttribute("工作條件量級", workStauts);
        data.SetAttribute("身體姿勢量級", bodyLv);
        data.SetAttribute("風險值", risk);
        data.SetAttribute("填表日期", day);
        data.SetAttribute("填表時間", sec);
        dataList.AppendChild(data);

        i.Save(path);
    }

    //SaveMHO_2計算步驟MHO
    public static void SaveMHO_2(string depts, string stage, string name, string Tname, string work, string timeLv, string powerLv_1, string A1, string A2,
        string A3, string A4, string A5, string A6, string B1, string B2, string B3, string B4, string B5, string B6, string C1, string C2, string C3, string C4, string C5, string C6,
        string D1, string D2, string D3, string D4, string D5, string D6, string D7, string E1, string E2, string E3, string E4, string E5, string E6, string E7, string F1, string F2,
        string F3, string F4, string F5, string F6, string F7, string G1, string G2, string G3, string G4, string G5, string G6, string G7, string H1, string H2, string H3, string H4,
        string H5, string H6, string H7, string I1, string I2, string I3, string I4, string I5, string I6, string I7, string powerLv_2, string J1, string J2, string J3, string J4, string J5, string J6, string K1,
        string K2, string K3, string K4, string K5, string K6, string L1, string L2, string L3, string L4, string L5, string L6, string M1, string M2, string M3, string M4, string M5, string M6,
        string M7, string N1, string N2, string N3, string N4, string N5, string N6, string N7, string O1, string O2, string O3, string O4, string O5, string O6, string O7, string P1, string P2, string P3,
        string P4, string P5, string P6, string P7, string Q1, string Q2, string Q3, string Q4, string Q5, string Q6, string Q7, string R1, string R2, string R3, string R4, string R5, string R6, string R7,
        string powerLv, string gripLv, string armLv, string coordLv, string workStauts, string bodyLv, string risk, string day, string sec, string xml)
    {
        XmlDocument i = new XmlDocument();
        i.XmlResolver = null;

        string tempPath = Application.dataPath;

        int j = tempPath.LastIndexOf("/");//找到/的額外賦予值且紀錄

        //原變數 = 0 , j值length 數 :相同於i代碼 

        //j值長度 = substring 0~span.j   
        tempPath = tempPath.Substring(0, j);

        // Same file as SaveMHO, picked the same way through the static dept.
        string path = tempPath + "/KIM DataSet" + "/KIM_MHO_" + dept + ".xml";

        i.Load(path);
        //找到XmlNode XML檔案位置
        XmlNode dataList = i.SelectSingleNode("address/data");

        if (dataList == null)
        {
            return;
        }

        XmlElement data = i.CreateElement("data");
        data.SetAttribute("部門", depts);
        data.SetAttribute("站別", stage);
        data.SetAttribute("受測者姓名", name);
        data.SetAttribute("填表者姓名", Tname);
        data.SetAttribute("簡述工作內容", work);
        data.SetAttribute("暴露時間量級", timeLv);
        data.SetAttribute("左手施力方式量級", powerLv_1);
        data.SetAttribute("A1", A1);
        data.SetAttribute("A2", A2);
        data.SetAttribute("A3", A3);
        data.SetAttribute("A4", A4);
        data.SetAttribute("A5", A5);
        data.SetAttribute("A6", A6);
        data.SetAttribute("B1", B1);
        data.SetAttribute("B2", B2);
        data.SetAttribute("B3", B3);
        data.SetAttribute("B4", B4);
        data.SetAttribute("B5", B5);
        data.SetAttribute("B6", B6);
        data.SetAttribute("C1", C1);
        data.SetAttribute("C2", C2);
        data.SetAttribute("C3", C3);
        data.SetAttribute("C4", C4);
        data.SetAttribute("C5", C5);
        data.SetAttribute("C6", C6);
        data.SetAttribute("D1", D1);
        data.SetAttribute("D2", D2);
        data.SetAttribute("D3", D3);
        data.SetAttribute("D4", D4);
        data.SetAttribute("D5", D5);
        data.SetAttribute("D6", D6);
        data.SetAttribute("D7", D7);
        data.SetAttribute("E1", E1);
        data.SetAttribute("E2", E2);
        data.SetAttribute("E3", E3);
        data.SetAttribute("E4", E4);
        data.SetAttribute("E5", E5);
        data.SetAttribute("E6", E6);
        data.SetAttribute("E7", E7);
        data.SetAttribute("F1", F1);
        data.SetAttribute("F2", F2);
        data.SetAttribute("F3", F3);
        data.SetAttribute("F4", F4);
        data.SetAttribute("F5", F5);
        data.SetAttribute("F6", F6);
        data.SetAttribute("F7", F7);
        data.SetAttribute("G1", G1);
        data.SetAttribute("G2", G2);
        data.SetAttribute("G3", G3);
        data.SetAttribute("G4", G4);
        data.SetAttribute("G5", G5);
        data.SetAttribute("G6", G6);
        data.SetAttribute("G7", G7);
        data.SetAttribute("H1", H1);
        data.SetAttribute("H2", H2);
        data.SetAttribute("H3", H3);
        data.SetAttribute("H4", H4);
        data.SetAttribute("H5", H5);
        data.SetAttribute("H6", H6);
        data.SetAttribute("H7", H7);
        data.SetAttribute("I1", I1);
        data.SetAttribute("I2", I2);
        data.SetAttribute("I3", I3);
        data.SetAttribute("I4", I4);
        data.SetAttribute("I5", I5);
        data.SetAttribute("I6", I6);
        data.SetAttribute("I7", I7);
        // The right-hand level sits between the two group runs, so attribute order in the file
        // mirrors the parameter order.
        data.SetAttribute("右手施力方式量級", powerLv_2);
        data.SetAttribute("J1", J1);
        data.SetAttribute("J2", J2);
        data.SetAttribute("J3", J3);
        data.SetAttribute("J4", J4);
        data.SetAttribute("J5", J5);
        data.SetAttribute("J6", J6);
        data.SetAttribute("K1", K1);
        data.SetAttribute("K2", K2);
        data.SetAttribute("K3", K3);
        data.SetAttribute("K4", K4);
        data.SetAttribute("K5", K5);
        data.SetAttribute("K6", K6);
        data.SetAttribute("L1", L1);
        data.SetAttribute("L2", L2);
        data.SetAttribute("L3", L3);
        data.SetAttribute("L4", L4);
        data.SetAttribute("L5", L5);
        data.SetAttribute("L6", L6);
        data.SetAttribute("M1", M1);
        data.SetAttribute("M2", M2);
        data.SetAttribute("M3", M3);
        data.SetAttribute("M4", M4);
        data.SetAttribute("M5", M5);
        data.SetAttribute("M6", M6);
        data.SetAttribute("M7", M7);
        data.SetAttribute("N1", N1);
        data.SetAttribute("N2", N2);
        data.SetAttribute("N3", N3);
        data.SetAttribute("N4", N4);
        data.SetAttribute("N5", N5);
        data.SetAttribute("N6", N6);
        data.SetAttribute("N7", N7);
        data.SetAttribute("O1", O1);
        data.SetAttribute("O2", O2);
        data.SetAttribute("O3", O3);
        data.SetAttribute("O4", O4);
        data.SetAttribute("O5", O5);
        data.SetAttribute("O6", O6);
        data.SetAttribute("O7", O7);
        data.SetAttribute("P1", P1);
        data.SetAttribute("P2", P2);
        data.SetAttribute("P3", P3);
        data.SetAttribute("P4", P4);
        data.SetAttribute("P5", P5);
        data.SetAttribute("P6", P6);
        data.SetAttribute("P7", P7);
        data.SetAttribute("Q1", Q1);
        data.SetAttribute("Q2", Q2);
        data.SetAttribute("Q3", Q3);
        data.SetAttribute("Q4", Q4);
        data.SetAttribute("Q5", Q5);
        data.SetAttribute("Q6", Q6);
        data.SetAttribute("Q7", Q7);
        data.SetAttribute("R1", R1);
        data.SetAttribute("R2", R2);
        data.SetAttribute("R3", R3);
        data.SetAttribute("R4", R4);
        data.SetAttribute("R5", R5);
        data.SetAttribute("R6", R6);
        data.SetAttribute("R7", R7);
        // The closing levels use the same attribute names as SaveMHO, so both record kinds share
        // these columns.
        data.SetAttribute("施力方式量級", powerLv);
        data.SetAttribute("抓握條件量級", gripLv);
        data.SetAttribute("手臂位置及動作量級", armLv);
        data.SetAttribute("工作協調量級", coordLv);
        data.SetAttribute("工作條件量級", workStauts);
        data.SetAttribute("身體姿勢量級", bodyLv);
        data.SetAttribute("風險值", risk);
        data.SetAttribute("填表日期", day);
        data.SetAttribute("填表時間", sec);
        dataList.AppendChild(data);

        // Saved only after every attribute is set, so an exception above leaves the file as it
        // was.
        i.Save(path);
    }
}
