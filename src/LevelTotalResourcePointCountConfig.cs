/*
 * Asset that lists resource point counts for each level, keyed by level id. This file does no
 * lookup or validation of the entries.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(menuName = "Undying/Configs/LevelTotalItemCountConfig")]
public class LevelTotalResourcePointCountConfig : ScriptableObject
{
    [System.Serializable]
    public class ConfigItem
    {
        public string levelId;
        public int totalResourcePointCount;
        public int zombieHerdResourcePointCount;
    }
    public List<ConfigItem> configs;
}
