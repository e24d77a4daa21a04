/// <summary>
/// Keeps the game's current state in one static field, which starts as GameStart, the enum's only
/// value.
/// </summary>
public class GameState
{
    public enum _currentState { GameStart }
    public static _currentState m_currentState = _currentState.GameStart;
}
