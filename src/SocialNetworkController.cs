/*
 * Opens the Facebook feed dialog in the browser with a query built from fixed constants, the
 * localized texts from UILanguage and the stored best score. Each value is percent-encoded so that
 * spaces and symbols in the texts do not break the query.
 */
using UnityEngine;

public class SocialNetworkController : MonoBehaviour {



    const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
    const string FACEBOOK_URL = "https://www.facebook.com/dialog/feed";
    const string LINK = "https://play.google.com/store/apps/details?id=com.talverixgames.birdvsalien";
    const string PICTURE = "https://lh3.googleusercontent.com/ljrO-Wi6UQ-lMiW5vmtub6WbJqMtLG82qn2d2gwBt_Rl7PJRoISOg3G5RsHczwzd0g=h900-rw";
    const string REDIRECT_URI = "https://www.facebook.com/";
    int record;
    string NAME;
    /// <summary>
    /// These initializers copy UILanguage's statics when the component is constructed, so those
    /// statics must already be set.
    /// </summary>
    string CAPTION = UILanguage.captionFacebook;
    string DESCRIPTION = UILanguage.descriptionFacebook;

    // Use this for initialization
    void Start () {
        record = PlayerPrefs.GetInt("bestscore");
        // A best score of 42 yields nameFacebook followed by 42.
        NAME = UILanguage.nameFacebook + record;
    }

	public void FacebookShare()
	{
		Application.OpenURL (FACEBOOK_URL + 
			"?app_id=" + FACEBOOK_APP_ID + 
			"&link=" + 
			WWW.EscapeURL (LINK)+ 
			"&name=" + 
            WWW.EscapeURL(NAME) +
			"&caption=" + 
			WWW.EscapeURL (CAPTION) + 
			"&description=" + 
			WWW.EscapeURL (DESCRIPTION) + 
			"&picture=" + 
			WWW.EscapeURL (PICTURE) + 
			"&redirect_uri=" + 
			WWW.EscapeURL (REDIRECT_URI)
		);
	}
    public void buttonPostFacebook()
    {
        FacebookShare();
    }
}
