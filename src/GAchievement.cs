/// <summary>
/// Closed set of instances, each holding a fixed string Id; the private constructor leaves the
/// static Beginer and Easy fields as the only instances.
/// </summary>
public class GAchievement
{
	private GAchievement(string id)
	{
		Id = id;
	}

	public static readonly GAchievement Beginer = new GAchievement("ACHIEVEMENT_ID_BEGINER");
	public static readonly GAchievement Easy = new GAchievement("ACHIEVEMENT_ID_EASY");


	public string Id { get; private set; }
}
