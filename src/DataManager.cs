using UnityEngine;
using System.IO;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using LumenWorks.Framework.IO;
using LumenWorks.Framework.IO.Csv;

public class DataManager : ToolSingleton<DataManager>
{
    public static readonly string PathURL =
#if UNITY_IPHONE
        "file://" + Application.dataPath + "/Raw/";
#elif UNITY_ANDROID
        "jar:file://" + Application.dataPath + "!/assets/";
#elif UNITY_WEBPLAYER
        "http://203.0.113.10/resources/";
#else
 	    "file://" + Application.dataPath + "/Resources/Data/StreamingAssets/";
#endif
    //cvs是否解析完成
    [HideInInspector]
    public static bool HasDoneResource = false;


    void Start()
    {
        StartCoroutine(this.LoadMainGameObject(PathURL));
    }


    IEnumerator LoadMainGameObject(string path)
    {
        string temppath = path + "csv.assetbundle";
        WWW bundle = new WWW(temppath);
        yield return bundle;
        if (bundle.error != null)
        {
            Debug.LogWarning("load csv.assetbundle failed: " + bundle.error);
        }
        Object[] objs = bundle.assetBundle != null ? bundle.assetBundle.LoadAll(typeof(CsvData)) : new Object[0];
        for (int i = 0, max = objs.Length; i < max; ++i)
        {
            Object obj = objs[i];
            CsvData csv = obj as CsvData;
            MemoryStream ms = new MemoryStream(csv.content);//把cvs文件读出到流里
            if (ms == null)
            {
                Debug.LogWarning("covert csv failed");
                continue;
            }
            StreamReader sr = new StreamReader(ms, System.Text.Encoding.Default, true);
            TextReader tr = sr;
            if (tr == null)
            {
                Debug.LogWarning("text reader is null");
                continue;
            }

            CsvReader cr = new CsvReader(tr, true);
            if (cr == null)
            {
                Debug.LogWarning("CsvReader is null");
                continue;
            }

            switch (csv.name)//,根据不同表名字分配到不同
            {
                case "TemplateBullet":
                    {
                        InitBullet(cr);
                        break;
                    }
                case "TemplateCastleMap":
                    {
                        InitCastleMap(cr); break;
                    }
                case "TemplateRoom":
                    {
                        InitNormalRoom(cr); break;
                    }
                case "TemplateDefense":
                    {
                        InitDefense(cr); break;
                    }
                case "TemplateMissile":
                    {
                        InitMissile(cr); break;
                    }
                case "TemplateEditRoom":
                    {
                        InitEditRoom(cr); break;
                    }
                case "TemplateMoney":
                    {
                        InitMoney(cr); break;
                    }
                case "TemplateShop":
                    {
                        InitShop(cr); break;
                    }
                case "RoomsData":
                    {
                        InitRoomsData(cr);
                        break;
                    }
                case "TemplateAchievement":
                    {
                        InitAchievement(cr);
                        break;
                    }
                case "EffectProp":
                    {
                        InitEffectProp(cr);
                        break;
                    }
                default: break;
            }
        }
        if (bundle.assetBundle != null)
            bundle.assetBundle.Unload(false);
        HasDoneResource = true;
        ManagerMain.LoadConfigFinish();
    }

    //子弹表
    void InitBullet(CsvReader cr)
    {
        int count = cr.FieldCount;
        string[] header = cr.GetFieldHeaders();

        Dictionary<string, TemplateBullet> bullets = new Dictionary<string, TemplateBullet>();
        while (cr.ReadNextRecord())
        {
            int idx = 0;
            TemplateBullet tbullet = new TemplateBullet(); ;
            tbullet.id = cr[idx++];
            tbullet.prefab = cr[idx++];
            tbullet.speed = float.Parse(cr[idx++], CultureInfo.InvariantCulture);
            tbullet.damage = int.Parse(cr[idx++]);
            tbullet.param1 = int.Parse(cr[idx++]);
            tbullet.param2 = float.Parse(cr[idx++], CultureInfo.InvariantCulture);
            bullets.Add(tbullet.id, tbullet);
        }

        CsvManager.Instance.Register<TemplateBullet>(bullets);
        bullets = null;
    }
    
