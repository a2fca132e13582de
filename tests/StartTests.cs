/*
 * Checks start-up table loading. World.Start with HasDoneResource cleared fills CsvManager and
 * CsvDoubleKeyManager from the csv bundle. If the bundle is gone, Start still marks resources done
 * and shows the top bar. The last two tests register their own row types to show that both
 * managers keep the first table registered for a type and how they answer unknown keys.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Core.MVC;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartLoadsTheConfigTables()
    {
        World.Reset();
        // Clearing the private static _Instance by reflection forces a fresh CsvManager, so the
        // tables must really be loaded by this start.
        typeof(CsvManager).GetField("_Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        DataManager.HasDoneResource = false;
        // Start runs inside World.OnCommaDevice, and the float column speed must still read as
        // 12.5.
        World.OnCommaDevice(World.Start);
        Assert.True(DataManager.HasDoneResource);
        TemplateShop diamonds = CsvManager.Instance.GetData<TemplateShop>("50000");
        // Row 50000 packs count and price pairs into one string, here 60 for 6 up to 600 for 50.
        Assert.Equal("60;6;130;12;280;25;600;50", diamonds.count);
        Assert.Equal(0, diamonds.type);
        Assert.Equal(12.5f, CsvManager.Instance.GetData<TemplateBullet>("35201").speed);
        Assert.Equal(0, CsvManager.Instance.GetData<TemplateCastleMap>("5003").strategy);
        Assert.Equal(5, CsvManager.Instance.GetCsv<TemplateCastleMap>().Count);
        // Double-key tables are read by two ints. GetDataByType returns the rows of one first key,
        // here 2 rows for 60001.
        RoomDatas room = CsvDoubleKeyManager.Instance.GetData<RoomDatas>(1, 1002);
        Assert.Equal(200, room.leftLife);
        Assert.Equal(0, room.rightLife);
        Assert.Equal("通过第30关", CsvDoubleKeyManager.Instance.GetData<TemplateAchievement>(1, 2).Discribe);
        Assert.Equal(2, CsvDoubleKeyManager.Instance.GetDataByType<EffectProp>(60001).Count);
    }

    [Fact]
    public void StartOpensTheFirstScreenWhenTheTablesCannotBeRead()
    {
        World.Reset();
        string bundle = Application.dataPath + "/Resources/Data/StreamingAssets/csv.assetbundle";
        // The bundle directory is renamed away and moved back in finally, so later tests find it
        // even if Start throws.
        Directory.Move(bundle, bundle + ".missing");
        try
        {
            DataManager.HasDoneResource = false;
            World.Start();
        }
        finally
        {
            Directory.Move(bundle + ".missing", bundle);
        }
        Assert.True(DataManager.HasDoneResource);
        Assert.NotNull(World.Window<UITopbar>(WindowID.WindowID_TopBar));
    }

    public class Row
    {
        public string value;
    }

    [Fact]
    public void CsvManagerKeepsTheFirstTableAndAnswersUnknownKeys()
    {
        // Nothing resets CsvManager here, so GetCsv starts null only while no other code registers
        // Row.
        Assert.Null(CsvManager.Instance.GetCsv<Row>());
        Dictionary<string, Row> first = new Dictionary<string, Row> { { "a", new Row { value = "first" } } };
        CsvManager.Instance.Register(first);
        // A second Register for the same type is ignored, and GetCsv keeps returning the first
        // dictionary itself.
        CsvManager.Instance.Register(new Dictionary<string, Row> { { "a", new Row { value = "second" } } });
        Assert.Same(first, CsvManager.Instance.GetCsv<Row>());
        Assert.Equal("first", CsvManager.Instance.GetData<Row>("a").value);
        // An unknown key gives null rather than throwing.
        Assert.Null(CsvManager.Instance.GetData<Row>("b"));
    }

    public class DoubleRow
    {
        public int value;
    }

    [Fact]
    public void CsvDoubleKeyManagerKeepsTheFirstTableAndAnswersUnknownKeys()
    {
        Assert.Null(CsvDoubleKeyManager.Instance.GetCsv<DoubleRow>());
        Assert.Null(CsvDoubleKeyManager.Instance.GetData<DoubleRow>(1, 1));
        Dictionary<int, Dictionary<int, DoubleRow>> first = new Dictionary<int, Dictionary<int, DoubleRow>>
        {
            { 1, new Dictionary<int, DoubleRow> { { 7, new DoubleRow { value = 1 } } } }
        };
        CsvDoubleKeyManager.Instance.Register(first);
        CsvDoubleKeyManager.Instance.Register(new Dictionary<int, Dictionary<int, DoubleRow>>());
        Assert.Same(first, CsvDoubleKeyManager.Instance.GetCsv<DoubleRow>());
        Assert.Equal(1, CsvDoubleKeyManager.Instance.GetData<DoubleRow>(1, 7).value);
        // An unknown first key gives null, both from GetData and from GetDataByType.
        Assert.Null(CsvDoubleKeyManager.Instance.GetData<DoubleRow>(2, 7));
        Assert.Null(CsvDoubleKeyManager.Instance.GetDataByType<DoubleRow>(2));
        // A known first key with an unknown second key is not caught, so the dictionary's
        // KeyNotFoundException reaches the caller.
        Assert.Throws<KeyNotFoundException>(() => CsvDoubleKeyManager.Instance.GetData<DoubleRow>(1, 8));
    }
}
