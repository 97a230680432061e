// Stand-in for the Unity engine: one static scene, whose colliders are axis-aligned boxes.
global using Vector2 = System.Numerics.Vector2;
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
global using Mathf = System.MathF;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class UnityNames
{
    extension(Vector2 vector)
    {
        public float x => vector.X;
        public float y => vector.Y;
    }

    extension(Vector3 vector)
    {
        public float x => vector.X;
        public float z => vector.Z;
        public Vector3 normalized => Vector3.Normalize(vector);
        public static Vector3 up => Vector3.UnitY;
        public static Vector3 down => -Vector3.UnitY;
        public static Vector3 forward => Vector3.UnitZ;
    }

    extension(Quaternion)
    {
        public static Quaternion identity => Quaternion.Identity;
        // Turns z, then x, then y.
        public static Quaternion Euler(float x, float y, float z) => Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180f, x * MathF.PI / 180f, z * MathF.PI / 180f);
        public static Vector3 operator *(Quaternion rotation, Vector3 point) => Vector3.Transform(point, rotation);
    }

    extension(MathF)
    {
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    }
}

public class Object
{
    bool destroyed;

    public string name;

    public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // Only a new object with a Transform is made, named after the original; no components are
        // copied, whereas Unity clones the whole object with its components and children.
        GameObject clone = new() { name = original.name + "(Clone)" };
        (clone.transform.position, clone.transform.rotation) = (position, rotation);
        return clone;
    }

    /// <summary>
    /// Destruction happens at once here, whereas Unity defers it to the end of the frame.
    /// </summary>
    public static void Destroy(Component component)
    {
        component.destroyed = true;
        component.gameObject.components.Remove(component);
    }

    public static T[] FindObjectsByType<T>(FindObjectsInactive inactive, FindObjectsSortMode sortMode) where T : Object => GameObject.scene.SelectMany(gameObject => gameObject.components).OfType<T>().ToArray();
}

public class GameObject : Object
{
    internal static readonly List<GameObject> scene = [];
    internal readonly List<Component> components = [];

    public string tag;
    public readonly Transform transform;

    public GameObject()
    {
        transform = AddComponent<Transform>();
        scene.Add(this);
    }

    public T AddComponent<T>() where T : Component
    {
        T component = Activator.CreateInstance<T>();
        component.gameObject = this;
        components.Add(component);
        // Only Awake is called; unlike Unity, nothing later calls Start or the update methods, so
        // they must be sent by name.
        component.Call("Awake");
        return component;
    }

    public void SendMessage(string methodName) => components.ToList().ForEach(component => component.Call(methodName));

    public static GameObject FindGameObjectWithTag(string tag) => scene.FirstOrDefault(gameObject => gameObject.tag == tag);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

    internal void Call(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class Transform : Component
{
    readonly List<Transform> children = [];

    public Vector3 position;
    public Quaternion rotation = Quaternion.Identity;
    public int childCount => children.Count;

    public Transform GetChild(int index) => children[index];

    public void SetParent(Transform parent) => parent.children.Add(this);
}

public class MonoBehaviour : Component;

public class Camera : Component;

public class BoxCollider : Component
{
    public Vector3 size = Vector3.One;
}

public struct RaycastHit
{
    public Vector3 point;
    public float distance;
}

public struct LayerMask
{
    /// <summary>
    /// The int is ignored, unlike Unity, which keeps it as the layer bits.
    /// </summary>
    public static implicit operator LayerMask(int value) => new();
}

public enum QueryTriggerInteraction { Ignore }

public enum FindObjectsInactive { Include }

public enum FindObjectsSortMode { InstanceID }

public class HeaderAttribute(string header) : Attribute
{
    public readonly string header = header;
}

public static class Time
{
    public static float deltaTime;
}

public static class Random
{
    /// <summary>
    /// Max is never returned here, whereas Unity's float Range can return it.
    /// </summary>
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

// Every object is on layer 0. A sphere's centre is swept against boxes grown by its radius.
public static class Physics
{
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) => SphereCast(origin, 0f, direction, out hitInfo, maxDistance, ~0, 0);

    public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance, LayerMask layerMask, QueryTriggerInteraction queryTriggerInteraction)
    {
        hitInfo = new() { distance = float.PositiveInfinity };
        foreach (BoxCollider box in Object.FindObjectsByType<BoxCollider>(0, 0))
        {
            Vector3 min = box.transform.position - box.size / 2f, max = box.transform.position + box.size / 2f;
            Vector3 near = (min - new Vector3(radius) - origin) / direction, far = (max + new Vector3(radius) - origin) / direction;
            Vector3 enters = Vector3.Min(near, far), exits = Vector3.Max(near, far);
            float enter = MathF.Max(MathF.Max(enters.X, enters.Y), enters.Z);
            if (enter >= 0f && enter <= MathF.Min(MathF.Min(exits.X, exits.Y), exits.Z) && enter < hitInfo.distance)
            {
                hitInfo = new() { distance = enter, point = Vector3.Clamp(origin + direction * enter, min, max) };
            }
        }
        return hitInfo.distance <= maxDistance;
    }
}
