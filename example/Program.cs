/*
 * Builds a level map asset in code, runs its non-public OnValidate through reflection as the
 * editor would, then prints what the three lookup methods return for three level ids. It ends by
 * printing each row of a resource point count config. The lookups run after OnValidate, so the
 * printed results come from the validated list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.AddressableAssets;
using Undying;

// Does the engine's part: fills the assets as the inspector would, then validates them as the editor does.
var key = "6f1c2b8e9d0a4e3f8b7c1d2e3f4a5b6c";
var data = new LevelMapData();
// The second entry has an empty map key and the third repeats the first level id with empty keys,
// so the output shows how validation and lookups treat both.
data.levelSceneInfos = new List<LevelMapData.LevelSceneInfo>
{
    Scene(LevelIds.AnLing_House_L1, key, key),
    Scene(LevelIds.AnLing_House_L2, key, ""),
    Scene(LevelIds.AnLing_House_L1, "", ""),
};
data.infos = new List<LevelMapData.Info> { new LevelMapData.Info { level = LevelIds.AnLing_House_L1, map = "Maps/AnLing_House" } };
// GetMethod returns null if the name or binding flags stop matching, and Invoke would then throw
// NullReferenceException.
typeof(LevelMapData).GetMethod("OnValidate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(data, null);
// AnLing_Choice has no entry in either list, and the null-conditional ?. prints an empty value
// instead of throwing when a lookup gives null.
foreach (var id in new[] { LevelIds.AnLing_House_L1, LevelIds.AnLing_House_L2, LevelIds.AnLing_Choice })
{
    Console.WriteLine($"{id}: level={data.GetLevelSceneAssetReferenceInstanced(id)?.RuntimeKey}, map={data.GetMapSceneAssetReferenceInstanced(id)?.RuntimeKey}");
    Console.WriteLine(data.GetMapSceneAddressByLevelIdInstanced(id));
}

var config = new LevelTotalResourcePointCountConfig();
config.configs = new List<LevelTotalResourcePointCountConfig.ConfigItem>
{
    new LevelTotalResourcePointCountConfig.ConfigItem { levelId = LevelIds.AnLing_House_L1, totalResourcePointCount = 12, zombieHerdResourcePointCount = 4 },
    new LevelTotalResourcePointCountConfig.ConfigItem { levelId = LevelIds.Beach_Motel_Room_03, totalResourcePointCount = 8, zombieHerdResourcePointCount = 0 },
};
foreach (var item in config.configs)
{
    Console.WriteLine($"{item.levelId}: total={item.totalResourcePointCount}, zombieHerd={item.zombieHerdResourcePointCount}");
}

// Level and map keys are separate parameters so one entry can pair a usable level key with an
// empty map key.
static LevelMapData.LevelSceneInfo Scene(string levelId, string levelScene, string mapScene)
{
    return new LevelMapData.LevelSceneInfo { levelId = levelId, levelScene = new AssetReference(levelScene), mapScene = new AssetReference(mapScene) };
}
