/// <summary>
/// Level part that needs the game rules; RulesAssasin hands them over in its Awake.
/// </summary>
public interface IHaveRules
{
    void SetRules(GameRules rules);
}
