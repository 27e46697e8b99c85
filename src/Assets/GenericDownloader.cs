using UnityEngine;
using System;
using System.IO;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Net;
using System.ComponentModel;

public class GenericDownloader : MonoBehaviour
{
	
	[Header("Informations")]
	public string savePath;
    public string downloadUrl;

	[Header("Options")]
	public bool	persistentDataPath;
	public bool onStart;
	public bool fail;

    [Header("Display")]
    public Slider progressBar;
    public Text progressText;
	public Text bytesText;
	public Text FailedDownloadText;
	public Text ByteText;
    public Text DownloadingText;

    public Text ComicIssueText;

     public Text ProgressInfoText;
	public Slider ProgressBarInfo;
    public Text ByteInfoText;

	[Header("Finish")]
	public GameObject finishedButton;
	public GameObject downloadButton;
	private string uri;

    //INVISIBLE
    public bool showBytes = true;
    private float progress;
	private string bytes;
    private bool downloading;
	private bool finished;
	private float byteSize;

    public bool UseOrginalName = true;
    public string newFileName = "BD0.unity3d";

 
	public GameObject Manager;


	public Image dwnloadButton;
	public Image inactivedwnloadButton;
	public Image cancelButton;
	public Image returnButton;
	public Image ButtonLayer;
	
	public static FastDownloader control;
	private Image ZoomInButton;
	


	

    void Start ()
    {
        print("(Gallery Side of Chapter Scene) This is the EpicPrefs: " + PlayerPrefs.GetString("Username"));
		

        GameObject ByteTextPosition = GameObject.Find("bytesTXT");
		ByteText = ByteTextPosition.GetComponent<Text>();
		ByteText.GetComponent<RectTransform>().anchoredPosition = new Vector3(-2875, 150);



		GameObject dwnloadButtonPosition = GameObject.Find("Download");
		dwnloadButton = dwnloadButtonPosition.GetComponent<Image>();
		dwnloadButton.GetComponent <RectTransform> ().anchoredPosition = new Vector3 (-30, -114);

		GameObject inactivedwnloadButtonPosition = GameObject.Find("DownloadInactive");
		inactivedwnloadButton = inactivedwnloadButtonPosition.GetComponent<Image>();
		inactivedwnloadButton.GetComponent <RectTransform> ().anchoredPosition = new Vector3 (3000, -114);
		
		GameObject cancelButtonPosition = GameObject.Find("cancel");
		cancelButton = cancelButtonPosition.GetComponent<Image>();
		cancelButton.GetComponent <RectTransform> ().anchoredPosition = new Vector3 (85, -114);
		
		GameObject returnButtonPosition = GameObject.Find("return");
		returnButton = returnButtonPosition.GetComponent<Image>();
		returnButton.GetComponent <RectTransform> ().anchoredPosition = new Vector3 (200, -114);

		GameObject ButtonLayerPosition = GameObject.Find("ButtonLayer");
		ButtonLayer = ButtonLayerPosition.GetComponent<Image>();
		ButtonLayer.GetComponent <RectTransform> ().anchoredPosition = new Vector3 (100, -135);

	    if(progressBar.maxValue != 100){ progressBar.maxValue = 100; }

        progressBar.value = 0;


		downloadUrl = "https://www.evtenor.example/apk/Android/" + PlayerPrefs.GetString("Comic Issue To Read") + ".unity3d";

	uri = downloadUrl;

	if (UseOrginalName)
            newFileName = Path.GetFileName(uri);

		

		DirectoryInfo dir =  new DirectoryInfo(savePath);
		
		if(!dir.Exists) { Directory.CreateDirectory(savePath); }
		DownloadFile();  

		if(onStart) {

			DownloadFile();
			
		}

    }




	

