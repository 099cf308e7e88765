using UnityEngine;
using Xunit;

// The engine's state is shared, as in a running game, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts in a new empty scene with nothing saved.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Host.NewScene();
        PlayerPrefs.DeleteAll();
    }

    protected static T Add<T>(string name = "object") where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>A trigger collider with the given tag, as a track marker or a car would carry.</summary>
    protected static Collider Tagged(string tag)
    {
        Collider collider = Add<Collider>(tag);
        collider.gameObject.tag = tag;
        return collider;
    }
}
