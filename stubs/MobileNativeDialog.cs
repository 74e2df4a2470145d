// Stand-in for the native dialog plug-in: prints the dialog and keeps it open until a person
// answers it (the example's "answer yes|no"), then raises OnComplete once.
using System;
using UnityEngine;

public class MobileNativeDialog
{
	/// <summary>
	/// The dialog on screen, if any.
	/// </summary>
	public static MobileNativeDialog open;

	public event Action<MNDialogResult> OnComplete;

	public MobileNativeDialog(string title, string message)
	{
		Debug.Log("Dialog \"" + title + "\": " + message + " [yes/no]");
		open = this;
	}

	public void Answer(MNDialogResult result)
	{
		open = null;
		if (OnComplete != null)
		{
			OnComplete(result);
		}
	}
}
