/*
 * Keeps a single GameManager alive across scene loads. The first one to wake is stored in current
 * and kept by DontDestroyOnLoad, and any later one destroys its own object. Instance is a separate
 * field that searches the scene on first use.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {


	public static GameManager current;
	
	public PageState currentState;
	
	static GameManager _instance =null;
	
	public static GameManager Instance
	{ 
		get
		{
			if(_instance==null)
			{
				_instance=GameObject.FindObjectOfType(typeof(GameManager)) as GameManager;
			}
			return _instance;
		}
		set
		{
			_instance =value;
		}
	}

	void Awake ()
	{		
		// A copy that arrives with a newly loaded scene removes itself, so the first instance
		// stays.
		if (current != null && current != this) 
		{
			Destroy (this.gameObject);
			
		} 
		else 
		{
			DontDestroyOnLoad (this.gameObject);
			current = this;
		}

	}

	// Use this for initialization
	void Start () 
	{

	}
	

}
