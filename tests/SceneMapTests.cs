/*
 * Checks two engine-side pieces without the game's data. AppResMappingComponent fills its lookup
 * only in DelayInit, reading the Config/ResourcesMap text. The second test checks where
 * HKSmoothFollow places the camera relative to its target. The constructor resets PlayerLoop and
 * creates a CatLib application so each test starts from a fresh loop and container.
 */
using CatLib;
using ElnoDex;
using GameCoreLib;
using UnityEngine;
using Xunit;

// Once resources are in, the main scene's resource map (Config/ResourcesMap) turns a
// resource's name into its path; the follow camera keeps behind its target.
[Collection("Engine")]
public class SceneMapTests
{
    public SceneMapTests()
    {
        PlayerLoop.Reset();
        new CatLib.Framework.Application();
    }

    [Fact]
    public void ResourceMapGivesTheMappedPathsAndTheNameForOthers()
    {
        // Two entries share the name Hero; the assertions show that the first one is kept.
        Resources.Provide("Config/ResourcesMap", new TextAsset(
            "{\"target\":[{\"fileName\":\"Hero\",\"filePath\":\"Art/Hero.prefab\",\"ResourcesPath\":\"Prefabs/Hero\"}," +
            "{\"fileName\":\"Hero\",\"filePath\":\"Art/Other.prefab\",\"ResourcesPath\":\"Prefabs/Other\"}]}"));
        var scene = new MapScene();
        scene.Load();
        scene.Init();
        AppResMappingComponent map = scene.GetComponent<AppResMappingComponent>();

        // Before DelayInit the table is empty, so the name comes back unchanged.
        Assert.Equal("Hero", map.GetFilePath("Hero"));
        map.DelayInit();

        // The default path type returns ResourcesPath; SourcePath returns filePath.
        Assert.Equal("Prefabs/Hero", map.GetFilePath("Hero"));
        Assert.Equal("Art/Hero.prefab", map.GetFilePath("Hero", FilePathType.SourcePath));
        // A name with no entry returns itself.
        Assert.Equal("Monster", map.GetFilePath("Monster"));
    }

    [Fact]
    public void FollowCameraStandsBehindAndAboveItsTarget()
    {
        var target = new GameObject("hero");
        target.transform.position = new Vector3(10f, 0f, 10f);
        var follow = new GameObject("camera").AddComponent<HKSmoothFollow>();
        follow.distance = 5f;
        follow.height = 3f;
        follow.myRotation = 0f;
        follow.target = target.transform;

        // With rotation 0, distance 5 and height 3, one frame moves the camera from the target at
        // (10, 0, 10) to (10, 3, 5): 5 back along z and 3 up.
        PlayerLoop.Frame(0.02f);

        Vector3 at = follow.transform.position;
        Assert.Equal(10f, at.x, 3);
        Assert.Equal(3f, at.y, 3);
        Assert.Equal(5f, at.z, 3);

        // With isEnable off, the camera stays at z 5 even though the target has moved to the
        // origin.
        follow.isEnable = false;
        target.transform.position = new Vector3(0f, 0f, 0f);
        PlayerLoop.Frame(0.02f);
        Assert.Equal(5f, follow.transform.position.z, 3);
    }

    /// <summary>
    /// A minimal entity that registers only the mapping component and no systems.
    /// </summary>
    private class MapScene : AEntity
    {
        public override void RegisterComponents()
        {
            AddComponent<AppResMappingComponent>();
        }

        public override void RegisterSystem()
        {
        }
    }
}
