/*
 * Checks that IndicatorManager.SelectTower shows, places and scales the right indicator for each
 * of five tower types, and that ClearSelectedTower hides it a short while later. The manager gets
 * four inactive template objects before its object is activated. One tower is then given a model
 * from TemplateDefense rows 3001 to 3005 in turn, and each indicator's state is checked over a run
 * of frames.
 */
using UnityEngine;
using Xunit;

public class IndicatorTests
{
    [Fact]
    public void SelectedTowerShowsTheIndicatorOfItsTypeUntilAboutASecondAfterClear()
    {
        World.Reset();
        GameObject managerObj = new GameObject("Indicators");
        // The object stays inactive until all four indicator fields are set, so whatever runs on
        // activation sees them filled.
        managerObj.SetActive(false);
        IndicatorManager manager = managerObj.AddComponent<IndicatorManager>();
        manager.rangeIndicator = Inactive("Circle");
        manager.rangeIndicatorCone = Inactive("Cone");
        manager.rangeIndicatorRect = Inactive("Rect");
        manager.rangeEmpty = Inactive("Empty");
        managerObj.SetActive(true);
        // The templates are separate root objects, so these four children were added under the
        // manager by the manager itself.
        Assert.Equal(4, managerObj.transform.childCount);

        ViewDefense tower = new GameObject("Tower").AddComponent<ViewDefense>();
        tower.transform.position = new Vector3(9, 1, 0);
        tower.firePos = new GameObject("FirePos").transform;
        // Parenting first and then setting the world position (10, 2, 0) leaves FirePos at local
        // (1, 1, 0) under the tower at (9, 1, 0).
        tower.firePos.parent = tower.transform;
        tower.firePos.position = new Vector3(10, 2, 0);
        // Types 3 and 4 both use the rect indicator, placed three either side of the fire point's
        // x of 10 (half its width of 6) at the tower's y of 1. The others sit on the fire point.
        Transform[] shown = { manager.rangeIndicator, manager.rangeIndicatorCone, manager.rangeIndicatorRect, manager.rangeIndicatorRect, manager.rangeEmpty };
        Vector3[] positions = { new Vector3(10, 2, 0), new Vector3(10, 2, 0), new Vector3(7, 1, 0), new Vector3(13, 1, 0), new Vector3(10, 2, 0) };
        Vector3[] scales = { new Vector3(10, 10, 1), new Vector3(8, 8, 1), new Vector3(6, 8, 1), new Vector3(6, 8, 1), new Vector3(4, 4, 1) };
        for (int type = 1; type <= 5; type++)
        {
            tower.MyModel = new ModelCoreDefense(CsvManager.Instance.GetData<TemplateDefense>((3000 + type).ToString()));
            IndicatorManager.SelectTower(tower);
            Transform indicator = shown[type - 1];
            Assert.True(indicator.gameObject.activeSelf);
            Assert.Equal(positions[type - 1], indicator.position);
            Assert.Equal(scales[type - 1], indicator.localScale);
            // While the tower stays selected, the indicator is still shown after 20 frames.
            World.Frames(20);
            Assert.True(indicator.gameObject.activeSelf);
            IndicatorManager.ClearSelectedTower();
            // After the clear it is still visible at 9 frames and hidden by 12, so the hide delay
            // ends between those counts.
            World.Frames(9);
            Assert.True(indicator.gameObject.activeSelf);
            World.Frames(3);
            Assert.False(indicator.gameObject.activeSelf);
        }
    }

    /// <summary>
    /// Makes an inactive stand-alone object that serves as an indicator template.
    /// </summary>
    private static Transform Inactive(string name)
    {
        GameObject prefab = new GameObject(name);
        prefab.SetActive(false);
        return prefab.transform;
    }
}