    string empty2number(string val)
    {
        if (val == string.Empty)
            return "0";
        else
            return val;
    }
    //关卡表
    void InitCastleMap(CsvReader cr)
    {
        string[] header = cr.GetFieldHeaders();

        Dictionary<string, TemplateCastleMap> datas = new Dictionary<string, TemplateCastleMap>();
        while (cr.ReadNextRecord())
        {
            int idx = 0;
            TemplateCastleMap data = new TemplateCastleMap(); ;
            data.id = cr[idx++];
            data.buildDataId = int.Parse(cr[idx++]);
            data.buildingId = cr[idx++];
            data.gridX = cr[idx++];
            data.gridY = cr[idx++];
            data.inventory = cr[idx++];
            data.missileCount = cr[idx++];
            data.countdown = int.Parse(cr[idx++]);
            data.target1 = cr[idx++];
            data.target2 = cr[idx++];
            data.target3 = cr[idx++];
            data.reward1 = cr[idx++];
            data.reward2 = cr[idx++];
            data.reward3 = cr[idx++];
            data.unlock = cr[idx++];
            data.winReward = cr[idx++];
            data.condition1 = cr[idx++];
            data.condition2 = cr[idx++];
            data.deductStamina = int.Parse(cr[idx++]);
            data.deductStaminaByWin = int.Parse(cr[idx++]);
            data.propCount = cr[idx++];
            data.strategy = int.Parse(empty2number(cr[idx++]));
            datas.Add(data.id, data);
        }

        CsvManager.Instance.Register<TemplateCastleMap>(datas);
        datas = null;
    }
    //城堡息间表
    void InitNormalRoom(CsvReader cr)
    {
        string[] header = cr.GetFieldHeaders();

        Dictionary<string, TemplateRoom> datas = new Dictionary<string, TemplateRoom>();
        while (cr.ReadNextRecord())
        {
            int idx = 0;
            TemplateRoom data = new TemplateRoom(); ;
            data.id = cr[idx++];
            data.name = cr[idx++];
            data.prefabName = cr[idx++];
            datas.Add(data.id, data);
        }

        CsvManager.Instance.Register<TemplateRoom>(datas);
        datas = null;
    }
    //防御塔表
    void InitDefense(CsvReader cr)
    {
        string[] header = cr.GetFieldHeaders();

        Dictionary<string, TemplateDefense> datas = new Dictionary<string, TemplateDefense>();
        while (cr.ReadNextRecord())
        {
            int idx = 0;
            TemplateDefense data = new TemplateDefense(); ;
            data.id = cr[idx++];
            data.name = cr[idx++];
            data.prefabName = cr[idx++];
            data.searchRadius = int.Parse(cr[idx++]);
            data.indicatorType = int.Parse(cr[idx++]);
            data.attackHeight = int.Parse(cr[idx++]);
            datas.Add(data.id, data);
        }

        CsvManager.Instance.Register<TemplateDefense>(datas);
        datas = null;
    }
    //导弹表
    void InitMissile(CsvReader cr)
    {
        string[] header = cr.GetFieldHeaders();

        Dictionary<string, TemplateMissile> datas = new Dictionary<string, TemplateMissile>();
        while (cr.ReadNextRecord())
        {
            int idx = 0;
            TemplateMissile data = new TemplateMissile();
            data.id = cr[idx++];
            data.prefab = cr[idx++];
            data.type = int.Parse(cr[idx++]);
            data.demage = int.Parse(cr[idx++]);
            data.name = cr[idx++];
            data.radius = int.Parse(cr[idx++]);
            data.width = int.Parse(cr[idx++]);
            data.height = int.Parse(cr[idx++]);
            data.icon = cr[idx++];
            data.param = float.Parse(cr[idx++], CultureInfo.InvariantCulture);
            data.activate = int.Parse(cr[idx++]);
            datas.Add(data.id, data);
        }

        CsvManager.Instance.Register<TemplateMissile>(datas);
        datas = null;
    }
    //数据编辑息间表
    void InitEditRoom(CsvReader cr)
    {
        string[] header = cr.GetFieldHeaders();

        Dictionary<string, TemplateEditRoom> datas = new Dictionary<string, TemplateEditRoom>();
        while (cr.ReadNextRecord())
        {
            int idx = 0;
            TemplateEditRoom data = new TemplateEditRoom();
            data.id = cr[idx++];
            data.name = cr[idx++];
            data.prefabName = cr[idx++];
            data.gridsWidth = int.Parse(cr[idx++]);
            data.gridsHeight = int.Parse(cr[idx++]);
            data.buildType = int.Parse(cr[idx++]);
            data.icon = cr[idx++];

            datas.Add(data.id, data);
        }

        CsvManager.Instance.Register<TemplateEditRoom>(datas);
        datas = null;
    }
    //货币系统表TemplateMoney.csv
    void InitMoney(CsvReader cr)
    {
        string[] header = cr.GetFieldHeaders();

        Dictionary<string, TemplateMoney> datas = new Dictionary<string, TemplateMoney>();
        while (cr.ReadNextRecord())
        {
            int idx = 0;
            TemplateMoney data = new TemplateMoney();
            data.id = cr[idx++];
            data.exchangeCount = int.Parse(cr[idx++]);
            data.itemId1 = cr[idx++];
            data.itemCount1 = cr[idx++];
            data.itemId2 = cr[idx++];
            data.itemCount2 = cr[idx++];
            data.itemId3 = cr[idx++];
            data.itemCount3 = cr[idx++];
            datas.Add(data.id, data);
        }

        CsvManager.Instance.Register<TemplateMoney>(datas);
        datas = null;
    }
    //商店表
    void InitShop(CsvReader cr)
    {
        string[] header = cr.GetFieldHeaders();

        Dictionary<string, TemplateShop> datas = new Dictionary<string, TemplateShop>();
        while (cr.ReadNextRecord())
        {
            int idx = 0;
            TemplateShop data = new TemplateShop();
            data.itemId = cr[idx++];
            data.explain = cr[idx++];
            data.icon= cr[idx++];
            data.type = int.Parse(cr[idx++]);
            data.count = cr[idx++];
            datas.Add(data.itemId, data);
        }

        CsvManager.Instance.Register<TemplateShop>(datas);
        datas = null;
    }
    //RoomsData表
    void InitRoomsData(CsvReader cr)
    {
        string[] header = cr.GetFieldHeaders();

        Dictionary<int, Dictionary<int, RoomDatas>> datas = new Dictionary<int, Dictionary<int, RoomDatas>>();
        while (cr.ReadNextRecord())
        {
            int idx = 0;
            RoomDatas data = new RoomDatas();
            data.groupId = int.Parse(cr[idx++]);
            data.buildId = int.Parse(cr[idx++]);
            data.leftLife = int.Parse(empty2number(cr[idx++]));
            data.rightLife = int.Parse(empty2number(cr[idx++]));
            data.wallMaterial = cr[idx++];
            data.ceilingLife = int.Parse(empty2number(cr[idx++]));
            data.ceilingMaterial = cr[idx++];
            data.coreLife = int.Parse(cr[idx++]);
            data.coreMaterial = cr[idx++];
            data.defense = int.Parse(cr[idx++]);
            data.attackInterval = float.Parse(empty2number(cr[idx++]), CultureInfo.InvariantCulture);
            data.bulletId = int.Parse(empty2number(cr[idx++]));
            data.dropGold = int.Parse(empty2number(cr[idx++]));
            if (!datas.ContainsKey(data.groupId))
            {
                datas.Add(data.groupId, new Dictionary<int, RoomDatas>());
            }
            datas[data.groupId].Add(data.buildId, data);
        }
        CsvDoubleKeyManager.Instance.Register<RoomDatas>(datas);
    }
    //成就表
    void InitAchievement(CsvReader cr)
    {
        string[] header = cr.GetFieldHeaders();
        Dictionary<int, Dictionary<int, TemplateAchievement>> datas = new Dictionary<int, Dictionary<int, TemplateAchievement>>();
        while (cr.ReadNextRecord())
        {
            int idx = 0;
            TemplateAchievement data = new TemplateAchievement();
            data.AchvID = int.Parse(cr[idx++]);
            data.Type = int.Parse(cr[idx++]);
            data.Discribe = cr[idx++];
            data.AchvTarget = cr[idx++];
            data.Rewards = cr[idx++];

            if (!datas.ContainsKey(data.Type))
                datas.Add(data.Type, new Dictionary<int, TemplateAchievement>());
            datas[data.Type].Add(data.AchvID, data);
        }
        CsvDoubleKeyManager.Instance.Register<TemplateAchievement>(datas);
    }
    //保卫动物道具表
    void InitEffectProp(CsvReader cr)
    {
        string[] header = cr.GetFieldHeaders();

        Dictionary<int, Dictionary<int, EffectProp>> datas = new Dictionary<int, Dictionary<int, EffectProp>>();
        while (cr.ReadNextRecord())
        {
            int idx = 0;
            EffectProp data = new EffectProp();
            data.groupId = int.Parse(cr[idx++]);
            data.name = cr[idx++];
            data.level = int.Parse(cr[idx++]);
            data.icon = cr[idx++];
            data.prefab = cr[idx++];
            data.description = cr[idx++];
            data.range = int.Parse(cr[idx++]);
            data.cdTime = float.Parse(cr[idx++], CultureInfo.InvariantCulture);
            data.intervalTime = float.Parse(cr[idx++], CultureInfo.InvariantCulture);
            data.count = int.Parse(cr[idx++]);
            data.param = cr[idx++];
            data.upgradeNeed = cr[idx++];
            data.buyCount = cr[idx++];

            if (!datas.ContainsKey(data.groupId))
            {
                datas.Add(data.groupId, new Dictionary<int, EffectProp>());
            }
            datas[data.groupId].Add(data.level, data);
        }

        CsvDoubleKeyManager.Instance.Register<EffectProp>(datas);
    }
}
