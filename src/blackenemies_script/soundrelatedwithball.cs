/*
 * Plays a clip when this object collides with something tagged frontwall, table, Explosion_can,
 * extra, grill or window, each tag with its own clip. Nothing plays while the "sound" preference
 * is 0, and that preference is read once in Start.
 */
using UnityEngine;

public class soundrelatedwithball : MonoBehaviour {
	
	public AudioClip SoundTable;
	public AudioClip SoundWall;
	public AudioClip SoundMirror;
 bool is_sound_on;
 public AudioClip Sound_Explosion ;
 public AudioClip Sound_bonus;
  public AudioClip Sound_grill;
  public AudioClip Sound_window;
  

	public void Start () 
	{
if(PlayerPrefs.GetInt("sound")==0)
		is_sound_on=false;
		else
		is_sound_on=true;
		
		
	}
	
	
		 public void Update () 
		{
		
		}
	


/// <summary>
/// Each tag is checked by its own if; a tag not in the list plays nothing.
/// </summary>
public void OnCollisionEnter(Collision col) {

	if(col.transform.tag=="frontwall")
	{
	if(is_sound_on)
			audio.PlayOneShot(SoundWall);
	}
		
		
			if(col.transform.tag=="table")
	{
	if(is_sound_on)
			audio.PlayOneShot(SoundTable);
	}
	
	
	if(col.transform.tag=="Explosion_can")
	{
		if(is_sound_on)
			audio.PlayOneShot(Sound_Explosion);
		
	}
			
			if(col.transform.tag=="extra")
		{
			if(is_sound_on)
		audio.PlayOneShot(Sound_bonus);
		}
			if(col.transform.tag=="grill")
		{
			if(is_sound_on)
		audio.PlayOneShot(Sound_grill);
		}
			if(col.transform.tag=="window")
		{
			if(is_sound_on)
		audio.PlayOneShot(Sound_window);
		}
	
}
}
