/*
 * Maps level ids to scenes using two separate lists: plain level-to-map address pairs in infos,
 * and Addressable scene references in levelSceneInfos. Each lookup scans its list in order and
 * returns the first match, or null. OnValidate keeps levelSceneInfos free of repeated ids, so each
 * id matches at most one entry.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.AddressableAssets;

[CreateAssetMenu(menuName = "Undying/LevelMapData")]
public class LevelMapData : ScriptableObject
{
    [System.Serializable]
    public class Info
    {
        public string level;
        public string map;
    }

    [System.Serializable]
    public class LevelSceneInfo
    {
        public string levelId;
        public AssetReference levelScene;
        public AssetReference mapScene;
    }

    public List<LevelSceneInfo> levelSceneInfos;
    public List<Info> infos;

    private void OnValidate()
    {
        var existingLevelIds = new HashSet<string>();
        // Repeated entries are set to null rather than removed, so the indices stay valid during
        // the loop. The first occurrence is kept: for example, ids A, B, A leave A, B.
        for (int i = 0; i < levelSceneInfos.Count; i++)
        {
            if (existingLevelIds.Contains(levelSceneInfos[i].levelId))
            {
                Debug.Log($"levelId重复,已经自动清理,levelId:{levelSceneInfos[i].levelId}");
                levelSceneInfos[i] = null;
            }
            else
            {
                existingLevelIds.Add(levelSceneInfos[i].levelId);
            }
        }
        // Drops the entries nulled above in one pass.
        levelSceneInfos.RemoveAll(x => x is null);
    }

    public string GetMapSceneAddressByLevelIdInstanced(string level)
    {
        foreach (var item in infos)
        {
            if (item.level == level)
            {
                return item.map;
            }
        }
        return null;
    }

    public AssetReference GetLevelSceneAssetReferenceInstanced(string levelId)
    {
        foreach (var item in levelSceneInfos)
        {
            if (item.levelId == levelId)
            {
                return item.levelScene;
            }
        }
        return null;
    }

    public AssetReference GetMapSceneAssetReferenceInstanced(string levelId)
    {
        foreach (var item in levelSceneInfos)
        {
            if (item.levelId == levelId)
            {
                // If the entry's map reference has no valid key, the method returns null for that
                // id.
                if (item.mapScene.RuntimeKeyIsValid())
                {
                    return item.mapScene;
                }
            }
        }
        return null;
    }
}
