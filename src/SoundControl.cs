using UnityEngine;

/// <summary>
/// Every sound of the game, on the object tagged Sound. The arrays follow BikeSounds, OtherSounds
/// and MenuSounds. Start reads the saved sound and music levels and sets the volumes; after that
/// the callers set them, and the settings screen's sliders change the levels. No bike sound starts
/// while the game is paused.
/// </summary>
public class SoundControl : MonoBehaviour {

	public static float fSoundLevel = 1.0f;
	public static float fMusicLevel = 1.0f;

	public static bool bPaused;
	public static bool bSettingsMenu;

	public AudioSource[] bikeSounds;
	public AudioSource[] otherSounds;
	public AudioSource[] menuSounds;

	public AudioSource gameBGM;
	public AudioSource menuBGM;

	public UISlider soundSlider;
	public UISlider musicSlider;

	// Set by Play_BikeStart: the idle loop follows once the start sound has ended.
	bool bIdleNext;

	void Start(){

		fSoundLevel = soundSlider.value = PlayerPrefs.GetFloat("SoundLevel", 1.0f);
		fMusicLevel = musicSlider.value = PlayerPrefs.GetFloat("MusicLevel", 1.0f);
		SetVolumes();
	}

	void SetVolumes(){

		for(int i = 0; i < bikeSounds.Length; i++){
			bikeSounds[i].volume = fSoundLevel;
		}
		for(int i = 0; i < otherSounds.Length; i++){
			otherSounds[i].volume = fSoundLevel;
		}
		for(int i = 0; i < menuSounds.Length; i++){
			menuSounds[i].volume = fSoundLevel;
		}

		gameBGM.volume = menuBGM.volume = fMusicLevel;
	}

	void Update(){

		// While the settings screen is up, the sliders set the levels, heard at once.
		if(bSettingsMenu){
			fSoundLevel = soundSlider.value;
			fMusicLevel = musicSlider.value;
			PlayerPrefs.SetFloat("SoundLevel", fSoundLevel);
			PlayerPrefs.SetFloat("MusicLevel", fMusicLevel);
			SetVolumes();
		}

		if(bIdleNext && !bikeSounds[(int)BikeSounds.BikeStart].isPlaying){
			bIdleNext = false;
			Play_BikeSounds((int)BikeSounds.BikeIdle);
		}
	}

	public void Play_BikeStart(){

		if(!bPaused){
			bikeSounds[(int)BikeSounds.BikeStart].Play();
			bIdleNext = true;
		}
	}

	public void Play_BikeMove(){

		if(!bPaused && !bikeSounds[(int)BikeSounds.BikeMove].isPlaying){
			Stop_BikeSounds((int)BikeSounds.BikeStart);
			Stop_BikeSounds((int)BikeSounds.BikeIdle);
			Stop_BikeSounds((int)BikeSounds.BikeLeave);
			bikeSounds[(int)BikeSounds.BikeMove].Play();
		}
	}

	/// <summary>
	/// Called every fixed step without throttle: a running move loop gives way to the leave sound
	/// once.
	/// </summary>
	public void Play_BikeLeave(){

		if(!bPaused && bikeSounds[(int)BikeSounds.BikeMove].isPlaying){
			Stop_BikeSounds((int)BikeSounds.BikeMove);
			bikeSounds[(int)BikeSounds.BikeLeave].Play();
		}
	}

	public void Play_BikeSounds(int sound){

		if(!bPaused && !bikeSounds[sound].isPlaying){
			bikeSounds[sound].Play();
		}
	}

	public void Stop_BikeSounds(int sound){

		if(sound == (int)BikeSounds.BikeStart || sound == (int)BikeSounds.BikeIdle){
			bIdleNext = false;
		}
		bikeSounds[sound].Stop();
	}

	public void StopAllSounds(){

		for(int i = 0; i < bikeSounds.Length; i++){
			Stop_BikeSounds(i);
		}
	}

	public void Play_OtherSounds(int sound){
		otherSounds[sound].Play();
	}

	public void Stop_OtherSounds(int sound){
		otherSounds[sound].Stop();
	}

	public void Play_Bones(){
		Play_OtherSounds((int)OtherSounds.Bones);
	}

	public void Play_MenuSound(int sound){
		menuSounds[sound].Play();
	}

	public void Play_Music_Game(){

		menuBGM.Stop();
		if(!gameBGM.isPlaying){
			gameBGM.Play();
		}
	}

	public void Play_Music_Menu(){

		gameBGM.Stop();
		if(!menuBGM.isPlaying){
			menuBGM.Play();
		}
	}

	public void Stop_Music_Game(){
		gameBGM.Stop();
	}

	public void StopAllMusic(){
		gameBGM.Stop();
		menuBGM.Stop();
	}

	public void ResetMenuMusicVolume(){
		menuBGM.volume = fMusicLevel;
	}
}
