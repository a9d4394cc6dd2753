/// <summary>
/// Base of the states a state machine builder makes: one instance per state, kept for the
/// machine's life, so a state entered again keeps its fields.
/// </summary>
public abstract class AbstractState
{
}
