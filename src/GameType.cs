/// <summary>
/// Genre of the game. TsAdsManager tags ad requests for child-directed treatment for Game2D only.
/// </summary>
public enum GameType
{
	Game2D,
	Game3D
}
