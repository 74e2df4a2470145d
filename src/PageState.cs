/// <summary>
/// Named screens or states the game's menu flow can be in.
/// </summary>
public enum PageState
{
	MAIN_MENU,
	SETTING,
	HELP,
	INGAME,
	STORE,
	LEVEL_SELECTION,
	LEVEL_SELECTION_HELP,
	UPGRADE_STORE,
	UPGRADE,
	CONGRATULATION
}
