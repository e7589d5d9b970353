/*
 * Provides one persistent audio object. Instance returns the existing SoundManager or creates a
 * GameObject that carries one. Awake registers that object, adds the looping music source and
 * keeps it across scene loads. Volumes are stored in RescueMainSave and divided by 10 when
 * applied, so a stored 5 plays at 0.5. PlayMusic and PlaySFX find clips in listaDeSons by
 * case-insensitive name. Each effect gets its own AudioSource, and a later PlaySFX call removes
 * the sources that have stopped playing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SoundManager : MonoBehaviour {
	private static SoundManager instance = null;
	public List<AudioClip> listaDeSons;
	private List<AudioSource> listaDeAudio;
	private AudioSource currentMusic;

	public static SoundManager Instance(){
		/// <summary>
		/// retorna a instancia do SoundManager, se não houver, cria uma nova.
		/// </summary>
		if(SoundManager.instance == null){
			//se não houver instancia do SoundManager, cria
			GameObject soundManager = new GameObject("soundManager");
			//adiciona o componente SoundManager
			SoundManager.instance = soundManager.AddComponent(typeof(SoundManager)) as SoundManager;
			
		}
		return SoundManager.instance;
	}
	
	void Awake(){
		/// <summary>
		/// atribui a si mesmo o papel de instance
		/// </summary>
		SoundManager.instance = this;
		currentMusic = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		
		gameObject.transform.position = new Vector3(0, 0, 0);
		gameObject.name="SOUND MANAGER";
		DontDestroyOnLoad(this);
	}
	
	public void SetMusicVolume(float volume){
		RescueMainSave.volumemus = volume;
		try{
			currentMusic.volume = volume/10;
		}catch(Exception e){}
		
	}

	public void SetFXVolume(float volume){
		RescueMainSave.volumefx = volume;
	}
	
	public void PlayMusic(string soundName){
		try{
			for(int i = 0; i< listaDeSons.Count; i++){
				// The clip comparison skips the restart when the requested track is already
				// playing, so repeated scene calls keep the music continuous.
				if(listaDeSons[i].name.ToUpper() == soundName.ToUpper() && currentMusic.clip!= listaDeSons[i]){
					StopMusic();
					currentMusic.clip = listaDeSons[i];
					currentMusic.volume = RescueMainSave.volumemus/10;
					currentMusic.loop = true;
					currentMusic.Play();
				}
			}
		}catch(Exception e){
		}
	}
	
	public void PlaySFX(string sfxName){
		if(listaDeAudio == null){
			listaDeAudio = new List<AudioSource>();
		}else if(listaDeAudio.Count>0){
			// Walks backwards so that RemoveAt does not shift entries still to be visited.
			for(int i=listaDeAudio.Count-1; i>=0; i--){
				if(!listaDeAudio[i].isPlaying){
					Destroy(listaDeAudio[i]);
					listaDeAudio.RemoveAt(i);
				}
			}
		}

		for(int i = 0; i < listaDeSons.Count; i++){
			if(listaDeSons[i].name.ToUpper() == sfxName.ToUpper()){
				AudioSource mySourceComp = this.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
				mySourceComp.clip = listaDeSons[i];
				mySourceComp.volume = RescueMainSave.volumefx/10;
				mySourceComp.loop = false;
				mySourceComp.Play();
				listaDeAudio.Add(mySourceComp);
			}
		}
	}
	
	public void StopMusic()
	{
		if(currentMusic != null){
			currentMusic.Stop();
		}
	}
	
}
