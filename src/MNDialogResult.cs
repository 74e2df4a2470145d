/// <summary>
/// A parameterless callback type and the outcomes a dialog can report.
/// </summary>
public delegate void OnEndCallback();
public enum MNDialogResult
{
	YES,
	NO,
	RATED,
	REMIND,
	DECLINED,
	CLOSED
}
