/*
 * Provides the main menu button callbacks: loading the tutorial or credits scenes, quitting,
 * swapping between the main and options panels, and setting the global AudioListener volume.
 */
using UnityEngine;

public class MainMenuControl : MonoBehaviour {

	public GameObject MainMenu;
	public GameObject Option;

	void Update () {
	
	}

	public void PlayGame()
	{
		Application.LoadLevel("tutorial");
	}

	public void Options ()
	{
		MainMenu.SetActive (false);
		Option.SetActive (true);
	}
	
	public void Credits()
	{
		Application.LoadLevel("credits");
	}

	public void Exit()
	{
		// Application.Quit has no effect when running inside the editor.
		Application.Quit();
	}
	/// <summary>
	/// Turning sound on always restores volume 1, overriding any level set earlier with
	/// SoundVolume.
	/// </summary>
	public void SoundToggle (bool Sound)
	{
		if (Sound == false) 
			AudioListener.volume = 0;
		else
			AudioListener.volume = 1;
		if (AudioListener.volume == 0) {
				Sound = false;
		}
	}
	public void SoundVolume(float soundvolume)
	{
		AudioListener.volume = soundvolume;
	}

	public void optionsexit ()
	{

		// Reverses Options by showing the main panel and hiding the options panel, then turns off
		// the main panel's Animator.
		MainMenu.SetActive (true);
		Option.SetActive (false);
		MainMenu.GetComponent<Animator> ().enabled = false;
	}
}
