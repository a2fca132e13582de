/*
 * Reads two tables through their own lookups, ActivityConfig by type and difficulty and
 * TemplateMilitary by group and position. Each offers string, int and float or max-level getters.
 */
using Xunit;

public class TableTests
{
    [Fact]
    public void ActivityConfigReadsByTypeAndDifficulty()
    {
        ActivityConfig config = ActivityConfig.Instance();
        Assert.Equal("432", config.get(71000, 3, "goldReward"));
        Assert.Equal(645, config.getInt(72000, 5, "goldReward"));
        Assert.Equal(0.7f, config.getFloat(70000, 2, "twoPercent"));
        // The float read runs again under World.OnCommaDevice and must still give 0.4.
        World.OnCommaDevice(() => Assert.Equal(0.4f, config.getFloat(71000, 1, "onePercent")));
        Assert.Equal(5, config.getDataArray(71000).Count);
        Assert.Null(config.getDataArray(73000));
        // An unknown column gives "-1", while an unknown type or difficulty gives an empty string.
        // getDataArray gives null for an unknown type.
        Assert.Equal("-1", config.get(70000, 1, "nothing"));
        Assert.Equal(string.Empty, config.get(73000, 1, "mapId"));
        Assert.Equal(string.Empty, config.get(70000, 6, "mapId"));
    }

    [Fact]
    public void TemplateMilitaryReadsByGroupAndPosition()
    {
        TemplateMilitary military = TemplateMilitary.Instance();
        Assert.Equal("70", military.get(10010001, 0, "life"));
        Assert.Equal("49", military.get(10010001, 25, "ATKMin"));
        // get also accepts the group as a string.
        Assert.Equal("哈迪熊", military.get("10010003", 0, "name"));
        Assert.Equal(30, military.getInt(10010004, 5, "ATKMax"));
        // getMaxLevel gives 20 and 1 for known groups and 0 for an unknown one. Unknown columns
        // and groups read as "-1" and as empty, as in ActivityConfig.
        Assert.Equal(20, military.getMaxLevel(10010001));
        Assert.Equal(1, military.getMaxLevel(10020001));
        Assert.Equal(0, military.getMaxLevel(1));
        Assert.Equal("-1", military.get(10010001, 0, "nothing"));
        Assert.Equal(string.Empty, military.get(1, 0, "life"));
    }
}
