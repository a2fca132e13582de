/*
 * Instantiates prefabs from Resources and keeps every copy so that one Clean call can destroy them
 * all.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Core.Asset
{
    public class AssetPrefabFactory : ToolSingleton<AssetPrefabFactory>
    {
        private List<GameObject> _assets = new List<GameObject>();

        public GameObject GetAsset(string path)
        {
            // Resources.Load gives null for a missing path, and Instantiate then throws, so
            // nothing gets tracked.
            GameObject asset = (GameObject)Object.Instantiate(Resources.Load(path));
            _assets.Add(asset);
            return asset;
        }

        public void Clean()
        {
            foreach (GameObject asset in _assets)
            {
                Object.Destroy(asset);
            }
            // Clearing drops the destroyed references, so a second Clean destroys nothing again.
            _assets.Clear();
        }
    }
}
