/*
 * Central sound player: Awake adds one AudioSource component per clip to this GameObject and
 * stores this component in the static instance, and playMusic turns integer codes into Play or
 * Stop calls on those sources. Other scripts call it through AudioScript.instance, so Awake must
 * have run before their first call. Start then begins the background music, which loops.
 */
using UnityEngine;

public class AudioScript : MonoBehaviour {

    public AudioClip bgMusic,buttonClick,Down,Up,matchBoxStick,appreciationSound1,appreciationSound2,appreciationSound3,appreciationSound4,appreciationSound5,truckSound,stoneSound,busIdle;
	AudioSource bgMusicAudioSource,buttonClickSource,busIdleSource,UpAudioSource,DownAudioSource,plasticMouldAudiioSource, appreciationAudioSource1,appreciationAudioSource2,appreciationAudioSource3,appreciationAudioSource4,appreciationAudioSource5,truckSoundAudioSource,matchBoxStickAudioSource,stoneSoundAudioSource;

	 /// <summary>
	 /// Set in Awake, so another AudioScript that wakes later would replace it.
	 /// </summary>
	 public static AudioScript instance;
	public int random;

	public string name="below are list of sounds game sounds";
	// Use this for initialization

	void Start () {
		
		bgMusicAudioSource.Play();

	}

	/// <summary>
	/// Each call adds a new AudioSource component to this GameObject, so calling it twice for one
	/// clip leaves two sources instead of reusing the first.
	/// </summary>
	AudioSource getAudioSource(AudioClip clip, bool loop, bool playAwake, float vol)
	{
		AudioSource audiosourceloc=gameObject.AddComponent<AudioSource>();
		audiosourceloc.clip=clip;
		audiosourceloc.loop=loop;
		audiosourceloc.playOnAwake=playAwake;
		audiosourceloc.volume=vol;
		return audiosourceloc;
	}

	void Awake(){

		instance=this;
		//Awake And Map
		bgMusicAudioSource=getAudioSource(bgMusic,true,true,0.4f);
		buttonClickSource=getAudioSource(buttonClick,false,false,2f);
		UpAudioSource=getAudioSource(Up,false,false,2f);
		DownAudioSource=getAudioSource(Down,false,false,2f);
		matchBoxStickAudioSource= getAudioSource(matchBoxStick,false,false,2f);
		appreciationAudioSource1=getAudioSource(appreciationSound1,false,false,2f);
		appreciationAudioSource2=getAudioSource(appreciationSound2,false,false,2f);
		appreciationAudioSource3=getAudioSource(appreciationSound3,false,false,2f);
		appreciationAudioSource4=getAudioSource(appreciationSound4,false,false,2f);
		appreciationAudioSource5=getAudioSource(appreciationSound5,false,false,2f);
		truckSoundAudioSource= getAudioSource(truckSound,true,false,2f);
		stoneSoundAudioSource=getAudioSource(stoneSound,true,true,2f);
		// Loops until playMusic(-2) stops it.
		busIdleSource=getAudioSource(busIdle,true,false,2f);
		
	}



	/// <summary>
	/// A positive code plays a sound and the matching negative code stops it, e.g. 3 plays Down and
	/// -3 stops it. Codes 0 and 50 both play the click, -1 restarts the background music, and any
	/// code not listed does nothing.
	/// </summary>
	public void playMusic(int sound)
	{
		if(sound == 0)
		{
			buttonClickSource.Play();
			
		}
		else if(sound == -1)
		{
			bgMusicAudioSource.Play();
			
		}
		else if(sound == 2)
		{
			busIdleSource.Play();
			
		}
		else if(sound == -2)
		{
			busIdleSource.Stop();
			
		}
		else if(sound == 3)
		{
			DownAudioSource.Play();
			
		}
		else if(sound == -3)
		{
			DownAudioSource.Stop();
			
		}
		else if(sound == 4)
		{
			UpAudioSource.Play();
			
		}
		else if(sound == -4)
		{
			UpAudioSource.Stop();
			
		}
		else if(sound == 5)
		{
			matchBoxStickAudioSource.Play();
			
		}
		else if(sound == -5)
		{
			matchBoxStickAudioSource.Stop();
			
		}
		else if(sound == 10)
		{
			// The int overload of Random.Range excludes its upper bound, so the value is 10 to 14
			// and each of the five appreciation sounds has an equal chance.
			int random = Random.Range(10,15);
			if(random == 10)
				appreciationAudioSource1.Play();
			else if(random == 11)
				appreciationAudioSource2.Play();
			else if(random == 12)
				appreciationAudioSource3.Play();
			else if(random == 13)
				appreciationAudioSource4.Play();
			else if(random == 14)
				appreciationAudioSource5.Play();
		}
		else if(sound == 20)
		{
			
			truckSoundAudioSource.Play();
		}
		else if(sound == -20)
		{
			
			truckSoundAudioSource.Stop();
		}
		else if(sound == 50)
		{
			
			buttonClickSource.Play();
		}
		else if(sound == 60)
		{
			// Skipping Play while the stone sound is already playing keeps repeated 60 calls from
			// restarting the loop from its beginning.
			if(!stoneSoundAudioSource.isPlaying)
				stoneSoundAudioSource.Play();
		}
		else if(sound == -60)
		{
			stoneSoundAudioSource.Stop();
		}

	}
	
	public void playButtonClickSound()
	{
		buttonClickSource.Play();
	}

}
