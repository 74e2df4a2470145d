/*
 * On Awake, shows exactly one of three theme objects chosen by menucamera.funnumber and hides the
 * other two; any value other than 1, 2 or 3 leaves all three as they are.
 */
using UnityEngine;

public class funzone : MonoBehaviour
{
	public Transform theme1;

	public Transform theme2;

	public Transform theme3;

	private int themenumber;

	private int i;

	private void Awake()
	{
		if (menucamera.funnumber == 1)
		{
			this.theme1.gameObject.SetActive(true);
			this.theme3.gameObject.SetActive(false);
			this.theme2.gameObject.SetActive(false);
		}
		if (menucamera.funnumber == 2)
		{
			this.theme1.gameObject.SetActive(false);
			this.theme3.gameObject.SetActive(false);
			this.theme2.gameObject.SetActive(true);
		}
		if (menucamera.funnumber == 3)
		{
			this.theme1.gameObject.SetActive(false);
			this.theme3.gameObject.SetActive(true);
			this.theme2.gameObject.SetActive(false);
		}
	}
}
