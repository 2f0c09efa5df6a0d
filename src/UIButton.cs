/// <summary>
/// Base of the game's UI buttons; subclasses override ClickAction. Declares no Unity messages, so
/// subclasses may declare their own OnEnable, OnDisable and OnValidate.
/// </summary>
public class UIButton : ButtonBase
{
}
