/*
 * Unit tests for LevelMapData. One test runs the private OnValidate through reflection and checks
 * that the first entry of each level id is kept, in order. Three tests check that each lookup
 * returns the matching value, or null for an unknown level or an empty map key. The last test
 * checks that every LevelIds field holds its own name.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.AddressableAssets;
using Undying;
using Xunit;

public class LevelMapDataTests
{
    private const string Key = "6f1c2b8e9d0a4e3f8b7c1d2e3f4a5b6c";

    /// <summary>
    /// Both scene references get the same key, so one argument decides whether the entry is usable
    /// as a whole.
    /// </summary>
    private static LevelMapData.LevelSceneInfo Scene(string levelId, string key)
    {
        return new LevelMapData.LevelSceneInfo { levelId = levelId, levelScene = new AssetReference(key), mapScene = new AssetReference(key) };
    }

    private static LevelMapData Data(params LevelMapData.LevelSceneInfo[] infos)
    {
        return new LevelMapData { levelSceneInfos = new List<LevelMapData.LevelSceneInfo>(infos) };
    }

    [Fact]
    public void OnValidateKeepsFirstEntryOfEachLevelIdInOrder()
    {
        // Every later duplicate has an empty key, so the second assertion proves the kept entries
        // are the earlier ones.
        var data = Data(Scene("A", Key), Scene("B", Key), Scene("A", ""), Scene("C", Key), Scene("B", ""));
        typeof(LevelMapData).GetMethod("OnValidate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(data, null);
        Assert.Equal(new[] { "A", "B", "C" }, data.levelSceneInfos.ConvertAll(x => x.levelId));
        Assert.All(data.levelSceneInfos, x => Assert.Equal(Key, x.levelScene.RuntimeKey));
    }

    [Fact]
    public void LevelSceneLookupFindsLevelAndGivesNullForUnknown()
    {
        var data = Data(Scene("A", ""), Scene("B", Key));
        Assert.Equal(Key, data.GetLevelSceneAssetReferenceInstanced("B").RuntimeKey);
        Assert.Null(data.GetLevelSceneAssetReferenceInstanced("C"));
    }

    [Fact]
    public void MapSceneLookupGivesNullForUnknownLevelOrInvalidKey()
    {
        var data = Data(Scene("A", ""), Scene("B", Key));
        Assert.Equal(Key, data.GetMapSceneAssetReferenceInstanced("B").RuntimeKey);
        // A is present but its map key is empty, so this null comes from the key check and not
        // from a missing level.
        Assert.Null(data.GetMapSceneAssetReferenceInstanced("A"));
        Assert.Null(data.GetMapSceneAssetReferenceInstanced("C"));
    }

    [Fact]
    public void MapSceneAddressLookupFindsLevelAndGivesNullForUnknown()
    {
        var data = new LevelMapData { infos = new List<LevelMapData.Info> { new LevelMapData.Info { level = "A", map = "Maps/A" } } };
        Assert.Equal("Maps/A", data.GetMapSceneAddressByLevelIdInstanced("A"));
        Assert.Null(data.GetMapSceneAddressByLevelIdInstanced("B"));
    }

    [Fact]
    public void LevelIdsEqualTheirNames()
    {
        // GetFields with no flags lists public fields, and GetValue(null) reads only static ones,
        // so each public field must be static.
        foreach (var field in typeof(LevelIds).GetFields())
        {
            Assert.Equal(field.Name, field.GetValue(null));
        }
    }
}
