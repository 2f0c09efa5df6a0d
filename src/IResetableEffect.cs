/// <summary>
/// An effect on a creature that Creature.Resurect undoes.
/// </summary>
public interface IResetableEffect
{
    void Revert();
}