    // GET URL & FILENAME AND DOWNLOAD FILE
    public void DownloadFile ()
    {
		 downloadButton.SetActive(false);
		 

		PriorityDownload();


        GameObject dwnloadButtonPosition3 = GameObject.Find("Download");
		dwnloadButton = dwnloadButtonPosition3.GetComponent<Image>();
		dwnloadButton.GetComponent <RectTransform> ().anchoredPosition = new Vector3 (30000, -114);

		GameObject inactivedwnloadButtonPosition = GameObject.Find("DownloadInactive");
		inactivedwnloadButton = inactivedwnloadButtonPosition.GetComponent<Image>();
		inactivedwnloadButton.GetComponent <RectTransform> ().anchoredPosition = new Vector3 (-30, -114);



		cancelled = false;
		client = new WebClient();

		if (!persistentDataPath)
            client.DownloadFileAsync(new Uri(downloadUrl), savePath + "/" + newFileName);
		else
            client.DownloadFileAsync(new Uri(uri), Application.persistentDataPath + "/" + newFileName);

		downloading = true;
		
		client.DownloadProgressChanged += new DownloadProgressChangedEventHandler (client_DownloadProgressChanged);
		client.DownloadFileCompleted +=  new AsyncCompletedEventHandler(DownloadFileCompleted);

		GameObject dwnloadButtonPosition2 = GameObject.Find("Download");
		dwnloadButton = dwnloadButtonPosition2.GetComponent<Image>();
		dwnloadButton.GetComponent <RectTransform> ().anchoredPosition = new Vector3 (3000, -114);

		GameObject inactivedwnloadButtonPosition2 = GameObject.Find("DownloadInactive");
		inactivedwnloadButton = inactivedwnloadButtonPosition2.GetComponent<Image>();
		inactivedwnloadButton.GetComponent <RectTransform> ().anchoredPosition = new Vector3 (-30, -114);


		

    }
	
