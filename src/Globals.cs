/// <summary>
/// The game's shared run state, kept across scene loads. Sounds is 0 for on (the start) and 1 for
/// off; SignedIn, GameOver and Continued are 0 or 1.
/// </summary>
public static class Globals {
	public static int Speed;
	public static int Score;
	public static int Counter;
	public static int ShipSpeed;
	public static int GameOver;
	public static int Continued;
	public static int Sounds;
	public static int SignedIn;
	public static int AdCounter;
}
