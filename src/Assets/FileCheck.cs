using UnityEngine;
using System;
using System.Collections;
using System.IO;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FileCheck: MonoBehaviour
{  

    public GameObject Manager;
	public GameObject	menu;

	public GameObject LoadingContent;
	public GameObject vrLeft;
	public GameObject vrRight;
	public GameObject vr;
	public GameObject vrHUD;
	
    public Text ComicIssueText;

	
void Start(){


Scene current = SceneManager.GetActiveScene();
  		    string sceneName = current.name;
  		   print("This scene name is: " + sceneName);

	string PathToFile = Application.persistentDataPath + "/" + sceneName + ".unity3d";
		FileInfo fileInfo = new FileInfo(Application.persistentDataPath + "/" + sceneName + ".unity3d");
		print("This download file name is: " + sceneName + ".unity3d");

		try
		{
			
		
		    Debug.Log("File Of Size is: " + fileInfo.Length);
	
		}
		catch
		{
		    print("Unexpected error");
		}
		
		string UserName = PlayerPrefs.GetString("Username");


		StartCoroutine(LoadingDownload());
    }



IEnumerator LoadingDownload() {  

		print("IEnumrator Function");
		vr = GameObject.Find("Head");
		vr.GetComponent<GvrHead>().enabled = false;


		
		menu = GameObject.Find("Menu");
		if (menu) {
		Vector3 firstspot = GameObject.Find ("Menu").transform.position;
		Vector3 spot = new Vector3 (30000.0f,30000.0f, 0.0f);
		menu.transform.position = spot;
		}

		LoadingContent = GameObject.Find("LoadingContent");
		if (LoadingContent) {
		Vector3 firstspotLoading = GameObject.Find ("LoadingContent").transform.position;
		Vector3 spotLoading = new Vector3 (0.0f,0.0f, 3.59f);
		LoadingContent.transform.position = spotLoading;
		}


		vr = GameObject.Find("Head");
		vr.GetComponent<GvrHead>().enabled = false;




		vrHUD = GameObject.FindWithTag("HUD");
		vrHUD.SetActive(false);


        yield return new WaitForSeconds(1);

        

        string thisAccount = PlayerPrefs.GetString("Username");
        print("This username is: " + thisAccount);

        Scene currentScene = SceneManager.GetActiveScene();
        string sceneName = currentScene.name;
        print("This scene name is: " + sceneName);

		string filePath = Application.persistentDataPath + "/" + sceneName + ".unity3d";
		FileInfo fileInfo = new FileInfo(Application.persistentDataPath + "/" + sceneName + ".unity3d");


        Manager.SetActive(true);

	

			
    //check if file exists on device

	if(File.Exists(Application.persistentDataPath + "/DownloadComplete_" + thisAccount + ".dat")){

		 Stream s = File.Open(Application.persistentDataPath + "/DownloadComplete_" + thisAccount + ".dat", FileMode.Open);
		 s.Close();

		if (File.ReadAllText(Application.persistentDataPath + "/DownloadComplete_" + thisAccount + ".dat").Contains(sceneName)){
		Debug.Log("FILE SIZE ALSO MATCHES!!!!!!!!!!!!!!!!!!!!!!!!!!" );
		
		Fader.Instance.FadeIn(1f).LoadLevel(sceneName).FadeOut(1f);



		}
		else {

		print("File Info #1: " + Application.persistentDataPath + "/DownloadComplete_" + thisAccount + ".dat");
		print("File Info #2: " + sceneName);

           print("Nope");


		vr = GameObject.Find("Head");
		vr.GetComponent<GvrHead>().enabled = true;
		vrHUD.SetActive(true);

		
		
		menu = GameObject.Find("Menu");
		if (menu) {
		Vector3 firstspot = GameObject.Find ("Menu").transform.position;
		Vector3 spot = new Vector3 (0.0f,0.0f, 3.59f);
		menu.transform.position = spot;
		}

		LoadingContent = GameObject.Find("LoadingContent");
		if (LoadingContent) {
		Vector3 firstspotLoading = GameObject.Find ("LoadingContent").transform.position;
		Vector3 spotLoading = new Vector3 (30000.0f,30000.0f, 30000.0f);
		LoadingContent.transform.position = spotLoading;
		}


		}



	}
	if(!File.Exists(Application.persistentDataPath + "/DownloadComplete_" + thisAccount + ".dat")){
			




			vr = GameObject.Find("Head");
		vr.GetComponent<GvrHead>().enabled = true;
		vrHUD.SetActive(true);


		
		
		menu = GameObject.Find("Menu");
		if (menu) {
		Vector3 firstspot = GameObject.Find ("Menu").transform.position;
		Vector3 spot = new Vector3 (0.0f,0.0f, 3.59f);
		menu.transform.position = spot;
		}

		LoadingContent = GameObject.Find("LoadingContent");
		if (LoadingContent) {
		Vector3 firstspotLoading = GameObject.Find ("LoadingContent").transform.position;
		Vector3 spotLoading = new Vector3 (30000.0f,30000.0f, 30000.0f);
		LoadingContent.transform.position = spotLoading;
		}

		}






    }

}
