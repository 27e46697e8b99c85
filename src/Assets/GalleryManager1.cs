/*
 * Runs a VR comic chapter-selection screen. It shows chapter thumbnail textures in a scrolling
 * menu, puts the chosen chapter on a main panel, and arranges action buttons (buy, read, OK, wait,
 * delete, locked, preview) by moving their RectTransforms into view or far out of it. Selection
 * state is held in currentImg and menuFirstImg. Chapter identifiers are built as the active scene
 * name plus a chapter index and written to PlayerPrefs keys that other scenes read. Ownership is
 * decided by searching a per-user ComicAccount file for that identifier, and download state comes
 * from the "StartDownload" pref plus a DownloadComplete file. Start runs the setup chain once, and
 * the UpdateScene coroutine applies the button layout again one second later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Linq;
using System.IO;
using System;
using Green;


/// <summary>
/// Inspector-assigned public fields supply textures, renderers and sprites. Most private Image
/// fields are filled at call time by GameObject.Find on fixed object names, so every one of those
/// named objects must exist and be active in the scene, or Find returns null and the next
/// GetComponent call throws.
/// </summary>
public class GalleryManager1 : MonoBehaviour
{
    /// <summary>
    /// When true, the title stored in "Selected Comic Chapter" is cut to four characters of the
    /// title's first rendered line plus "...". When false, the full title text is stored.
    /// </summary>
    public bool ComicTitleMultilined;

    /// <summary>
    /// There is one texture per chapter, and the index is the chapter number. Index 0 is handled as
    /// the free chapter. A length of 1 marks a single-chapter comic, and several methods take a
    /// separate path for it.
    /// </summary>
    public Texture[] images;

	//for manipulating iamges
	public int currentImg;
	/// <summary>
	/// This is the index in images shown in the first menu slot, so slot i shows
	/// images[menuFirstImg + i]. nextGallery and previousGallery keep it between 0 and
	/// images.Length - 3.
	/// </summary>
	public int menuFirstImg;
	public Image[] menuGallery;
	public Renderer panelRend;
	public Image arrowTop;
	public Image arrowBottom;
	/// <summary>
	/// updateMenuGallery disables this canvas after swapping thumbnail textures and re-enables it
	/// shortly afterwards.
	/// </summary>
	public Canvas galleryCanvas;
    
	/// <summary>
	/// sceneTitle holds the active scene's name. The two issue strings below append a chapter index
	/// to it; for example, scene "Gallery" with chapter 3 gives "Gallery3".
	/// </summary>
	public string sceneTitle;
	public string ComicIssueScene;
	public string ComicIssueChapterScene;
	
	public Text chapterNumberText;
	public int chapterNumber;
	public Text costValueText;
	/// <summary>
	/// This value is parsed from the "Cost" Text object's content by ValueOfComic.
	/// </summary>
	public int costValue;
	public Text CostCreditText;
	public Text totalBalanceText;
	public Text creditBalanceText;
	public Text IssueNoText;
	
	public int totalBalance;
	
	/// <summary>
	/// These Image caches are overwritten on each lookup and hold only the object found most
	/// recently. Every method finds its buttons again rather than relying on an earlier value.
	/// </summary>
	private Image MainMenuButton;
	private Image PurchaseButton;
	public Text IssueNumbThmb;
	
	private Image ReadButton;
	private Image LockedButton;
	private Image DeleteButton;
	private Image OKButton;
	private Image PayButton;

	private Image InfoButton;
	private Image HomeButton;
	private Image WaitButton;
	private Image Inactive1Button;
	private Image Inactive2Button;
	public Image PreviewImage;

	//Comic Time Line, Credit Background & Preview-Image Border
	private Image border, credt;






/////////

	public bool paidComic;
	
	/// <summary>
	/// This is the chapter to reopen on entering the scene. Start sets it to 0 for single-image
	/// comics and otherwise reads the "Selected Chapter" pref, which gotoImageFromMenuGallery
	/// writes for non-zero chapters.
	/// </summary>
	public int selectedBkmChapter;
	
	public string ComicTitleNameObject;
	public Text ComicTitleText;
	public Text IssueNumberThumbnailText;

	GvrViewer gr;

/////////
	
	public Sprite preview;
	
	/// <summary>
	/// issueNumberIcon assigns one through nine for chapters 1 to 9; chapter 0 clears the sprite
	/// instead.
	/// </summary>
	public Sprite zero;
	public Sprite one;
	public Sprite two;
	public Sprite three;
	public Sprite four;
	public Sprite five;
	public Sprite six;
	public Sprite seven;
	public Sprite eight;
	public Sprite nine;
	
	Vector3 temPos;

	
	/// <summary>
	/// The order of calls matters. DefaultButtons sets the baseline layout first. The views and
	/// labels then follow currentImg's serialized value, and SelectedChapter builds ComicIssueScene
	/// before ComicAndIssue and CheckIfPaidForComic read it. CheckIfPaidForComic runs last so an
	/// owned chapter's layout replaces the default one.
	/// </summary>
	void Start (){

		// Resets the Google VR head-tracking orientation so the gallery faces the viewer on entry.
		GvrViewer.Instance.Recenter();

		print("(Gallery Side of Chapter Scene) This is the PlayerPrefs: "+ PlayerPrefs.GetString("Username"));


		DefaultButtons();
		
		updateMenuGallery();
		updateMainView();
		SelectedChapter();
		ComicChapter();
		ComicAndIssue();
		ValueOfComic();
		CheckIfPaidForComic();


		//Reveal Number Set to Nowhere, then to its default position again if it's done before
		setRevealpos_nowhere();
		

///// Checking Bookmarked Chapter /////

		//////////////////////////
		//Special Comic Only Here
		//If comic is a single chapter, make selectedBkmChapter = 0
		if(images.Length == 1){ selectedBkmChapter = 0; } //Issue 4 special only works fine here!!!
		
		////////////////////////
		//Normal Gallery Scene
		//If comic is a combined chapter, the source of the value of the selectedBkmChapter is a PlayerPrefs' int 
		if(images.Length != 1){ selectedBkmChapter = PlayerPrefs.GetInt("Selected Chapter"); }
		
		//////////////////////////
		//Checking the bookmarked chapter
		Debug.Log (selectedBkmChapter);
		
		

//////////////////////////////

		Debug.Log ("Bookmarked Chapter: "+ selectedBkmChapter);
	
		GameObject ComicTitleObject = GameObject.Find("ComTitle");
		ComicTitleText = ComicTitleObject.GetComponent<Text>();

		// The stored title label uses the bookmarked chapter here, not currentImg, which can still
		// hold its serialized value at this point.
		int tempNumber = selectedBkmChapter;	
		print (ComicTitleText.text + " - CHAPTER: " + tempNumber );

		if(ComicTitleMultilined){

			// ForceUpdateCanvases makes cachedTextGenerator reflect the current text layout, so
			// lines[0].startCharIdx is valid. With the title "Dark Tides", the stored value
			// becomes "Dark... - CHAPTER: 2". A title with fewer than four characters from that
			// index makes Substring throw ArgumentOutOfRangeException.
			int noOfLines = 0;
			Canvas.ForceUpdateCanvases();

			int startOfSecondLine = ComicTitleText.cachedTextGenerator.lines[noOfLines].startCharIdx;
			int endOfText = noOfLines == ComicTitleText.cachedTextGenerator.lines.Count - 1 ? ComicTitleText.text.Length : ComicTitleText.cachedTextGenerator.lines[noOfLines + 1].startCharIdx;
			int count = endOfText - startOfSecondLine;

			Debug.Log (ComicTitleText.text.Substring(startOfSecondLine, 4) + "... - CHAPTER: " + tempNumber);
			PlayerPrefs.SetString("Selected Comic Chapter", ComicTitleText.text.Substring(startOfSecondLine, 4) + "... - CHAPTER: " + tempNumber);
		}

		if(!ComicTitleMultilined){
			PlayerPrefs.SetString("Selected Comic Chapter", ComicTitleText.text + " - CHAPTER: " + tempNumber);
		}


		// For a non-zero bookmark, the selection is replayed through the normal handler. Because
		// that handler adds menuFirstImg, a bookmark of 3 with menuFirstImg 0 lands on currentImg
		// 3.
		if(selectedBkmChapter != 0){
			Debug.Log ("Bookmarked Chapter: " + selectedBkmChapter);
			gotoImageFromMenuGallery(selectedBkmChapter);

			//Bookmarked GO-TO

			print (ComicTitleText.text + " - Chapter: " + chapterNumber );
		}
		
		//Recheck if paid & Issue Number Status
		StartCoroutine (UpdateScene ());

}

	public void LoadCredit(){
		print ("Hi");
	}
	
	/// <summary>
	/// Refills each menu slot with images[menuFirstImg + i] and logs the texture. Unlike
	/// updateMenuGallery, it leaves the arrows and the canvas unchanged.
	/// </summary>
	public void IssueNumberThumbnail(int a){
		for(int i = 0; i < menuGallery.Length && menuFirstImg+i < images.Length; i++){
			menuGallery[i].material.mainTexture = images[menuFirstImg+i];
			print ("This is issue " + images[menuFirstImg+i]);

		}
	}
	

	/// <summary>
	/// A single-image comic only fills slot 0 and skips the canvas refresh. Otherwise, slots are
	/// filled up to whichever runs out first, the slots or the remaining images.
	/// </summary>
	void updateMenuGallery(){
		if(images.Length == 1){
			menuGallery[0].material.mainTexture = images[0];
		}
		else{ 

			for(int i = 0; i < menuGallery.Length && menuFirstImg+i < images.Length; i++){
			menuGallery[i].material.mainTexture = images[menuFirstImg+i];

		}
				//disables and renables the canvas to so all the images look alright
				galleryCanvas.enabled = false;
				// Invoke looks up the method by its string name, so renaming renableCanvas stops
				// the canvas from being re-enabled, and no compile error will point this out.
				Invoke("renableCanvas", 0.01f);
		}

		// The top arrow hides on the first page and the bottom arrow hides on the last page
		// (menuFirstImg == Length - 3). With 5 images, menuFirstImg runs 0..2, and at 2 only the
		// top arrow shows.
		if(menuFirstImg == 0){
			arrowTop.enabled = false;
			arrowBottom.enabled = true;
		}else if( menuFirstImg == images.Length-1-2 ){
			arrowTop.enabled = true;
			arrowBottom.enabled = false;
		}else {
			arrowTop.enabled = true;
			arrowBottom.enabled = true;
		}

		// This check comes after the arrow branch, so with three or fewer images it overrides that
		// branch and hides both arrows.
		if(images.Length <= 3){
			print ("Number of chapters available for display: " + images.Length);
			arrowTop.enabled = false;
			arrowBottom.enabled = false;
			return;
		}
	}
	
	void renableCanvas(){
		galleryCanvas.enabled = true;
	}
	
	/// <summary>
	/// A single-image comic always shows images[0] whatever currentImg holds. Otherwise currentImg
	/// must be a valid index, or the array access throws.
	/// </summary>
	void updateMainView(){
	if(images.Length == 1){ //if only one chapter to read, load the first image
		panelRend.material.mainTexture = images[0]; 
		return;
	}
	panelRend.material.mainTexture = images[currentImg];
	}
	
	/// <summary>
	/// Sets currentImg from a slot offset and writes it into the IssueNoThmb label if that object
	/// exists. The main view, buttons and prefs stay as they are until gotoImageFromMenuGallery
	/// runs.
	/// </summary>
	public void gotoReveal(int a){
		
		
		
		currentImg = menuFirstImg+a;
		print ("IssueIconNumber " + currentImg);
		
		GameObject IssueNumber = GameObject.Find("IssueNoThmb");
		
		if(IssueNumber){
			IssueNoText = IssueNumber.GetComponent<Text>();
			IssueNoText.text = currentImg.ToString();
		}
	}

	/// <summary>
	/// This needs an active IssueNoThmb object. GameObject.Find returns null otherwise, and this
	/// variant has no check before GetComponent, unlike the ones below.
	/// </summary>
	public void setRevealpos_top(){
		GameObject IssueNumber = GameObject.Find("IssueNoThmb");
		IssueNumbThmb = IssueNumber.GetComponent<Text>();
		IssueNumbThmb.GetComponent<RectTransform>().anchoredPosition = new Vector3(0, 1.290001f);
	}
	
	public void setRevealpos_center(){
		GameObject IssueNumber = GameObject.Find("IssueNoThmb");
		if(IssueNumber){
			IssueNumbThmb = IssueNumber.GetComponent<Text>();
			IssueNumbThmb.GetComponent<RectTransform>().anchoredPosition = new Vector3(0, 0);
		}
	}
	
	public void setRevealpos_bottom(){
		GameObject IssueNumber = GameObject.Find("IssueNoThmb");
		if(IssueNumber){
			IssueNumbThmb = IssueNumber.GetComponent<Text>();
			IssueNumbThmb.GetComponent<RectTransform>().anchoredPosition = new Vector3(0, -1.290001f);
		}
	}

	/// <summary>
	/// Clears the label text instead of moving it. Start calls this so no number shows until one is
	/// chosen.
	/// </summary>
	public void setRevealpos_nowhere(){
		GameObject IssueNumber = GameObject.Find("IssueNoThmb");
		
		if(IssueNumber){
			IssueNumbThmb = IssueNumber.GetComponent<Text>();
			IssueNumbThmb.text = null;
		}
	}
	
	/// <summary>
	/// This is the main handler for choosing a slot. It converts the slot offset to a chapter index
	/// and saves it as "IssueIconNumber". It then refreshes the view, the identifiers, the chapter
	/// label, the cost and the baseline buttons before applying a layout for either the free
	/// chapter or a numbered one.
	/// </summary>
	public void gotoImageFromMenuGallery(int a){
		currentImg = menuFirstImg+a;
		PlayerPrefs.SetInt("IssueIconNumber", currentImg);
		updateMainView();
		SelectedChapter();
		ComicChapter();
		ValueOfComic();
		DefaultButtons();
		issueNumberIcon();
		
		
		if(currentImg == 0)
		{
			///Reposition the view
			GameObject MainViewHolder = GameObject.Find("PANELmainView");
			// Puts the main panel back at a fixed world position whichever chapter was chosen
			// before.
			MainViewHolder.GetComponent<Transform>().position = new Vector3(0.10f, 0, 7.60f);
			
			FreeComic();
			waitToRead();
			// With no download running, the free chapter hides Wait, puts Read in the lower slot
			// and OK in the upper slot. This replaces what FreeComic and waitToRead just set.
			if(PlayerPrefs.GetString("StartDownload") != "Yes"){
				Vector3 N30000 = new Vector3 (30000, 30000, 0);
				Vector3 Up = new Vector3 (0, -0.031f, 0);
				Vector3 Down = new Vector3 (0, -0.7999878f, 0);
								
				
				GameObject WaitObject = GameObject.Find("Wait");
				WaitButton = WaitObject.GetComponent<Image>();
				WaitButton.GetComponent<RectTransform>().anchoredPosition = N30000;
				
				GameObject ReadObject = GameObject.Find("draw");
				ReadButton = ReadObject.GetComponent<Image>();

				ReadButton.GetComponent<RectTransform>().anchoredPosition = Down;
				
				GameObject OKObject = GameObject.Find("OK");
				OKButton = OKObject.GetComponent<Image>();
				OKButton.GetComponent<RectTransform>().anchoredPosition = Up;
				
			}

		}

		
		if(currentImg !=0)
		{
			
			ValueOfComic();
			DefaultButtons();
			///Reposition the view
			GameObject MainViewHolder = GameObject.Find("PANELmainView");
			MainViewHolder.GetComponent<Transform>().position = new Vector3(0.10f, 0, 7.60f);
		

			// Only non-zero chapters are saved as the bookmark, so choosing chapter 0 leaves the
			// previous "Selected Chapter" value in place.
			PlayerPrefs.SetInt("Selected Chapter", currentImg);

			
			//Resetting The Comic Issue header & Chapter Number
			Debug.Log (string.Format("Scene name is {0}",SceneManager.GetActiveScene().name));
			sceneTitle = SceneManager.GetActiveScene().name;

			ComicIssueChapterScene = sceneTitle + currentImg.ToString();
			
			Debug.Log ("This chapter is: "+ ComicIssueChapterScene);

			print (ComicTitleText.text + " - CHAPTER: " + chapterNumber );


			// This repeats the title shortening done in Start. Here the chapter suffix comes from
			// chapterNumber, which ComicChapter has just set to currentImg.
			if(ComicTitleMultilined){

				int noOfLines = 0;
				Canvas.ForceUpdateCanvases();

				 int startOfSecondLine = ComicTitleText.cachedTextGenerator.lines[noOfLines].startCharIdx;
				 int endOfText = noOfLines == ComicTitleText.cachedTextGenerator.lines.Count - 1 ? ComicTitleText.text.Length : ComicTitleText.cachedTextGenerator.lines[noOfLines + 1].startCharIdx;
				 int count = endOfText - startOfSecondLine;

				Debug.Log (ComicTitleText.text.Substring(startOfSecondLine, 4) + "... - CHAPTER: " );
				PlayerPrefs.SetString("Selected Comic Chapter", ComicTitleText.text.Substring(startOfSecondLine, 4) + "... - CHAPTER: " + chapterNumber);


			}

			if(!ComicTitleMultilined){
				PlayerPrefs.SetString("Selected Comic Chapter", ComicTitleText.text + " - CHAPTER: " + chapterNumber);
			}

			// The second write wins. For a multi-chapter gallery, SelectedChapter has just built
			// ComicIssueScene from the same scene name and currentImg, so the two strings are
			// equal.
			PlayerPrefs.SetString("Comic Issue To Read", ComicIssueChapterScene);
			
			//Changing the Number to Chapter Number vice 1,2,3...
			PlayerPrefs.SetString("Comic Issue To Read", ComicIssueScene);

			waitToRead();
			
			string whatUsername = PlayerPrefs.GetString("Username");
		
			
			// If the account file is missing, neither branch runs and the buttons keep the layout
			// from ValueOfComic and DefaultButtons. Ownership is a substring test on the file's
			// whole text, so any occurrence of the identifier counts, including one inside a
			// longer identifier.
			if(File.Exists(Application.persistentDataPath + "/ComicAccount_"+whatUsername+".dat"))
			{
				if(!File.ReadAllText(Application.persistentDataPath + "/ComicAccount_"+whatUsername+".dat").Contains(ComicIssueChapterScene)){
					
					Debug.Log ("This chapter is NOT a paid comic");
					paidComic = false;
					DefaultButtons();
					
				}else {
					Debug.Log ("This chapter IS a paid comic");
					paidComic = true;
					
					
					//Make Buy Button Inactive
					GameObject PanelObject1 = GameObject.Find("Record");
					PurchaseButton = PanelObject1.GetComponent<Image>();
					PurchaseButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (30000, 0, 0);
					
					//Make Read Location active
					GameObject ReadObject = GameObject.Find("draw");
					ReadButton = ReadObject.GetComponent<Image>();
					ReadButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (0, -0.031f);
					
					//Make Delete Location active
					GameObject DeleteObject = GameObject.Find("Delete");
					DeleteButton = DeleteObject.GetComponent<Image>();
					DeleteButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (0, -0.7999878f);

					// For an owned chapter already listed in the DownloadComplete file, Read is
					// moved out of view while another download runs. With no download running,
					// Read is placed in the upper slot.
					if(PlayerPrefs.GetString("StartDownload") == "Yes"){
						if(File.Exists(Application.persistentDataPath + "/DownloadComplete_"+whatUsername+".dat") && 
					   	File.ReadAllText(Application.persistentDataPath + "/DownloadComplete_"+whatUsername+".dat").Contains(PlayerPrefs.GetString("Comic Issue To Read"))){
							ReadButton = ReadObject.GetComponent<Image>();
							ReadButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (3000, -0.031f);
						}
					}

					if(PlayerPrefs.GetString("StartDownload") != "Yes"){
						if(File.Exists(Application.persistentDataPath + "/DownloadComplete_"+whatUsername+".dat") && 
					   	File.ReadAllText(Application.persistentDataPath + "/DownloadComplete_"+whatUsername+".dat").Contains(PlayerPrefs.GetString("Comic Issue To Read"))){
							ReadButton = ReadObject.GetComponent<Image>();
							ReadButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (0, -0.031f);
						}
					}
					
					//Make OK Location inactive
					GameObject OKObject = GameObject.Find("OK");
					OKButton = OKObject.GetComponent<Image>();
					OKButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (30000, -0.031f);
					
					//Make Locked Location Inactive
					GameObject LockedObject = GameObject.Find("Locked");
					LockedButton = LockedObject.GetComponent<Image>();
					LockedButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (30000, 0);
					
				}
			}
		}
	}
	
	/// <summary>
	/// Sets the baseline layout that every state-specific layout starts from. Preview, Read, OK,
	/// Delete, Wait, the Inactive objects, Border and Credit are hidden by a large x offset. Info,
	/// Buy ("Record"), Locked and HomeBase are placed in their slots. The Info, Record and
	/// Inactive1 buttons are made interactable again, because UpdateScene turns Record off for
	/// owned chapters.
	/// </summary>
	public void DefaultButtons(){
		//Move PREVIEW Object out of view
		GameObject padObject = GameObject.Find("Preview");
		PreviewImage = padObject.GetComponent<Image>();
		PreviewImage.GetComponent<RectTransform>().anchoredPosition = new Vector3 (3.0000012e+06f, 0);
		
		//Move Read Object out of view
		GameObject PreObject = GameObject.Find("draw");
		ReadButton = PreObject.GetComponent<Image>();
		ReadButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (30000, -0.031f);
		
		//Make OK Location inactive
		GameObject OKObject = GameObject.Find("OK");
		OKButton = OKObject.GetComponent<Image>();
		OKButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (30000, -0.031f);
		
		//Make Delete Location inactive
		GameObject DeleteObject = GameObject.Find("Delete");
		DeleteButton = DeleteObject.GetComponent<Image>();
		DeleteButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (300000, -0.7999878f);
		
		//Make Wait Location inactive	
		GameObject WaitObject = GameObject.Find("Wait");
		WaitButton = WaitObject.GetComponent<Image>();
		WaitButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (30000, -0.031f);
		
		////Nav Buttons
		//Make Info Location active
		GameObject InfoObject = GameObject.Find("Info");
		InfoObject.gameObject.GetComponent<Button>().interactable = true;
		InfoButton = InfoObject.GetComponent<Image>();
		InfoButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (0.00006103516f, 0.737f);
		
		//Make Buy Button Active
		GameObject PanelObject = GameObject.Find("Record");
		PanelObject.gameObject.GetComponent<Button>().interactable = true;
		PurchaseButton = PanelObject.GetComponent<Image>();
		PurchaseButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (0, -0.031f);
		
		//Make Locked Location Active
		GameObject LockedObject = GameObject.Find("Locked");
		LockedButton = LockedObject.GetComponent<Image>();
		LockedButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (0, -0.7999878f);
		
		//Make Home Location Active
		GameObject HomeObject = GameObject.Find("HomeBase");
		HomeButton = HomeObject.GetComponent<Image>();
		HomeButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (0, -1.555f);
		
		//Make Inactive Locations Inactive
		GameObject Inactive1Object = GameObject.Find("Inactive1");
		Inactive1Object.gameObject.GetComponent<Button>().interactable = true;
		Inactive1Button = Inactive1Object.GetComponent<Image>();
		Inactive1Button.GetComponent<RectTransform>().anchoredPosition = new Vector3 (30000, -0.031f);
		
		GameObject Inactive2Object = GameObject.Find("Inactive2");
		Inactive1Button = Inactive2Object.GetComponent<Image>();
		Inactive1Button.GetComponent<RectTransform>().anchoredPosition = new Vector3 (30000, -0.7999878f);
		
		GameObject Inactive3Object = GameObject.Find("Inactive3");
		Inactive1Button = Inactive3Object.GetComponent<Image>();
		Inactive1Button.GetComponent<RectTransform>().anchoredPosition = new Vector3 (30000, 0.737f);

		//Restore Border and Credit to Default Location
		GameObject borderObject = GameObject.Find("Border");
		border = borderObject.GetComponent<Image>();
		border.GetComponent<RectTransform>().anchoredPosition = new Vector3 (30000, 0);
		border.GetComponent<RectTransform>().Rotate(0, 0, 0);
		
		GameObject creditObject = GameObject.Find("Credit");
		credt = creditObject.GetComponent<Image>();
		credt.GetComponent<RectTransform>().anchoredPosition = new Vector3 (30000, 0);
		credt.GetComponent<RectTransform>().Rotate(0, 0, 0);

	}	
	
	/// <summary>
	/// Builds ComicIssueScene from currentImg, which replaces the single-chapter value
	/// SelectedChapter may have set. It writes that value to "Comic Issue To Read", so during Start
	/// it replaces ComicAndIssue's value whenever the account file exists. An owned chapter gets
	/// the layout with Read and Delete shown and Buy, OK and Locked hidden. Chapter 0 is always
	/// passed to FreeComic.
	/// </summary>
	public void CheckIfPaidForComic(){
		
		string whatUsername = PlayerPrefs.GetString("Username");
		
		
		if(File.Exists(Application.persistentDataPath + "/ComicAccount_"+whatUsername+".dat"))
		{
			
			Debug.Log (string.Format("Scene name is {0}",SceneManager.GetActiveScene().name));
			sceneTitle = SceneManager.GetActiveScene().name;
			ComicIssueScene = sceneTitle + currentImg.ToString();
			ComicIssueScene.ToString();
			Debug.Log ("This is: " + ComicIssueScene);
			PlayerPrefs.SetString("Comic Issue To Read", ComicIssueScene);
			
			if(File.ReadAllText(Application.persistentDataPath + "/ComicAccount_"+whatUsername+".dat").Contains(ComicIssueScene)){
				Debug.Log ("This is a paid comic");
				paidComic = true;
				
				//Make Buy Button Inactive
				GameObject PanelObject1 = GameObject.Find("Record");
				PayButton = PanelObject1.GetComponent<Image>();
				PayButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (30000, 0);
				
				//Make Read Location active
				GameObject ReadObject = GameObject.Find("draw");
				ReadButton = ReadObject.GetComponent<Image>();
				ReadButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (0, -0.031f);
				
				//Make Delete Location active
				GameObject DeleteObject = GameObject.Find("Delete");
				DeleteButton = DeleteObject.GetComponent<Image>();
				DeleteButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (0, -0.7999878f);
				
				//Make OK Location inactive
				GameObject OKObject = GameObject.Find("OK");
				OKButton = OKObject.GetComponent<Image>();
				OKButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (300000, -0.031f);
				
				//Make Locked Location Inactive
				GameObject LockedObject = GameObject.Find("Locked");
				LockedButton = LockedObject.GetComponent<Image>();
				LockedButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (30000, 0);
			}	
		}
		
		if(currentImg == 0)
		{
			//Reposition the view
			GameObject MainViewHolder = GameObject.Find("PANELmainView");
			MainViewHolder.GetComponent<Transform>().position = new Vector3(0.10f, 0, 7.60f);
			
			FreeComic();
		}

	}


	
	/// <summary>
	/// A multi-chapter gallery uses currentImg, and a single-chapter one uses selectedBkmChapter.
	/// During Start this runs before selectedBkmChapter is assigned, so it uses that field's
	/// serialized value at that point.
	/// </summary>
	public void SelectedChapter(){
		
		if(images.Length != 1){


		Debug.Log (string.Format("Scene name is {0}",SceneManager.GetActiveScene().name));
		sceneTitle = SceneManager.GetActiveScene().name;
		ComicIssueScene = sceneTitle + currentImg.ToString();
		
		Debug.Log (ComicIssueScene);
		PlayerPrefs.SetString("Comic Issue", ComicIssueScene);
		
		} else{
			Debug.Log (string.Format("Scene name is {0}",SceneManager.GetActiveScene().name));
			sceneTitle = SceneManager.GetActiveScene().name;
			ComicIssueScene = sceneTitle + selectedBkmChapter.ToString();
			
			Debug.Log (ComicIssueScene);
			PlayerPrefs.SetString("Comic Issue", ComicIssueScene);

		}
	}
	
	/// <summary>
	/// The chapter number is simply currentImg, so chapter 3 shows "CHAPTER: 3".
	/// </summary>
	public void ComicChapter(){
		
		GameObject chapterNumberObject = GameObject.Find("chapterText");
		chapterNumberText =  chapterNumberObject.GetComponent<Text>();
		chapterNumber = currentImg;
		chapterNumberText.text = "CHAPTER: " + chapterNumber;
	}
	
	/// <summary>
	/// For a multi-chapter gallery, the bookmark index is appended to an identifier that already
	/// ends in a chapter number. For example, "Gallery0" with bookmark 2 is stored as "Gallery02".
	/// </summary>
	public void ComicAndIssue(){
		//if there is no Preview Page AND there is one (and only one) chapter available
		//Since we're changing computing the otherway around, the chapter will remain 0 or 1
	
		if(images.Length == 1){
			Debug.Log ("Comic Issue To Read: "+ ComicIssueScene);
			PlayerPrefs.SetString("Comic Issue To Read", ComicIssueScene);
	
		}
		if(images.Length != 1){
			Debug.Log ("Comic Issue To Read: "+ ComicIssueScene + selectedBkmChapter);
			PlayerPrefs.SetString("Comic Issue To Read", ComicIssueScene + selectedBkmChapter);
			
		}
	}
	
	/// <summary>
	/// Chapter 0 gets the free layout and the download-state layout. Any other chapter reads its
	/// price from the "Cost" Text and marks "FreeComic" as "No".
	/// </summary>
	public void ValueOfComic(){
		if(currentImg == 0)
		{
			FreeComic();
			waitToRead();
		}
		
		if(currentImg != 0)
		{
			//To access component and then its value
			GameObject costTextObject = GameObject.Find("costText");
			costValueText = costTextObject.GetComponent<Text>();
			
			GameObject CreditCost =GameObject.Find("Cost");
			CostCreditText = CreditCost.GetComponent<Text>();
			// int.Parse throws FormatException if the Cost text is empty or not a whole number.
			costValue = int.Parse(CostCreditText.text);
			
			costValueText.text = "COST: " + costValue;
			print (costValue);	
			PlayerPrefs.SetString("FreeComic", "No");		
		}
		
	}
	
	/// <summary>
	/// This reads the lowercase "username" key, which PlayerPrefs treats as a separate key from
	/// "Username" used elsewhere in this class.
	/// </summary>
	public void CheckGuest(){
		if(PlayerPrefs.GetString("username") == "demo"){
			GameObject totalBalance =GameObject.Find("balanceText");
			
			if (totalBalance){
				//To access component and then its value
				totalBalanceText = totalBalance.GetComponent<Text>();
				totalBalanceText.text = "0";
			}
		}
	}
	
	/// <summary>
	/// Treats the current chapter as owned. It shows Preview, labels the cost FREE, sets paidComic
	/// so UpdateScene applies the owned layout, and places Read and OK through DisablePayButton.
	/// Two file and pref checks then adjust the layout, and the download check comes last so it
	/// overrides the downloaded layout.
	/// </summary>
	public void FreeComic(){
		
		//Make Preview Location Active
		GameObject padObject = GameObject.Find("Preview");
		PreviewImage = padObject.GetComponent<Image>();
		PreviewImage.GetComponent<RectTransform>().anchoredPosition = new Vector3 (1.25f, 0);
		
		print ("FREE COMIC");
		//To access component and then its value
		GameObject costValue = GameObject.Find("costText");
		costValueText = costValue.GetComponent<Text>();
		costValueText.text = "COST: FREE";
		
		PlayerPrefs.SetString("FreeComic", "Yes");
		
		Debug.Log ("This chapter IS a free comic but treat it as a paid comic");
		paidComic = true;
		DisablePayButton();
		EnableReadButton();
		CheckGuest();
		
		// A <ComicIssueScene>.unity3d file in persistentDataPath counts as downloaded. In that
		// case OK is hidden, Read moves to the upper slot and Delete to the lower slot.
		if(File.Exists(Application.persistentDataPath + "/" + ComicIssueScene +".unity3d")){
			print ("Free comic has been downloaded");
			//Make OK Location inactive
			GameObject OKObject = GameObject.Find("OK");
			OKButton = OKObject.GetComponent<Image>();
			OKButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (3000, -0.031f);

			if(currentImg == 0){
				OKButton = OKObject.GetComponent<Image>();
				OKButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (3000, -0.031f);

				// This still uses the ReadButton that DisablePayButton cached, before the fresh
				// lookup below.
				ReadButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (0, -0.031f);
			}
		
			GameObject ReadObject = GameObject.Find("draw");
			ReadButton = ReadObject.GetComponent<Image>();
			ReadButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (0, -0.031f);
			
			//Make Delete Location active
			GameObject DeleteObject = GameObject.Find("Delete");
			DeleteButton = DeleteObject.GetComponent<Image>();
			DeleteButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (0, -0.7999878f);
		}
		
		// While another download is running, Read and OK are moved far away on both axes, Wait
		// takes the upper slot and Delete the lower slot.
		if(PlayerPrefs.GetString("StartDownload") == "Yes"){
		print ("Don't open this comic yet because another comic is being downloaded");
			Vector3 N30000 = new Vector3 (30000, 30000, 0);
			Vector3 Up = new Vector3 (0, -0.031f, 0);
			Vector3 Down = new Vector3 (0, -0.7999878f, 0);
			
			//Make Read Location   inactive
			GameObject ReadObject = GameObject.Find("draw");
			ReadButton = ReadObject.GetComponent<Image>();
			ReadButton.GetComponent<RectTransform>().anchoredPosition = N30000;
			
			//Make Wait Location Active
			GameObject WaitObject = GameObject.Find("Wait");
			WaitButton = WaitObject.GetComponent<Image>();
			WaitButton.GetComponent<RectTransform>().anchoredPosition = Up;
			
			//Make OK Location inactive
			GameObject OKObject = GameObject.Find("OK");
			OKButton = OKObject.GetComponent<Image>();
			OKButton.GetComponent<RectTransform>().anchoredPosition = N30000;
			
			//Make Delete Location Active
			GameObject DeleteObject = GameObject.Find("Delete");
			DeleteButton = DeleteObject.GetComponent<Image>();
			DeleteButton.GetComponent<RectTransform>().anchoredPosition = Down;
		}
	}
	
	/// <summary>
	/// Calls LoadCredit on the CurrencyControl.control instance first, then copies its new_credit
	/// value into whichever of the two balance labels exist.
	/// </summary>
	public void TotalBalance(){
		
		//To access component and then its value
		CurrencyControl.control.LoadCredit();

		GameObject totalBalance =GameObject.Find("balanceText");
		if (totalBalance){
			totalBalanceText = totalBalance.GetComponent<Text>();
			totalBalanceText.text = CurrencyControl.control.new_credit.ToString();
		}

		GameObject CreditBalance =GameObject.Find("Balance");
		if (CreditBalance){
			//To access component and then its value
			creditBalanceText = CreditBalance.GetComponent<Text>();
			creditBalanceText.text = CurrencyControl.control.new_credit.ToString();
		}
		
		
		
	}
	
	
	public void nextGallery(){
		// The upper bound keeps three slots filled. With 5 images, menuFirstImg stops at 2,
		// showing chapters 2, 3 and 4. With fewer than three images the bound is negative, so it
		// never advances.
		if(menuFirstImg < images.Length -1 -2 ){
			menuFirstImg ++;
		
	}
		updateMenuGallery();
	}
	
	public void previousGallery(){
		if(menuFirstImg > 0){
			menuFirstImg --;
		}
		updateMenuGallery();
	}

	/// <summary>
	/// Layout depends on the download state. When "StartDownload" is "Yes" and the completion file
	/// exists, a listed identifier hides Read and shows Wait, an unlisted one does the reverse, and
	/// chapter 0 always ends on Wait. When the file is missing, nothing changes. With no download
	/// running, Wait is hidden, and chapter 0 gets Read in the lower slot.
	/// </summary>
	public void waitToRead(){
		if(PlayerPrefs.GetString("StartDownload") == "Yes"){
			string whatUsername = PlayerPrefs.GetString("Username");
			if(File.Exists(Application.persistentDataPath + "/DownloadComplete_"+whatUsername+".dat")){
				// The two tests on the file text are complementary, so exactly one of these blocks
				// runs each call. The chapter 0 block after them overrides whichever did.
				if (File.ReadAllText(Application.persistentDataPath + "/DownloadComplete_"+whatUsername+".dat").Contains(PlayerPrefs.GetString("Comic Issue To Read"))){
					
					
					Vector3 N30000 = new Vector3 (30000, 30000, 0);
					Vector3 Up = new Vector3 (0, -0.031f, 0);
					Vector3 Down = new Vector3 (0, -0.7999878f, 0);
					
					//Make Read Location   inactive
					GameObject ReadObject = GameObject.Find("draw");
					ReadButton = ReadObject.GetComponent<Image>();
					ReadButton.GetComponent<RectTransform>().anchoredPosition = N30000;
					
					//Make Wait Location Active
					GameObject WaitObject = GameObject.Find("Wait");
					WaitButton = WaitObject.GetComponent<Image>();
					WaitButton.GetComponent<RectTransform>().anchoredPosition = Up;
					
				}

				if (!File.ReadAllText(Application.persistentDataPath + "/DownloadComplete_"+whatUsername+".dat").Contains(PlayerPrefs.GetString("Comic Issue To Read"))){
					
					
					Vector3 N30000 = new Vector3 (30000, 30000, 0);
					Vector3 Down = new Vector3 (0, -0.031f, 0);
					
					//Make Read Location   Active
					GameObject ReadObject = GameObject.Find("draw");
					ReadButton = ReadObject.GetComponent<Image>();
					ReadButton.GetComponent<RectTransform>().anchoredPosition = Down;
					
					//Make Wait Location NOT Active
					GameObject WaitObject = GameObject.Find("Wait");
					WaitButton = WaitObject.GetComponent<Image>();
					WaitButton.GetComponent<RectTransform>().anchoredPosition = N30000;
					
				}

				//Check if Current Soon Running Comic is Chapter 0 or nah
				//We're disallowing the opening of the comic just incase the system gets hanged
				//on the first chapter. It would be better to just disallow the chapter so the comic won't freeze
				//the device it'self
				if(currentImg == 0) {
					Vector3 N30000 = new Vector3 (30000, 30000, 0);
					Vector3 Up = new Vector3 (0, -0.031f, 0);
					
					//Make Wait Location Active
					GameObject WaitObject = GameObject.Find("Wait");
					WaitButton = WaitObject.GetComponent<Image>();
					WaitButton.GetComponent<RectTransform>().anchoredPosition = Up;
					
					//Make Read Location   inactive
					GameObject ReadObject = GameObject.Find("draw");
					ReadButton = ReadObject.GetComponent<Image>();
					ReadButton.GetComponent<RectTransform>().anchoredPosition = N30000;
					
				}
			}
		}
		if(PlayerPrefs.GetString("StartDownload") != "Yes"){
			
				Vector3 N30000 = new Vector3 (30000, 30000, 0);
				Vector3 Up = new Vector3 (0, -0.031f, 0);
				
				//Make Wait Location Inactive
				GameObject WaitObject = GameObject.Find("Wait");
				WaitButton = WaitObject.GetComponent<Image>();
				WaitButton.GetComponent<RectTransform>().anchoredPosition = N30000;
				
		if(currentImg == 0) {
			
			
			Vector3 Down = new Vector3 (0, -0.7999878f, 0);
			
			//Make Read Location Active
			GameObject ReadObject = GameObject.Find("draw");
			ReadButton = ReadObject.GetComponent<Image>();
			ReadButton.GetComponent<RectTransform>().anchoredPosition = Down;
		}

			
		}
		
	}
	
	/// <summary>
	/// Hides Buy and Locked, puts Read in the lower slot and OK in the upper slot. Callers usually
	/// override part of this afterwards.
	/// </summary>
	public void DisablePayButton(){
		////Disable Button If Not Paid
		GameObject PanelObject = GameObject.Find("Record");
		GameObject PanelObject1 = GameObject.Find("Record");
		PayButton = PanelObject1.GetComponent<Image>();
		PayButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (30000, 0);
		
		//Make Read Location active
		GameObject ReadObject = GameObject.Find("draw");
		ReadButton = ReadObject.GetComponent<Image>();
		ReadButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (0, -0.7999878f);
		
		if(currentImg == 0){
			ReadButton = ReadObject.GetComponent<Image>();
			ReadButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (0, -0.7999878f);
		}
		
		//Make OK Location active
		GameObject OKObject = GameObject.Find("OK");
		OKButton = OKObject.GetComponent<Image>();
		OKButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (0, -0.031f);
		
		//Make Locked Location Inactive
		GameObject LockedObject = GameObject.Find("Locked");
		LockedButton = LockedObject.GetComponent<Image>();
		LockedButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (30000, 0);
		
	}
	
	/// <summary>
	/// Only makes the "draw" Button interactable; its position is set elsewhere.
	/// </summary>
	public void EnableReadButton(){
		GameObject read = GameObject.Find("draw");
		read.gameObject.GetComponent<Button>().interactable = true;
	}
	
	/// <summary>
	/// Values outside 0 to 9 leave the current sprite unchanged. Each branch needs an "IssueNumber"
	/// object that has a SpriteRenderer.
	/// </summary>
	public void issueNumberIcon(){
		if(currentImg == 0){
			GameObject icon = GameObject.Find("IssueNumber");
			icon.GetComponent<SpriteRenderer>().sprite = null;
		}
		if(currentImg == 1){
			GameObject icon = GameObject.Find("IssueNumber");
			icon.GetComponent<SpriteRenderer>().sprite = one;
		}
		if(currentImg == 2){
			GameObject icon = GameObject.Find("IssueNumber");
			icon.GetComponent<SpriteRenderer>().sprite = two;
		}
		if(currentImg == 3){
			GameObject icon = GameObject.Find("IssueNumber");
			icon.GetComponent<SpriteRenderer>().sprite = three;
		}
		if(currentImg == 4){
			GameObject icon = GameObject.Find("IssueNumber");
			icon.GetComponent<SpriteRenderer>().sprite = four;
		}
		if(currentImg == 5){
			GameObject icon = GameObject.Find("IssueNumber");
			icon.GetComponent<SpriteRenderer>().sprite = five;
		}
		if(currentImg == 6){
			GameObject icon = GameObject.Find("IssueNumber");
			icon.GetComponent<SpriteRenderer>().sprite = six;
		}
		if(currentImg == 7){
			GameObject icon = GameObject.Find("IssueNumber");
			icon.GetComponent<SpriteRenderer>().sprite = seven;
		}
		if(currentImg == 8){
			GameObject icon = GameObject.Find("IssueNumber");
			icon.GetComponent<SpriteRenderer>().sprite = eight;
		}
		if(currentImg == 9){
			GameObject icon = GameObject.Find("IssueNumber");
			icon.GetComponent<SpriteRenderer>().sprite = nine;
		}
	}

	/// <summary>
	/// Runs once from Start and applies the layout again one second later, in scaled time, so the
	/// result reflects the download and ownership state at that point. For owned chapters it redoes
	/// the wait/read layout, and chapter 0 gets the free layout. It then handles the no-download
	/// case for chapter 0, checks connectivity, and finally sets which of the Buy and Read buttons
	/// can be clicked.
	/// </summary>
	IEnumerator UpdateScene(){

		yield return new WaitForSeconds (1.00f);

		///paidComic
		if(paidComic){
			waitToRead();
			
			if(currentImg == 0)
			{
				///Reposition the view
				GameObject MainViewHolder = GameObject.Find("PANELmainView");
				MainViewHolder.GetComponent<Transform>().position = new Vector3(0.10f, 0, 7.60f);
				FreeComic();
			}
		}


		if(PlayerPrefs.GetString("StartDownload") != "Yes")
		{
			
			if(currentImg == 0)
			{
				Vector3 N30000 = new Vector3 (30000, 30000, 0);
				Vector3 Up = new Vector3 (0, -0.031f, 0);
				Vector3 Down = new Vector3 (0, -0.7999878f, 0);
				
				
				GameObject WaitObject = GameObject.Find("Wait");
				WaitButton = WaitObject.GetComponent<Image>();
				WaitButton.GetComponent<RectTransform>().anchoredPosition = N30000;
				
				GameObject ReadObject = GameObject.Find("draw");
				ReadButton = ReadObject.GetComponent<Image>();
				ReadButton.GetComponent<RectTransform>().anchoredPosition = Down;
				
				////START TEST FOR FREE COMIC
				if(File.Exists(Application.persistentDataPath + "/" + ComicIssueScene +".unity3d")){
					print ("Free comic has been downloaded");
					//Make OK Location inactive
					GameObject OKObject = GameObject.Find("OK");
					OKButton = OKObject.GetComponent<Image>();
					OKButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (3000, -0.031f);
					
					if(currentImg == 0){
						OKButton = OKObject.GetComponent<Image>();
						OKButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (3000, -0.031f);
					}


					ReadButton = ReadObject.GetComponent<Image>();
					ReadButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (0, -0.031f);

					//Make Delete Location active
					GameObject DeleteObject = GameObject.Find("Delete");
					DeleteButton = DeleteObject.GetComponent<Image>();
					DeleteButton.GetComponent<RectTransform>().anchoredPosition = new Vector3 (0, -0.7999878f);
				}
				///END TEST FOR FREE COMIC
				
			}
		}
		
		// With no network reachability, the Fader chain is asked to load the NoConnectionVR scene.
		// The coroutine does not stop here, so the interactable changes below still run.
		if(Application.internetReachability == NetworkReachability.NotReachable)
		{
			Fader.Instance.FadeIn(1f).LoadLevel("NoConnectionVR").FadeOut(1f);
		}

		
		// For owned chapters, including chapter 0, the Buy ("Record") button stops accepting
		// clicks and Read accepts them. DefaultButtons makes Record interactable again.
		if(paidComic){
			Button read = GameObject.Find("Record").gameObject.GetComponent<Button>();
			read.interactable = false;
		
			read = GameObject.Find("draw").gameObject.GetComponent<Button>();
			read.interactable = true;
		}
	}	




}
