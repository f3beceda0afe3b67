/// <summary>
/// Names game states; only COMPLETED, with value 1, is defined.
/// </summary>
public enum GameState
{
    COMPLETED = 1
}
