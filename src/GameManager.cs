/// <summary>
/// Lives across scene loads: counts the ads shown at the end of rounds, so InGameUI can alternate
/// the ad networks.
/// </summary>
public class GameManager {
	public static readonly GameManager Instance = new GameManager ();

	public int adcount;
}
