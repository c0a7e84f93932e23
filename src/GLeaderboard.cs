/// <summary>
/// Holds one static SniperScore instance with a fixed string Id; the private constructor stops
/// other code from creating more.
/// </summary>
public class GLeaderboard
{
	private GLeaderboard(string id)
	{
		Id = id;
	}
	
	public static readonly GLeaderboard SniperScore = new GLeaderboard("LEADERBOARD_ID_SNIPER_SCORE");


	public string Id { get; private set; }
}
