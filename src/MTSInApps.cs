/// <summary>
/// The in-app products. Buttons buy by index: 0 no ads, 1 all lions, 2 all levels, then the coin
/// packs 3 basic, 4 value, 5 mega, 6 super and 7 super saver.
/// </summary>
public class MTSInApps
{
	public static MTSInApps Instance = new MTSInApps();

	public string[] allSkus = new string[] {
		"com.calvivia.lionattack.noads",
		"com.calvivia.lionattack.unlockalllions",
		"com.calvivia.lionattack.unlockalllevels",
		"com.calvivia.lionattack.basicpack",
		"com.calvivia.lionattack.valuepack",
		"com.calvivia.lionattack.megapack",
		"com.calvivia.lionattack.superpack",
		"com.calvivia.lionattack.supersaverpack"
	};
}