	// UPDATE PROGRESS STATE
    void Update ()
    {
		Scene scene = SceneManager.GetActiveScene();
		string sceneName = scene.name;
		

		if (fail)
			{

		PlayerPrefs.SetString("Failed Download", "Yes");
		print("Failed Download");

		GameObject TitleTextPosition = GameObject.Find("Title");
		FailedDownloadText = TitleTextPosition.GetComponent<Text>();
		FailedDownloadText.text = "Connection Error" + Environment.NewLine  + "Retry";
		FailedDownloadText.GetComponent<RectTransform>().anchoredPosition = new Vector3(9, 50);


		DeactiveButtons();
		
		GameObject backgroundButtonPosition = GameObject.Find("DownloadCanvas");
		backgroundButtonPosition.GetComponent <RectTransform> ().anchoredPosition = new Vector3 (30000, -114);
		 File.Delete(Application.persistentDataPath + "/" + newFileName);
		fail = false;
		CancelDownload();


		
		}



		if (sceneName != "VRMode"){
		
		if(downloading){
	

        GameObject TitleTextPosition = GameObject.Find("Title");
		DownloadingText = TitleTextPosition.GetComponent<Text>();
		DownloadingText.text = "Downloading...";


		PositionByteText();




		PlayerPrefs.SetFloat("ProgressBar", progress);
		PlayerPrefs.SetString("Progress", progress.ToString() + "% ");

		

		GameObject progressBarPosition = GameObject.Find("progressBar");
		if(progressBarPosition){
		ProgressBarInfo = progressBarPosition.GetComponent<Slider>();
		ProgressBarInfo.value = progress;
		}

		GameObject ProgressTextPosition = GameObject.Find("progressTXT");
		if(ProgressTextPosition) {
		ProgressInfoText = ProgressTextPosition.GetComponent<Text>();
		ProgressInfoText.text = PlayerPrefs.GetString("Progress");
		}

		
		if(showBytes){
		PlayerPrefs.SetString("Bytes", "Recieved : " + bytes + " kb");
		}

		GameObject ByteTextPosition5 = GameObject.Find("bytesTXT");
		ByteInfoText = ByteTextPosition5.GetComponent<Text>();
		ByteInfoText.text = PlayerPrefs.GetString("Bytes");

		PlayerPrefs.SetInt("Projected Size", Mathf.RoundToInt(byteSize));
		
		
		GameObject dwnloadButtonPosition = GameObject.Find("Download");
		dwnloadButton = dwnloadButtonPosition.GetComponent<Image>();
		dwnloadButton.GetComponent <RectTransform> ().anchoredPosition = new Vector3 (30000, -114);

		GameObject inactivedwnloadButtonPosition = GameObject.Find("DownloadInactive");
		inactivedwnloadButton = inactivedwnloadButtonPosition.GetComponent<Image>();
		inactivedwnloadButton.GetComponent <RectTransform> ().anchoredPosition = new Vector3 (-30, -114);


		}

		if(finished){

		if(cancelled){

						PlayerPrefs.SetString("Bytes", "Canceled");
						PlayerPrefs.SetString("Progress", "0 %");
			
						DownloadCanceledText();

						bytesText.text = "Canceled";
						progressText.text = "0 %";

						finished = false;

		}  
		else{

		PlayerPrefs.SetString("Bytes", "Recieved : Completed");
		PlayerPrefs.SetString("Progress", "100 %");

		GameObject progressBarPosition = GameObject.Find("progressBar");
		if(progressBarPosition){
		ProgressBarInfo = progressBarPosition.GetComponent<Slider>();
		ProgressBarInfo.value = progress;
		}

		GameObject ProgressTextPosition = GameObject.Find("progressTXT");
		if(ProgressTextPosition) {
		ProgressInfoText = ProgressTextPosition.GetComponent<Text>();
		ProgressInfoText.text = PlayerPrefs.GetString("Progress");
		}

		GameObject ByteTextPosition5 = GameObject.Find("bytesTXT");
		if(ByteTextPosition5){
		ByteInfoText = ByteTextPosition5.GetComponent<Text>();
		ByteInfoText.text = PlayerPrefs.GetString("Bytes");
		}



		DownloadCompleteText();
		finished = false;

		FileSizeInfoCreate();
		FileSizeInfoAdd();

		if(sceneName == "GEN"){
		DeleteComicFromList();
		}
		//file size match check;

		print("File Of Size is: " + Mathf.RoundToInt(byteSize));


		
		FileInfo existingfileInfo = new FileInfo((persistentDataPath ? Application.persistentDataPath : savePath) + "/" + newFileName);
		Debug.Log("File Of Downloaded Size is: " + existingfileInfo.Length);

		if(Mathf.RoundToInt(byteSize) == existingfileInfo.Length){
			print("They are the same size!");
			PlayerPrefs.SetString("Actual Size", existingfileInfo.Length.ToString());
		}


		

		Manager.SetActive(true);
		if(sceneName == "GEN"){
		Fader.Instance.FadeIn(1f).LoadLevel(PlayerPrefs.GetString("Comic Issue To Read")).FadeOut(1f);
		}
		if(sceneName != "GEN"){
		Fader.Instance.FadeIn(1f).LoadLevel(sceneName).FadeOut(1f);
		}

	

	}
		}


		}



		//BEGINNING DOWNLOAD SCENE
	if(sceneName != "BD0"){
		
	if(downloading){
	
		PositionByteText();

		PlayerPrefs.SetFloat("ProgressBar", progress);
		PlayerPrefs.SetString("Progress", progress.ToString() + "% ");

		if(showBytes){
		PlayerPrefs.SetString("Bytes", "Recieved : " + bytes + " kb");
		}



		}



	if(finished){

		if(cancelled){

		PlayerPrefs.SetString("Bytes", "Canceled");
		PlayerPrefs.SetString("Progress", "0 %");
		PlayerPrefs.SetFloat("ProgressBar", 0);

		finished = false;

		}
		

		    
		else{


		PlayerPrefs.SetString("Bytes", "Recieved : Completed");
		PlayerPrefs.SetString("Progress", "100 %");
		PlayerPrefs.SetFloat("ProgressBar", progress);
		finished = false;


		print("File Of Size is: " + Mathf.RoundToInt(byteSize));


		
		FileInfo fileInfo = new FileInfo((persistentDataPath ? Application.persistentDataPath : savePath) + "/" + newFileName);
		Debug.Log("File Of Downloaded Size is: " + fileInfo.Length);

		if(Mathf.RoundToInt(byteSize) == fileInfo.Length){
			print("They are the same size!");
			PlayerPrefs.SetInt("Actual Size", Mathf.RoundToInt(byteSize));
		}


		if(sceneName == PlayerPrefs.GetString("Comic Issue To Read")){

		Manager.SetActive(true);
		Fader.Instance.FadeIn(1f).LoadLevel(PlayerPrefs.GetString("Comic Issue To Read")).FadeOut(1f);
		}	
		if(sceneName != PlayerPrefs.GetString("Comic Issue To Read")){
		print("Don't need to refresh page");	
		Manager.SetActive(true);
		}


		//MAKE ZOOM BUTTON WORK
		ZoomInButton = GameObject.Find("zoom").GetComponent<Image>();
		ZoomInButton.gameObject.GetComponent<Button>().interactable = true;
		ZoomInButton.GetComponent <RectTransform> ().anchoredPosition = new Vector2 (-90, 243);


	}
		}
}


    }





//CANCELLATION
bool cancelled;
WebClient client;

private void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e){





		if (cancelled) {
			print(Application.persistentDataPath + "/" + newFileName);
			Debug.Log("Canceled");
			downloading = false;
			finished = true;
		}
		else{
			if (e.Error == null)
			{
			Debug.Log("Completed");
			downloading = false;
			finished = true;
			}
		else
			{
			// The download ended with an error
			Debug.Log(e.Error.ToString());
			}


		downloading = false;

		if (e.Error != null) { fail = true; }
		}
}

	private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e){
		progress = e.BytesReceived * 100L / e.TotalBytesToReceive;
		bytes = (e.BytesReceived / 1000L) + " / " + (e.TotalBytesToReceive / 1000L);
		byteSize = e.TotalBytesToReceive;
	}

	public void LoadLevel(string name){SceneManager.LoadScene(name);}

	public void CancelDownload(){
		
		cancelled = true;
		if (client!= null) 
			{
				client.CancelAsync();
				PlayerPrefs.SetString("Failed Download", "Yes");
				
			}

		print(Application.persistentDataPath + "/" + newFileName);
		File.Delete(Application.persistentDataPath + "/" + newFileName);

		downloadButton.SetActive(true);
		
		downloading = false;
		
	}
 void OnDisable()
    {

		cancelled = true;
		if (client != null) {client.CancelAsync(); }
		
    }
	
	public void GoToComic(){

	Scene scene = SceneManager.GetActiveScene();
	string sceneName = scene.name;
	Fader.Instance.FadeIn(1f).LoadLevel(sceneName).FadeOut(1f);
	}


