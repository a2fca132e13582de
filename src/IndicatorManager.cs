/*
 * Shows one range indicator for a selected tower and hides it again a second after the selection
 * is cleared. Awake clones each assigned indicator prefab under this object and stores itself as
 * the static instance that SelectTower and ClearSelectedTower forward to. _SelectTower places and
 * scales the clone that matches the tower model's indicatorType. Update does the hiding by
 * comparing Time.time with clearTime.
 */
using UnityEngine;

public class IndicatorManager : MonoBehaviour
{
    public Transform rangeIndicator;
    public Transform rangeIndicatorCone;
    public Transform rangeIndicatorRect;
    public Transform rangeEmpty;
    private static IndicatorManager instance;
    private GameObject rangeIndicatorObj;
    private GameObject rangeIndicatorConeObj;
    private GameObject rangeIndicatorRectObj;
    private GameObject rangeEmptyObj;
    private ViewBlock selectedTower;
    private float clearTime;

    public static IndicatorManager GetInstance()
    {
        return instance;
    }

    void Awake()
    {
        // The static wrappers use this instance, so they only work after Awake has run.
        instance = this;
        // Each prefab field is replaced by its clone, so later code moves the clone and not the
        // asset.
        if (rangeIndicator)
        {
            rangeIndicator = (Transform)Object.Instantiate(rangeIndicator);
            rangeIndicator.parent = transform;
            rangeIndicatorObj = rangeIndicator.gameObject;
        }

        if (rangeIndicatorCone)
        {
            rangeIndicatorCone = (Transform)Object.Instantiate(rangeIndicatorCone);
            rangeIndicatorCone.parent = transform;
            rangeIndicatorConeObj = rangeIndicatorCone.gameObject;
        }

        if (rangeIndicatorRect)
        {
            rangeIndicatorRect = (Transform)Object.Instantiate(rangeIndicatorRect);
            rangeIndicatorRect.parent = transform;
            rangeIndicatorRectObj = rangeIndicatorRect.gameObject;
        }

        if (rangeEmpty)
        {
            rangeEmpty = (Transform)Object.Instantiate(rangeEmpty);
            rangeEmpty.parent = transform;
            rangeEmptyObj = rangeEmpty.gameObject;
        }

        ClearSelectedTower();
    }

    public static void ClearSelectedTower()
    {
        instance._ClearSelectedTower();
    }

    public void _ClearSelectedTower()
    {
        clearTime = Time.time;
    }

    public static void SelectTower(ViewBlock tower)
    {
        instance._SelectTower(tower);
    }

    public void _SelectTower(ViewBlock tower)
    {
        // Clearing first means a null tower still starts the one-second hide of the current
        // indicator.
        _ClearSelectedTower();
        if (tower == null)
        {
            return;
        }

        selectedTower = tower;
        // Moves clearTime far past the current Time.time, so Update's hide test stays false until
        // ClearSelectedTower resets it.
        clearTime = 1048575;

        // The tower's MyModel must be a ModelCoreDefense. Circles and cones are scaled to twice
        // the radius, so a radius of 3 gives a 6 by 6 indicator.
        ModelCoreDefense model = selectedTower.MyModel as ModelCoreDefense;
        float radius = model.searchRadius;
        if (model.indicatorType == 1)
        {
            rangeIndicator.position = tower.firePos.position;
            rangeIndicator.localScale = new Vector3(2 * radius, 2 * radius, 1);
            rangeIndicator.gameObject.SetActive(true);
        }
        else if (model.indicatorType == 2)
        {
            rangeIndicatorCone.position = tower.firePos.position;
            rangeIndicatorCone.localScale = new Vector3(2 * radius, 2 * radius, 1);
            rangeIndicatorCone.gameObject.SetActive(true);
        }
        else if (model.indicatorType == 3 || model.indicatorType == 4)
        {
            // Type 3 shifts the rectangle half a radius toward -x from the fire point and type 4
            // toward +x. With radius 4 and firePos.x 10, the centre x is 8 or 12; y and z come
            // from the tower itself.
            float adj = (model.indicatorType == 3) ? 1: -1;
            rangeIndicatorRect.position = new Vector3(tower.firePos.position.x - radius / 2 * adj, tower.transform.position.y, tower.transform.position.z);
            rangeIndicatorRect.localScale = new Vector3(radius, model.attackHeight, 1);
            rangeIndicatorRect.gameObject.SetActive(true);
        }
        else if (model.indicatorType == 5)
        {
            rangeEmpty.position = tower.firePos.position;
            rangeEmpty.localScale = new Vector3(2 * radius, 2 * radius, 1);
            rangeEmpty.gameObject.SetActive(true);
        }
    }

    public static void TowerScanAngleChanged(ViewDefense tower)
    {

    }

    void Update()
    {
        // All four clones are dereferenced here, so every indicator prefab must be assigned.
        if (selectedTower != null && Time.time - clearTime > 1)
        {
            selectedTower = null;
            rangeIndicatorObj.SetActive(false);
            rangeIndicatorConeObj.SetActive(false);
            rangeIndicatorRectObj.SetActive(false);
            rangeEmptyObj.SetActive(false);

            rangeIndicator.parent = transform;
            rangeIndicatorCone.parent = transform;
            rangeIndicatorRect.parent = transform;
            rangeEmpty.parent = transform;
        }
    }
}
