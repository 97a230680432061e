// Stand-in for Unity's Input System: a mouse that the host moves, and an action map.
namespace UnityEngine.InputSystem;

public class Mouse
{
    public static readonly Mouse current = new();
    public readonly Vector2Control delta = new(), scroll = new();
}

public class Vector2Control
{
    public Vector2 value;

    public Vector2 ReadValue() => value;
}

public class InputActionMap
{
    public bool enabled;

    public void Enable() => enabled = true;
}
