/*
 * Builds a scene of a wide floor box, a smaller raised box and a player-tagged object, then drives
 * components by hand and prints results: the spawner's children counted by name after Start, where
 * SawnBiscuit places objects, whether two input maps are enabled, and a camera's position before
 * and after 100 LateUpdate frames.
 */
#:project src/Game.csproj
using UnityEngine;
using UnityEngine.InputSystem;

// Does the engine's part.
new GameObject().AddComponent<BoxCollider>().size = new(100, 1, 100);
new GameObject().AddComponent<BoxCollider>().transform.position = new(0, 2, -3);
new GameObject { tag = "Player" }.transform.position = new(0, 0.5f, 0);
Transform[] Children(Component parent) => [.. Enumerable.Range(0, parent.transform.childCount).Select(parent.transform.GetChild)];

BiscuitSpawner spawner = new GameObject().AddComponent<BiscuitSpawner>();
(spawner.biscuitPrefab, spawner.specialBiscuitPrefab) = (new GameObject { name = "Biscuit" }, new GameObject { name = "Special" });
spawner.gameObject.SendMessage("Start");
Console.WriteLine(string.Join(", ", Children(spawner).CountBy(child => child.gameObject.name)));

BiscuitSpawnerInteraction interaction = new GameObject().AddComponent<BiscuitSpawnerInteraction>();
interaction.biscuitPrefab = spawner.biscuitPrefab;
// The floor spans x -50 to 50, so x 99 is past its edge; z -3 lies under the raised box.
foreach (int x in new[] { 0, 9, 99 })
{
    interaction.SawnBiscuit(new(x, 0, -3));
}
Console.WriteLine("Dropped at x 0, 9, 99: " + string.Join(", ", Children(interaction).Select(child => child.position)));
Console.WriteLine($"Maps enabled: {InputManager.Instance.Player.enabled}, {InputManager.Instance.UI.enabled}");

Transform camera = new GameObject().AddComponent<Camera>().gameObject.AddComponent<ThirdPersonCamera>().transform;
Console.Write($"Camera at {camera.position}, ");
(Time.deltaTime, Mouse.current.delta.value, Mouse.current.scroll.value) = (0.02f, new(0.01f, 0.01f), new(0, -0.1f));
// 100 frames at 0.02 s give two seconds of the same mouse input.
for (int frame = 0; frame < 100; frame++)
{
    camera.gameObject.SendMessage("LateUpdate");
}
Console.WriteLine($"then {camera.position}");
