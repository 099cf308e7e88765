using System.Reflection;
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

    /// <summary>
    /// The script on an object of its own, with each public field that holds an object or a
    /// component set to a new object named after the field, as the scene sets them.
    /// </summary>
    protected static T Build<T>() where T : MonoBehaviour, new()
    {
        T script = Add<T>(typeof(T).Name);
        foreach (FieldInfo field in typeof(T).GetFields())
        {
            if (field.FieldType == typeof(GameObject))
                field.SetValue(script, new GameObject(field.Name));
            else if (field.FieldType == typeof(Transform))
                field.SetValue(script, new GameObject(field.Name).transform);
            else if (typeof(Component).IsAssignableFrom(field.FieldType))
                field.SetValue(script, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(field.FieldType).Invoke(new GameObject(field.Name), null));
        }
        return script;
    }

    protected static GameObject Hidden(GameObject part)
    {
        part.SetActive(false);
        return part;
    }

    /// <summary>A trigger collider with the given tag, as a track marker or a car would carry.</summary>
    protected static Collider Tagged(string tag)
    {
        Collider collider = Add<Collider>(tag);
        collider.gameObject.tag = tag;
        return collider;
    }
}
