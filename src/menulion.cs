/*
 * Plays an idle animation and sound, and every ten seconds switches to a howl with its roar clip.
 */
using UnityEngine;
using System.Collections;

public class menulion : MonoBehaviour {
	public Animation anim;
	private string animationname;
	private GameObject point5;
	public AudioClip roar;
	public AudioClip idlesound;
	
	
	Vector2 pos1 = new Vector2(0,0);
	Vector2 pos2 = new Vector2(0,0);	
	
	float pitch = 0;
	// Use this for initialization
	void Start () {
		InvokeRepeating("changeanim",10.0f, 10.0f);
		animationname = "Idle1";
		point5 = GameObject.Find("point5");
		GetComponent<AudioSource>().clip = idlesound;
		audio.Play();
	}
	
	// Update is called once per frame
	void Update () {
		// Cross-fading every frame blends in any name change over 0.2 seconds.
		anim.CrossFade(""+animationname,0.2f);
	}
	
	void changeanim () {
		if ( animationname == "Idle1"){
			animationname = "Howl";
			StartCoroutine(waif());
			GetComponent<AudioSource>().clip = roar;
			audio.Play();
		} else { 
				animationname = "Idle1";
				GetComponent<AudioSource>().clip = idlesound;
				audio.Play();
		}
	}
	
	IEnumerator waif()
    {
    	// Returns to idle five seconds after each howl starts, so howls run 10-15 s, 20-25 s, and
    	// so on.
    	yield return new WaitForSeconds(5);
		changeanim();
    }
}
