/// <summary>
/// The in-app products. Buttons buy by index: 0 no ads, 1 all lions, 2 all levels, then the coin
/// packs 3 basic, 4 value, 5 mega, 6 super and 7 super saver.
/// </summary>
public class MTSInApps
{
	public static MTSInApps Instance = new MTSInApps();

	public string[] allSkus = new string[] {
		"noads",
		"unlockalllions",
		"unlockalllevels",
		"basicpack",
		"valuepack",
		"megapack",
		"superpack",
		"supersaverpack"
	};
}
