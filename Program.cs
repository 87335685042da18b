// The host's part (see README.md).
using System;
using UnityEngine;

var menu = new GameObject().AddComponent<StartMenuController>();
var cursor = new GameObject { layer = 8 };
cursor.AddComponent<CursorFollow>();
cursor.AddComponent<Collider2D>();
var ground = new GameObject { layer = 6 };
ground.transform.position = new(-2.5f, -1, 0);
// Centred at (-2.5, -1), the box spans x from -5.5 to 0.5, so there is no ground to the right of x
// = 0.5.
ground.AddComponent<Collider2D>().size = new(6, 1);
var enemy = new GameObject();
var body = enemy.AddComponent<Rigidbody2D>();
var chaser = enemy.AddComponent<Enemy>();
chaser.player = cursor.transform;
// The mask is 1 << 6 = 64, so the enemy's ground raycasts see only the ground box and not the
// cursor's collider on layer 8.
chaser.groundLayer = new(1 << ground.layer);
enemy.AddComponent<LookAtMouse>();
var prefab = new GameObject();
prefab.AddComponent<DestroyShadow>();
prefab.AddComponent<Collider2D>();
// Out of the scene, the template gets no frames and isn't listed among the shadows, but
// Instantiate can still copy its components.
Component.Destroy(prefab);
var spawner = new GameObject().AddComponent<Shadowlings>();
spawner.lilguys = [prefab];
spawner.interval = 2;
spawner.target = cursor.transform;
spawner.withinRange = 6;
spawner.speed = 0.5f;

// Each line is one frame: a menu command, an "x y" mouse position in screen pixels, or anything
// else just to advance the frame.
while (Console.ReadLine() is string line)
{
    if (line == "start") menu.OnStartClick();
    else if (line == "back") menu.OnClick1();
    else if (line == "exit") menu.OnExitClick();
    else if (line.Split(' ') is [var x, var y]) Input.mousePosition = new(float.Parse(x), float.Parse(y), 0);
    if (!Application.isPlaying) break;
    MonoBehaviour.RunFrame();
    // The leading "cursor" marks the end of each frame's output for the test reader.
    Console.WriteLine($"cursor {cursor.transform.position} enemy {enemy.transform.rotation.eulerAngles.z} {(Vector3)body.linearVelocity} spawner {spawner.transform.position} shadows {string.Join(" ", GameObject.All<DestroyShadow>().ConvertAll(shadow => shadow.transform.position))}");
}
