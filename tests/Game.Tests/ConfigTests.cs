/*
 * Loads every configuration table and checks that ids stored in one table resolve in another: shop
 * goods and towns, synthesis rewards, and illustrated monsters. It also checks the level table's
 * range and the combine lookup. Ids are resolved with the GetConfigById extension on int.
 */
using PlanTable;
using Xunit;

public class ConfigTests
{
    [Fact]
    public void TablesLoadAndTheIdsTheyReferenceResolve()
    {
        ConfigManager.GetInstance();
        // 22 tables are expected in classDataMap once the manager is created.
        Assert.Equal(22, ConfigManager.classDataMap.Count);
        foreach (var g in ConfigManager.GetConfigList<GroceryStore>())
        {
            // The first '#'-separated field of GoodsInfo is the item id being sold.
            Assert.NotNull(int.Parse(g.GoodsInfo.Split('#')[0]).GetConfigById<Item>().Name);
            Assert.NotNull(g.City.GetConfigById<GameTown>());
        }
        foreach (var s in ConfigManager.GetConfigList<Synthesis>())
            Assert.NotNull(s.Reward.GetConfigById<Item>());
        foreach (var t in ConfigManager.GetConfigList<TujianShow>())
            Assert.NotNull(int.Parse(t.MonName).GetConfigById<Monster>().Name);
        for (int lv = 1; lv <= 50; lv++)
            Assert.True(lv.GetConfigById<LvCnf>().upNeed > 0);
        Assert.NotNull(1.GetConfigById<Magic>());
        // LvCnf covers levels 1 to 50 only, so level 51 resolves to null.
        Assert.Null(51.GetConfigById<LvCnf>());
    }

    [Fact]
    public void CombineConfigIsFoundByTheItemItDeducts()
    {
        var mgr = ConfigManager.GetInstance();
        // The combine config is looked up by the item it deducts: 185 gives reward 186, and item 1
        // has no config.
        Assert.Equal(186, mgr.GetCombineCnf(185).Reward);
        Assert.Null(mgr.GetCombineCnf(1));
    }
}
