using UnityEngine;
using UnityEngine.UI;

public class facebook : MonoBehaviour {
	public GUISkin skin;
	private float loadButtons;
	public string AppID = "YOUR_FACEBOOK_APP_ID";
	public string Link = "http://gamestudio.example/hrffb.html";
	public string Picture = "http://gamestudio.example/images/highwaylogo.png";
	public string Name = string.Empty;
	public string Caption = "Highway Racing Fantasy : No Limit";
	public string Description = "Download & Play now!";
	public int getScore=1000;

	void Awake () {
	
	}

	void Start () {
	
	}

	void Update () {
	
	}

	public void FacebookShare()
	{
		// Each call overwrites Name and Description, so values set for them in the Inspector never
		// reach the share link; with getScore at 1000, Name becomes "Eearned 1000$ cash!".
		this.Name = "Eearned " + getScore + "$ cash!";
		this.Description = "Experience the Ultimate Racing Game!";
		// Builds a feed-dialog URL from the public fields and hands it to the platform to open;
		// Link and Picture go in as they are, while the three text fields pass through SpaceHere.
		Application.OpenURL("https://www.facebook.com/dialog/feed?app_id=" + AppID + "&link=" + Link + "&picture=" + Picture + "&name=" + this.SpaceHere(Name) + "&caption=" + this.SpaceHere(Caption) + "&description=" + this.SpaceHere(Description) + "&redirect_uri=https://facebook.com/");
	}

	private string SpaceHere(string val)
	{
		// Only spaces are replaced; for example "No Limit" becomes "No%20Limit", and all other
		// characters pass through unchanged.
		return val.Replace(" ","%20");
	}
}
