// A stand-in for the Unity engine (see README.md).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    public static List<GameObject> scene = new();
    public List<Component> components = new();
    public int layer;
    public Transform transform => (Transform)components[0];

    public GameObject()
    {
        AddComponent<Transform>();
        scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    public static List<T> All<T>() => scene.SelectMany(gameObject => gameObject.components.OfType<T>()).ToList();
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// Removal is immediate, unlike Unity, which destroys the object at the end of the frame.
    /// </summary>
    public static void Destroy(GameObject gameObject) => GameObject.scene.Remove(gameObject);

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject { components = original.components.ConvertAll(component => (Component)component.MemberwiseClone()) };
        copy.components.ForEach(component => component.gameObject = copy);
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        return copy;
    }
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
}

public class MonoBehaviour : Component
{
    static HashSet<MonoBehaviour> started = new();
    static HashSet<Collider2D> underMouse = new();

    public static void RunFrame()
    {
        var behaviours = GameObject.All<MonoBehaviour>();
        Send(behaviours.Where(started.Add), "Start");
        Send(behaviours, "FixedUpdate");
        Vector2 mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        foreach (var collider in GameObject.All<Collider2D>())
            if (!collider.Hit(mouse, Vector2.up, 0))
                underMouse.Remove(collider);
            else if (underMouse.Add(collider))
                Send(collider.gameObject.components.OfType<MonoBehaviour>(), "OnMouseEnter");
        Send(behaviours, "Update");
    }

    static void Send(IEnumerable<MonoBehaviour> behaviours, string message)
    {
        foreach (var behaviour in behaviours)
            behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(behaviour, null);
    }
}

public class Collider2D : Component
{
    public Vector2 size = new(1, 1);

    // Whether a unit ray meets this box within distance.
    internal bool Hit(Vector2 origin, Vector2 direction, float distance)
    {
        Vector2 half = direction * (distance / 2), middle = (Vector3)origin + half - transform.position;
        return Math.Abs(middle.x) <= size.x / 2 + Math.Abs(half.x) && Math.Abs(middle.y) <= size.y / 2 + Math.Abs(half.y)
            && Math.Abs(middle.x * direction.y - middle.y * direction.x) <= (size.x * Math.Abs(direction.y) + size.y * Math.Abs(direction.x)) / 2;
    }
}

public record struct RaycastHit2D(Collider2D collider)
{
    public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
}

public static class Physics2D
{
    /// <summary>
    /// Returns the first matching collider in scene order, not the nearest along the ray as Unity
    /// does.
    /// </summary>
    public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask) => new(GameObject.All<Collider2D>()
        .FirstOrDefault(collider => (layerMask & 1 << collider.gameObject.layer) != 0 && collider.Hit(origin, direction, distance)));
}

public enum ForceMode2D { Impulse }

public class Rigidbody2D : Component
{
    public Vector2 linearVelocity;

    /// <summary>
    /// Velocity grows by the force as for a unit mass, and nothing here moves the transform, unlike
    /// Unity's physics step.
    /// </summary>
    public void AddForce(Vector2 force, ForceMode2D mode) => linearVelocity = (Vector3)linearVelocity + force;
}

public record struct LayerMask(int value)
{
    public static implicit operator int(LayerMask mask) => mask.value;
}

public class Camera
{
    public static Camera main = new();
    /// <summary>
    /// A fixed mapping, 60 pixels per unit with (400, 300) at the origin; in Unity it depends on
    /// the camera.
    /// </summary>
    public Vector3 ScreenToWorldPoint(Vector3 position) => new((position.x - 400) / 60, (position.y - 300) / 60, position.z);
}

public static class Input
{
    public static Vector3 mousePosition;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
    public static void DrawLine(Vector3 start, Vector3 end) { }
}

public static class Application
{
    public static bool isPlaying = true;
    public static void Quit() => isPlaying = false;
}

public static class Mathf
{
    public const float Rad2Deg = 180 / MathF.PI;
    public static float Sign(float f) => f >= 0 ? 1 : -1;
    public static float Atan2(float y, float x) => MathF.Atan2(y, x);
}

public static class Random
{
    public static float Range(float min, float max) => min + (float)System.Random.Shared.NextDouble() * (max - min);
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

/// <summary>
/// Keeps the Euler angles as given, so eulerAngles can be negative, such as -90, unlike Unity's 0
/// to 360 values.
/// </summary>
public record struct Quaternion(Vector3 eulerAngles)
{
    public static Quaternion identity => default;
    public static Quaternion Euler(float x, float y, float z) => new(new(x, y, z));
}

public record struct Vector2(float x, float y)
{
    public static Vector2 up => new(0, 1);
    public static Vector2 down => new(0, -1);

    public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);

    public static float Distance(Vector2 a, Vector2 b) => float.Hypot(a.x - b.x, a.y - b.y);

    public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
    {
        float part = Math.Min(1, maxDistanceDelta / Distance(current, target));
        return (Vector3)current + (Vector2)((Vector3)target - current) * part;
    }
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);

    public Vector3 normalized => MathF.Sqrt(x * x + y * y + z * z) is var length && length > 0 ? new(x / length, y / length, z / length) : this;

    /// <summary>
    /// Uses plain float formatting, such as (4, 0, 0), where Unity prints a fixed number of
    /// decimals.
    /// </summary>
    public override string ToString() => $"({x}, {y}, {z})";
}
