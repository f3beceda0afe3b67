/// <summary>
/// Gives each kind of play object a layer value taken from CONSTANT.
/// </summary>
public enum Layers
{
    GoalKeeper = CONSTANT.ENEMY_LAYER,
    Wall = CONSTANT.NET_LAYER,
    Net = CONSTANT.NET_AREA_LAYER,
    Coin = CONSTANT.COIN_LAYER
}
