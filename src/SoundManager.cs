/*
 * Plays one-shot sound effects at full volume through this object's AudioSource, but only while
 * GameData reports sound on; PlayJump2 steps through audio2 in order, and Reset rewinds that
 * position.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class SoundManager : MonoBehaviour
{
	public static SoundManager instance;

	public AudioClip[] audio;
	public AudioClip[] audio2;

	private int count;

	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	public void Reset()
	{
		count = 0;
	}

	public void PlayJump()
	{
		if(GameData.instance.GetSoundOn())
		{
			GetComponent<AudioSource>().volume = 1;
	    	GetComponent<AudioSource>().PlayOneShot(audio[0]);
		}
	}

	public void PlayGameOver()
	{
		if(GameData.instance.GetSoundOn())
		{
			GetComponent<AudioSource>().volume = 1;
	    	GetComponent<AudioSource>().PlayOneShot(audio[1]);
	    }
	}

	public void PlayJump2()
	{
		if(GameData.instance.GetSoundOn())
		{
			GetComponent<AudioSource>().volume = 1;
	    	GetComponent<AudioSource>().PlayOneShot(audio2[count]);
	    	// Wraps after index 20 back to 0, so audio2 must hold at least 21 clips.
	    	count++;
	    	count %= 21;		
	    }
	}
}
