/*
 * Picks the material of the object named Far from the selected level, one material per ten levels.
 */
using UnityEngine;

public class ManagerBackGroundMaterial : MonoBehaviour
{
    public Material[] materials;
    public static ManagerBackGroundMaterial Instance;

    private void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        ChangeMaterial();
    }

    void Update()
    {
    }

    public void ChangeMaterial()
    {
        GameObject go = GameObject.Find("Far");
        if (null == go) { return; }
        int level = ToolSingleton<LevelManager>.Instance.SelSmallLevel;
        // Level 23 uses index 2, and levels past the array reuse the last material.
        level /= 10;
        if (level >= materials.Length)
        {
            level = materials.Length - 1;
        }

        go.renderer.material = materials[level];
    }
}
