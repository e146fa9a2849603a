/*
 * Plays game audio: one music source plays one of two background clips, and four effect sources
 * each play a clip picked by index from their own array. Awake stores the instance in the static
 * obj, and settings code reads the mute flags through it. The mute flags gate every play call, and
 * the enable and disable methods also switch the sources' enabled state.
 */
using UnityEngine;

public class RPlayer : MonoBehaviour {
	

	public AudioSource MUSICSOURCE;
	public AudioSource SOUNDSOURCE;
	public AudioSource SOURCE3;
	public AudioSource SOURCE4;
	public AudioSource SOURCE5;
	
	public AudioClip bg_music_clip;
	public AudioClip bg_music_clip2;
	
	
	public AudioClip[] soundclips = new AudioClip[0];
	public AudioClip[] source3clips = new AudioClip[0];
	public AudioClip[] source4clips = new AudioClip[0];
	public AudioClip[] source5clips = new AudioClip[0];
	
	public bool ismutemusic;
	public bool ismutesound;

	
	public static RPlayer obj;
	
	public bool PlayMusicDefault=true;
	public bool PlayMusicLoop=true;
	
	void Awake()
	{
	
		obj=this;
			 
		// Music can start here in Awake, before any Start method runs, and it still honours
		// ismutemusic as set in the Inspector.
		if(PlayMusicDefault)
			PlayBgM(PlayMusicLoop,1);	
	}
	
	public void EnableSounds()
	{		
		ismutesound=false;
		SOUNDSOURCE.enabled=true;
		SOURCE3.enabled=true;
		SOURCE4.enabled=true;
		SOURCE5.enabled=true;		
	}
	
	public void DisableSounds()
	{		
		ismutesound=true;
		SOUNDSOURCE.enabled=false;
		SOURCE3.enabled=false;
		SOURCE4.enabled=false;
		SOURCE5.enabled=false;
	}
	
	public void EnableMusic()
	{
		MUSICSOURCE.enabled=true;
		ismutemusic=false;
		// The flag is cleared first because PlayBgM does nothing while ismutemusic is true.
		PlayBgM(true);
		print("hi hihihhih");
	
	}
	
	public void DisableMusic()
	{
		ismutemusic=true;
		MUSICSOURCE.enabled=false;
	
	}
	
	public void PlayBgM(bool sloop,int no=1)
	{
		if(!ismutemusic)
		{
			// Any number other than 1, such as 0 or 3, selects bg_music_clip2.
			if(no==1)
			{
				MUSICSOURCE.clip=bg_music_clip;
				MUSICSOURCE.loop=sloop;
				MUSICSOURCE.audio.Play();
			}
			else
			{
				MUSICSOURCE.clip=bg_music_clip2;
				MUSICSOURCE.loop=sloop;
				MUSICSOURCE.audio.Play();			
			}
					
		}
	}
	
	public void StopBgM()
	{

		if(!ismutemusic)
		{
			MUSICSOURCE.Stop();
		}
		
	}
	
	/// <summary>
	/// delay is passed to AudioSource.Play as a delay measured in samples at 44.1 kHz, so 44100 is
	/// about one second. A negative index is not checked here.
	/// </summary>
	public void PlayClip(int clipindex,ulong delay)
	{
		// An index equal to or past the array length is logged and ignored. With the default empty
		// array, every call ends here.
		if(clipindex>=soundclips.Length)
		{
			Debug.Log("NOT ENOUGH CLIPS IN ARRAY..");
			return;
		}
		if(!ismutesound)
		{
			SOUNDSOURCE.clip=soundclips[clipindex];
			SOUNDSOURCE.Play(delay);
		}
	}
	public void PlaySource3Clip(int clipindex,ulong delay)
	{
		if(clipindex>=source3clips.Length)
		{
			Debug.Log("NOT ENOUGH CLIPS IN ARRAY..");
			return;
		}
		if(!ismutesound)
		{
			SOURCE3.clip=source3clips[clipindex];
			SOURCE3.Play(delay);
		}
	}
	
		public void PlaySource4Clip(int clipindex,ulong delay)
	{
		if(clipindex>=source4clips.Length)
		{
			Debug.Log("NOT ENOUGH CLIPS IN ARRAY..");
			return;
		}
		// Unlike the other sources, SOURCE4 skips the request while it is still playing, so this
		// method never cuts off its current clip.
		if(!ismutesound && !SOURCE4.isPlaying)
		{
			SOURCE4.clip=source4clips[clipindex];
			SOURCE4.Play(delay);
		}		
	}
	
		public void PlaySource5Clip(int clipindex,ulong delay)
	{
		if(clipindex>=source5clips.Length)
		{
			Debug.Log("NOT ENOUGH CLIPS IN ARRAY..");
			return;
		}
		if(!ismutesound)
		{
			SOURCE5.clip=source5clips[clipindex];
			SOURCE5.Play(delay);
		}
	}

}
