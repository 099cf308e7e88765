// Stands in for Unity's engine: the base of every engine object, and Instantiate.
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>A copy of a GameObject and its components, placed at position and rotation.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component component in source.components)
                if (!(component is Transform))
                    copy.Attach(component.CloneFor());
            copy.SetActive(source.activeSelf);
            return copy;
        }
    }
}
