/// <summary>
/// Rules for one player. Subclasses set shouldCelebrate when the game ends in a success the end
/// handlers celebrate.
/// </summary>
public class RulesSinglePlayer : GameRules {
    protected bool shouldCelebrate;

    public bool ShouldCelebrate() {
        return shouldCelebrate;
    }
}