public void DisplayPurschaeComicText(){
print(PlayerPrefs.GetString("Selected Comic Chapter") + " is downloading.");
	GameObject Icon7 = GameObject.Find("ComicIssue");
		if(Icon7){
		ComicIssueText = Icon7.GetComponent<Text>();
		ComicIssueText.text = PlayerPrefs.GetString("Selected Comic Chapter");		
		}
}

	
	
	public void PositionByteText(){

		GameObject ByteTextPosition = GameObject.Find("bytesTXT");
		if(ByteTextPosition) {
		ByteText = ByteTextPosition.GetComponent<Text>();
		ByteText.GetComponent<RectTransform>().anchoredPosition = new Vector3(-2950, 150);
		}
	}

	public void DeactiveButtons(){

		GameObject dwnloadButtonDeactivePosition = GameObject.Find("Download");
		if(dwnloadButtonDeactivePosition) {
		dwnloadButton = dwnloadButtonDeactivePosition.GetComponent<Image>();
		dwnloadButton.GetComponent <RectTransform> ().anchoredPosition = new Vector3 (3000, -114);

		}
		
		GameObject inactivedwnloadButtonDeactivePosition = GameObject.Find("DownloadInactive");
		if(inactivedwnloadButtonDeactivePosition) {
		inactivedwnloadButton = inactivedwnloadButtonDeactivePosition.GetComponent<Image>();
		inactivedwnloadButton.GetComponent <RectTransform> ().anchoredPosition = new Vector3 (3000, -114);
		}
		
		GameObject cancelButtonDeactivePosition = GameObject.Find("cancel");
		if(cancelButtonDeactivePosition) {
		dwnloadButton = cancelButtonDeactivePosition.GetComponent<Image>();
		dwnloadButton.GetComponent <RectTransform> ().anchoredPosition = new Vector3 (3000, -114);
		}
		
		GameObject returnButtonDeactivePosition = GameObject.Find("inactive1");
		if(returnButtonDeactivePosition) {
		dwnloadButton = returnButtonDeactivePosition.GetComponent<Image>();
		dwnloadButton.GetComponent <RectTransform> ().anchoredPosition = new Vector3 (-30, -114);
		}

		GameObject ButtonLayerDeactivePosition = GameObject.Find("inactive2");
		if(ButtonLayerDeactivePosition) {
		dwnloadButton = ButtonLayerDeactivePosition.GetComponent<Image>();
		dwnloadButton.GetComponent <RectTransform> ().anchoredPosition = new Vector3 (82, -114);
		}
	
		GameObject Icon8 = GameObject.Find("ComicIssue");
		if(Icon8){
		ComicIssueText = Icon8.GetComponent<Text>();
		ComicIssueText.text = " ";
		}

	}

	public void FileSizeInfoCreate(){

		string thisAccount = PlayerPrefs.GetString("Username");

        if (!File.Exists(Application.persistentDataPath + "/DownloadComplete_" + thisAccount + ".dat"))
    {
  		      FileStream file = File.Create(Application.persistentDataPath + "/DownloadComplete_" + thisAccount + ".dat");
  		      file.Close();
    }
	
		}

	public void FileSizeInfoAdd(){

		string thisAccount = PlayerPrefs.GetString("Username");

		if(File.Exists(Application.persistentDataPath + "/DownloadComplete_" + thisAccount +".dat")) {
			File.AppendAllText(Application.persistentDataPath + "/DownloadComplete_" + thisAccount +".dat", "\n" + PlayerPrefs.GetString("Priority Download Scene"));
		}			

	PlayerPrefs.SetString("StartDownload", "No");
		
		}


	public void DownloadCompleteText(){
		

			GameObject TitleTextPosition2 = GameObject.Find("Title");
		if(TitleTextPosition2) {
		DownloadingText = TitleTextPosition2.GetComponent<Text>();
		DownloadingText.text = "Download Is Complete";
		}
	

		GameObject ByteTextPosition4 = GameObject.Find("bytesTXT");
		if(ByteTextPosition4){
		ByteText = ByteTextPosition4.GetComponent<Text>();
		ByteText.GetComponent<RectTransform>().anchoredPosition = new Vector3(-2910, 150);
		}

		PlayerPrefs.SetString("Priority Download", string.Empty);
		
		}

	public void DownloadCanceledText(){

		
		GameObject TitleTextPosition = GameObject.Find("Title");
		DownloadingText = TitleTextPosition.GetComponent<Text>();
		DownloadingText.text = "Canceled Download";

		GameObject ByteTextPosition3 = GameObject.Find("bytesTXT");
		ByteText = ByteTextPosition3.GetComponent<Text>();
		ByteText.GetComponent<RectTransform>().anchoredPosition = new Vector3(-2875, 150);

		PlayerPrefs.SetString("Priority Download", string.Empty);



	}

	public void PriorityDownload(){
		GameObject Icon4 = GameObject.Find("ComicIssue");
		if(Icon4){
		ComicIssueText = Icon4.GetComponent<Text>();

		print("Priority Download: " + ComicIssueText.text);

		PlayerPrefs.SetString("Priority Download", ComicIssueText.text);
		PlayerPrefs.SetString("Priority Download Scene", PlayerPrefs.GetString("Comic Issue"));
		}

		PlayerPrefs.SetString("StartDownload", "Yes");

	}

	//DELETE INSIDE COMIC-LIST
	public void DeleteComicFromList(){


		string thisAccount = PlayerPrefs.GetString("Username");


		if(File.Exists(Application.persistentDataPath + "/DeleteList_" + thisAccount + ".dat")) {
		
			string content = File.ReadAllText(Application.persistentDataPath + "/DeleteList_" + thisAccount + ".dat");
			content = content.Replace(PlayerPrefs.GetString("Comic Issue To Read"), " ");
		
			File.WriteAllText(Application.persistentDataPath + "/DeleteList_" + thisAccount + ".dat", content);

	}
	

	}
}
