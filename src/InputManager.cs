/// <summary>
/// Builds and enables one InputActions set in Awake; Player and UI forward to it, so they need
/// Awake to have run first.
/// </summary>
public class InputManager : MonoSingleton<InputManager>
{
    public InputActions Actions;
    public InputActions.PlayerActions Player => Actions.Player;
    public InputActions.UIActions UI => Actions.UI;

    protected override void Awake()
    {
        base.Awake();

        Actions = new InputActions();
        Actions.Enable();
    }
}
