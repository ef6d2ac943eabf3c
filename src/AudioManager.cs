/*
 * Plays the game's sounds: effects through one AudioSource, the looping music through another.
 * The pause panel only flips Vars.snd and Vars.bgm, so effects are skipped while Vars.snd is 0 and
 * the music is kept muted while Vars.bgm is 0.
 */
using UnityEngine;

public class AudioManager : Singleton<AudioManager> {

	AudioSource music;
	AudioSource effect;

	void Awake () {
		music = gameObject.AddComponent<AudioSource> ();
		music.loop = true;
		effect = gameObject.AddComponent<AudioSource> ();
	}

	void Update () {
		music.mute = Vars.bgm == 0;
	}

	public void Play (AudioClip clip, float volume) {
		if (Vars.snd == 0) {
			return;
		}
		effect.PlayOneShot (clip, volume);
	}

	public void PlayMusic (AudioClip clip, float volume) {
		music.clip = clip;
		music.volume = volume;
		music.mute = Vars.bgm == 0;
		music.Play ();
	}

	public void StopMusic () {
		music.Stop ();
	}

	public void setMusicVolume (float volume) {
		music.volume = volume;
	}
}
