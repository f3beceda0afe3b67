/// <summary>
/// Lists the three game modes: endless play, challenges and tournaments.
/// </summary>
public enum GameType
{
    ENDLESS,
    CHALLENGE,
    TOUTNAMENT
}
