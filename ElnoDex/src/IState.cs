/// <summary>
/// A state machine as its owner drives it: Update ticks the current state, ChangeState leaves
/// it and enters the state of that name.
/// </summary>
public interface IState
{
    void Update(float _deltaTime);
    void ChangeState(string _stateName);
}
