/*
 * Plays named sound effects through this object's AudioSource, loading each clip from Resources on
 * first use and caching it by name; Awake publishes the instance statically.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameSoundEffect : MonoBehaviour {

	public static GameSoundEffect I;

	public AudioSource audio;
	public Dictionary<string,AudioClip> LIST= new  Dictionary<string,AudioClip>();


	// Use this for initialization
	void Awake () {
		I = this;
		audio = gameObject.GetComponent<AudioSource>() ;
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void PlayEffect(string effect){
		if(effect!="null")
			audio.PlayOneShot(get(effect));
	}
	public void PlayEffect_Inside(string effect,Vector3 pos){
		// Skips the sound when pos is over 2 units from the main camera, measuring x and y of its
		// local position only.
		if(Mathf.Sqrt(
			(Camera.mainCamera.transform.localPosition.x - pos.x)*
			(Camera.mainCamera.transform.localPosition.x - pos.x)+
			(Camera.mainCamera.transform.localPosition.y - pos.y)*
			(Camera.mainCamera.transform.localPosition.y - pos.y))>2)
			return;
		if(effect!="null")
			audio.PlayOneShot(get(effect));
	}
	public AudioClip get(string effect){
		if(effect==null)
			return null;
		if(!LIST.ContainsKey(effect))
		{
			// A failed load caches null, so it isn't retried.
			AudioClip clip=Resources.Load("audioclip/"+effect) as AudioClip;
			LIST.Add(effect,clip);
		}
		return LIST[effect];
	}
}
