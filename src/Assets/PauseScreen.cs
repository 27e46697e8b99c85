/*
 * Watches device orientation and the back or escape key every frame and turns them into scene
 * changes, while recording in PlayerPrefs which scene a pause should return to. Start stores the
 * current scene under "PauseScene" and then launches the UpdatePage coroutine, which polls once
 * per frame for as long as repeatthis is true. When a pose calls for a new scene, one of the
 * DestroyObjectsInScene methods starts a one-second fade and a coroutine. That coroutine waits two
 * seconds, destroys active objects, unloads the active scene and loads the target. Escape handling
 * reads the shared PlayerPrefs keys "lastLoadedScene" and "backFromcomic" to choose where to go
 * back to.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PauseScreen : MonoBehaviour {

	/// <summary>
	/// Public for other scripts but hidden from the Inspector. While it is true, UpdatePage keeps
	/// polling; Start sets it and nothing in this class clears it.
	/// </summary>
	[HideInInspector]
	public bool repeatthis = false;
	[HideInInspector]
	public bool backFromcomic = false;
	
	void Start ()
	{
		// Stops the display from dimming or sleeping. The setting is global and stays in force
		// after this scene is gone.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Scene currentScene = SceneManager.GetActiveScene ();
		string sceneName = currentScene.name;

		// A scene containing a "Cupola"-tagged object records itself as the scene to return to.
		// The four mode scenes listed are the exception: they only log or repair the stored value.
		GameObject CupolaObject1 = GameObject.FindWithTag ("Cupola");
		if (CupolaObject1)
		{	
			if (sceneName != "Idle" && sceneName != "ResumeVRMode" && sceneName != "FeatureVRMode" && sceneName != "PrepareVRMode") 
			{
				Debug.Log (string.Format ("Pause name is {0}", SceneManager.GetActiveScene().name));
				PlayerPrefs.SetString ("PauseScene", SceneManager.GetActiveScene().name);
			}

			// This write ignores the exclusion above, so a mode scene containing Circle002 first
			// stores its own name, and the self-name checks below then turn it into "HomeBase".
			// For example, in ResumeVRMode with Circle002 present, the value goes from
			// "ResumeVRMode" to "HomeBase".
			GameObject object1 = GameObject.Find ("Circle002");
			if (object1)
			{
				Debug.Log (string.Format ("Pause name is {0}", SceneManager.GetActiveScene().name));
				PlayerPrefs.SetString ("PauseScene", SceneManager.GetActiveScene().name);
			}

			if (sceneName == "Idle") 
			{
				print ("Paused Scene is " + PlayerPrefs.GetString ("PauseScene"));

			}
			// A mode scene must not be its own return target. An empty value, which
			// PlayerPrefs.GetString returns for a missing key, or the scene's own name is replaced
			// with "HomeBase".
			if (sceneName == "ResumeVRMode") 
			{
				print ("Paused Scene is " + PlayerPrefs.GetString ("PauseScene"));
				if (PlayerPrefs.GetString ("PauseScene") == null) {
					PlayerPrefs.SetString ("PauseScene", "HomeBase");

				}
				if (PlayerPrefs.GetString ("PauseScene") == string.Empty) {
					PlayerPrefs.SetString ("PauseScene", "HomeBase");

				}
				if (PlayerPrefs.GetString ("PauseScene") == "ResumeVRMode") {
					PlayerPrefs.SetString ("PauseScene", "HomeBase");
					
				}

			}
			if (sceneName == "FeatureVRMode") 
			{
				print ("Paused Scene is " + PlayerPrefs.GetString ("PauseScene"));
				if (PlayerPrefs.GetString ("PauseScene") == null) {
					PlayerPrefs.SetString ("PauseScene", "HomeBase");

				}
				if (PlayerPrefs.GetString ("PauseScene") == string.Empty) {
					PlayerPrefs.SetString ("PauseScene", "HomeBase");

				}
				if (PlayerPrefs.GetString ("PauseScene") == "FeatureVRMode") {
					PlayerPrefs.SetString ("PauseScene", "HomeBase");
					
				}

			}
			if (sceneName == "PrepareVRMode") 
			{
				print ("Paused Scene is " + PlayerPrefs.GetString ("PauseScene"));
				if (PlayerPrefs.GetString ("PauseScene") == null) {
					PlayerPrefs.SetString ("PauseScene", "HomeBase");

				}
				if (PlayerPrefs.GetString ("PauseScene") == string.Empty) {
					PlayerPrefs.SetString ("PauseScene", "HomeBase");

				}
				if (PlayerPrefs.GetString ("PauseScene") == "PrepareVRMode") {
					PlayerPrefs.SetString ("PauseScene", "HomeBase");
					
				}

			}
		} 

		// HomeBase stores itself whether or not a Cupola object exists.
		if (sceneName == "HomeBase") 
		{
			Debug.Log (string.Format ("Pause name is {0}", SceneManager.GetActiveScene().name));
			PlayerPrefs.SetString ("PauseScene", "HomeBase");
		}	

		// This is set before the coroutine starts, because UpdatePage would exit at once if it
		// were false.
		repeatthis = true;
		StartCoroutine (UpdatePage ());
	}

	/// <summary>
	/// Objects are destroyed first. Destroy is deferred to the end of the frame, so the active
	/// scene read afterwards is still the one to unload asynchronously.
	/// </summary>
	public void unloadScene()
	{
		DeleteAllObjects ();
		Scene currentScene = SceneManager.GetActiveScene ();
		string sceneName = currentScene.name;
		SceneManager.UnloadSceneAsync (sceneName);
	}

	/// <summary>
	/// All five entry points start a one-second fade on the shared Fader, then hand off to a
	/// coroutine whose two-second wait lets the fade finish before teardown. Only the target scene
	/// differs between them.
	/// </summary>
	public void DestroyObjectsInScene()
	{
		Fader.Instance.FadeIn (1.0f);
		StartCoroutine (DestroyScene());
	}

	public void DestroyObjectsInSceneforMain()
	{
		Fader.Instance.FadeIn (1.0f);
		StartCoroutine (DestroySceneforMain());
	}

	public void DestroyObjectsInSceneforFeatureVRMode()
	{
		Fader.Instance.FadeIn (1.0f);
		StartCoroutine (DestroySceneforFeatureVRMode());
	}

	public void DestroyObjectsInSceneforResumeVRMode()
	{
		Fader.Instance.FadeIn (1.0f);
		StartCoroutine (DestroySceneforResumeVRMode());
	}
	public void DestroyObjectsInSceneforPrepareVRMode()
	{
		Fader.Instance.FadeIn (1.0f);
		StartCoroutine (DestroySceneforPrepareVRMode());
	}
	public void DeleteAllObjects()
	{
		// The search finds active objects only, in every loaded scene, including the object that
		// carries this component.
		GameObject[] objArray = FindObjectsOfType<GameObject>();
		for (int i = 0; i < objArray.Length; i++)
		{
			Destroy(objArray[i]);
		}
	}

	/// <summary>
	/// The checks run in sequence, not as else-branches, so one frame can match several blocks. For
	/// example, a scene with both a Player-tagged and a Cupola-tagged object held in portrait calls
	/// DestroyObjectsInScene twice. Because repeatthis stays true during the two-second wait, a
	/// trigger repeats on every frame the device holds the pose.
	/// </summary>
	IEnumerator UpdatePage ()
	{
		while (repeatthis) {

			Scene currentScene = SceneManager.GetActiveScene ();
			string sceneName = currentScene.name;

			// In the three non-VR scenes, turning either landscape side starts the switch to the
			// matching VR mode scene, while portrait only pins the screen orientation.
			if (sceneName == "NonVR")
			{
				if(Input.deviceOrientation == DeviceOrientation.LandscapeLeft)
				{
					DestroyObjectsInSceneforPrepareVRMode ();
					Screen.orientation = ScreenOrientation.LandscapeLeft;
				}
				if(Input.deviceOrientation == DeviceOrientation.LandscapeRight)
				{
					DestroyObjectsInSceneforPrepareVRMode ();
					Screen.orientation = ScreenOrientation.LandscapeRight;
				}
				if(Input.deviceOrientation == DeviceOrientation.Portrait)
				{
					print ("Do nothing");
					Screen.orientation = ScreenOrientation.Portrait;
				}
				if(Input.deviceOrientation == DeviceOrientation.PortraitUpsideDown)
				{
					print ("Do nothing");
					Screen.orientation = ScreenOrientation.PortraitUpsideDown;
				}
			}
			if (sceneName == "ResumeNonVR")
			{
				if(Input.deviceOrientation == DeviceOrientation.LandscapeLeft)
				{
					DestroyObjectsInSceneforResumeVRMode ();
					Screen.orientation = ScreenOrientation.LandscapeLeft;
				}
				if(Input.deviceOrientation == DeviceOrientation.LandscapeRight)
				{
					DestroyObjectsInSceneforResumeVRMode ();
					Screen.orientation = ScreenOrientation.LandscapeRight;
				}
				if(Input.deviceOrientation == DeviceOrientation.Portrait)
				{
					print ("Do nothing");
					Screen.orientation = ScreenOrientation.Portrait;
				}
				if(Input.deviceOrientation == DeviceOrientation.PortraitUpsideDown)
				{
					print ("Do nothing");
					Screen.orientation = ScreenOrientation.PortraitUpsideDown;
				}
			}
			if (sceneName == "FeatureVR")
			{
				if(Input.deviceOrientation == DeviceOrientation.LandscapeLeft)
				{
					DestroyObjectsInSceneforFeatureVRMode ();
					Screen.orientation = ScreenOrientation.LandscapeLeft;
				}
				if(Input.deviceOrientation == DeviceOrientation.LandscapeRight)
				{
					DestroyObjectsInSceneforFeatureVRMode ();
					Screen.orientation = ScreenOrientation.LandscapeRight;
				}
				if(Input.deviceOrientation == DeviceOrientation.Portrait)
				{
					print ("Do nothing");
					Screen.orientation = ScreenOrientation.Portrait;
				}
				if(Input.deviceOrientation == DeviceOrientation.PortraitUpsideDown)
				{
					print ("Do nothing");
					Screen.orientation = ScreenOrientation.PortraitUpsideDown;
				}
			}

			// Any other scene with a Player-tagged object goes to Pause when the device is
			// upright, upside down or flat face up. Landscape only pins orientation, Unknown is
			// ignored, and upside down leaves Screen.orientation unchanged.
			if (sceneName != "PrepareVRMode" && sceneName != "ResumeVRMode" && sceneName != "FeatureVRMode" && sceneName != "NonVR" && sceneName != "FeatureVR" && sceneName != "ResumeNonVR") 
			{
				GameObject PlayerObject = GameObject.FindWithTag ("Player");
				if (PlayerObject) {
					if(Input.deviceOrientation == DeviceOrientation.Portrait)
					{
						DestroyObjectsInScene ();
						Screen.orientation = ScreenOrientation.Portrait;
					}
					if(Input.deviceOrientation == DeviceOrientation.PortraitUpsideDown)
					{
						DestroyObjectsInScene ();
					}
					if(Input.deviceOrientation == DeviceOrientation.FaceUp)
					{
						DestroyObjectsInScene ();
						Screen.orientation = ScreenOrientation.Portrait;
					}
					if(Input.deviceOrientation == DeviceOrientation.Unknown)
					{

					}
					if(Input.deviceOrientation == DeviceOrientation.LandscapeLeft)
					{
						Screen.orientation = ScreenOrientation.LandscapeLeft;
					}
					if(Input.deviceOrientation == DeviceOrientation.LandscapeRight)
					{
						Screen.orientation = ScreenOrientation.LandscapeRight;
					}	
				}

			} 

			// The reverse of the NonVR case: holding PrepareVRMode upright or face up returns to
			// MainMenu.
			if (sceneName == "PrepareVRMode") 
			{
				if (Input.deviceOrientation == DeviceOrientation.Portrait) {
					DestroyObjectsInSceneforMain ();
					Screen.orientation = ScreenOrientation.Portrait;
				}
				if (Input.deviceOrientation == DeviceOrientation.PortraitUpsideDown) {
					DestroyObjectsInSceneforMain ();
				}
				if (Input.deviceOrientation == DeviceOrientation.FaceUp) {
					DestroyObjectsInSceneforMain ();
					Screen.orientation = ScreenOrientation.Portrait;
				}
				if (Input.deviceOrientation == DeviceOrientation.Unknown) {

				}
				if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft) {
					Screen.orientation = ScreenOrientation.LandscapeLeft;
				}
				if (Input.deviceOrientation == DeviceOrientation.LandscapeRight) {
					Screen.orientation = ScreenOrientation.LandscapeRight;
				}	

			}

			// This block is checked regardless of scene name, so a Cupola scene pauses in portrait
			// even if it also matched a block above.
			GameObject CupolaObject = GameObject.FindWithTag ("Cupola");
			if (CupolaObject)
			{
				if(Input.deviceOrientation == DeviceOrientation.Portrait)
				{
					DestroyObjectsInScene ();
					Screen.orientation = ScreenOrientation.Portrait;
				}
				if(Input.deviceOrientation == DeviceOrientation.PortraitUpsideDown)
				{
					DestroyObjectsInScene ();
				}
				if(Input.deviceOrientation == DeviceOrientation.FaceUp)
				{
					DestroyObjectsInScene ();
					Screen.orientation = ScreenOrientation.Portrait;
				}
				if(Input.deviceOrientation == DeviceOrientation.Unknown)
				{
					
				}
				if(Input.deviceOrientation == DeviceOrientation.LandscapeLeft)
				{
					Screen.orientation = ScreenOrientation.LandscapeLeft;
				}
				if(Input.deviceOrientation == DeviceOrientation.LandscapeRight)
				{
					Screen.orientation = ScreenOrientation.LandscapeRight;
				}
			}

			// On Android the back button reports as the escape key. Which marker object is present
			// decides how the stored previous scene is used, and each block reads
			// "lastLoadedScene" at the moment it runs.
			if (Input.GetKeyUp ("escape"))
			{
				GameObject object6 = GameObject.Find ("UI");
				if (object6) {
					string previousScene = PlayerPrefs.GetString ("lastLoadedScene");
					print ("Previous Scene:" + previousScene);
					Fader.Instance.FadeIn (1.0f).LoadLevel (previousScene).FadeOut (1.0f);

				}

				GameObject object7 = GameObject.Find ("VRMenu");
				if (object7) {
					string previousScene = PlayerPrefs.GetString ("lastLoadedScene");
					print ("Previous Scene:" + previousScene);
					Fader.Instance.FadeIn (1.0f).LoadLevel (previousScene).FadeOut (1.0f);

				}
				// From a Globe scene, a stored "HomeBase" is first rewritten to "ResumeVRMode"
				// before that value is loaded.
				GameObject object8 = GameObject.Find ("Globe");
				if (object8) {
					if (PlayerPrefs.GetString ("lastLoadedScene") == "HomeBase") {
						PlayerPrefs.SetString ("lastLoadedScene", "ResumeVRMode");
						string previousScene = PlayerPrefs.GetString ("lastLoadedScene");
						print ("Previous Scene:" + previousScene);
						Fader.Instance.FadeIn (1.0f).LoadLevel (previousScene).FadeOut (1.0f);
					}
					if (PlayerPrefs.GetString ("lastLoadedScene") != "HomeBase") {
						string previousScene = PlayerPrefs.GetString ("lastLoadedScene");
						print ("Previous Scene:" + previousScene);
						Fader.Instance.FadeIn (1.0f).LoadLevel (previousScene).FadeOut (1.0f);


					}
				}

				// The "backFromcomic" flag, set by the PAGES case below, sends this menu back to
				// HomeBase and is then reset to "No".
				GameObject object9 = GameObject.Find ("RightMenuPanel");
				if (object9) {
					if (PlayerPrefs.GetString ("backFromcomic") == "Yes") {
						PlayerPrefs.SetString ("lastLoadedScene", "HomeBase");
						string previousScene = PlayerPrefs.GetString ("lastLoadedScene");
						print ("Previous Scene:" + previousScene);
						Fader.Instance.FadeIn (1.0f).LoadLevel (previousScene).FadeOut (1.0f);
						PlayerPrefs.SetString ("backFromcomic", "No");
					}
					if (PlayerPrefs.GetString ("backFromcomic") != "Yes") {
						string previousScene = PlayerPrefs.GetString ("lastLoadedScene");
						print ("Previous Scene:" + previousScene);
						Fader.Instance.FadeIn (1.0f).LoadLevel (previousScene).FadeOut (1.0f);
					}
				}

				// Leaving a PAGES-tagged scene sets the flag, so the next escape from a
				// RightMenuPanel scene goes to HomeBase.
				GameObject CupolaObject3 = GameObject.FindWithTag ("PAGES");
				if (CupolaObject3) {
					PlayerPrefs.SetString ("backFromcomic", "Yes");
					string previousScene = PlayerPrefs.GetString ("lastLoadedScene");
					print ("Previous Scene:" + previousScene);
					Fader.Instance.FadeIn (1.0f).LoadLevel (previousScene).FadeOut (1.0f);
				}
			}

			yield return null;
		}	

	}

	/// <summary>
	/// Destroy(this) takes effect only at the end of the frame, so the load and resolution calls
	/// after it still run. LoadScene in its default single mode replaces all loaded scenes. The 720
	/// by 1280 fullscreen resolution is portrait-shaped and is set only for the Pause and MainMenu
	/// targets.
	/// </summary>
	IEnumerator DestroyScene()
	{
		yield return new WaitForSeconds (2.0f);
		unloadScene ();
		Destroy(this);
		SceneManager.LoadScene ("Pause");
		Screen.SetResolution (720, 1280, true);
		yield return null;
	}
	IEnumerator DestroySceneforMain()
	{
		yield return new WaitForSeconds (2.0f);
		unloadScene ();
		Destroy(this);
		SceneManager.LoadScene ("MainMenu");
		Screen.SetResolution (720, 1280, true);
		yield return null;
	}
	/// <summary>
	/// The VR mode targets skip the resolution call and keep whatever resolution is current.
	/// </summary>
	IEnumerator DestroySceneforFeatureVRMode()
	{
		yield return new WaitForSeconds (2.0f);
		unloadScene ();
		Destroy(this);
		SceneManager.LoadScene ("FeatureVRMode");
		yield return null;
	}
	IEnumerator DestroySceneforResumeVRMode()
	{
		yield return new WaitForSeconds (2.0f);
		unloadScene ();
		Destroy(this);
		SceneManager.LoadScene ("ResumeVRMode");
		yield return null;
	}
	IEnumerator DestroySceneforPrepareVRMode()
	{
		yield return new WaitForSeconds (2.0f);
		unloadScene ();
		Destroy(this);
		SceneManager.LoadScene ("PrepareVRMode");
		yield return null;
	}
}
