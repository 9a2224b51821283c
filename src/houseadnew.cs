/*
 * Loads a banner ad from an ad server at start, shows it on the NGUI UITexture on this object, and
 * opens the server-supplied link on click. loadbanner keeps the second "-vg-" piece of the reply
 * as bannerurl, which makeclick needs, and downloads the image named by the third piece into
 * bannerimg, which OnDestroy frees.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Button")]
public class houseadnew : MonoBehaviour
{
	void Start (){
		// Renames the ancestor four levels up, not this object.
		gameObject.transform.parent.transform.parent.transform.parent.transform.parent.name="housead";
		StartCoroutine(loadbanner());
		
	}
	
	void OnClick (){
		print("click");
		StartCoroutine(makeclick());
	}
	string bannerid = "YOUR_BANNER_ID";

	IEnumerator loadbanner(){
		print(" load"+"http://mads.adserver.example/md.request.php?s="+bannerid+"&o=823152daa9ed71f2&rt=android_app&u=Mozilla&o2=null&t=0&connection_type=null&listads=&c.mraid=1&sdk=banner&u_wv=MozillaAndroid");
		WWW www = new WWW("http://mads.adserver.example/md.request.php?s="+bannerid+"&o=823152daa9ed71f2&rt=android_app&u=Mozilla&o2=null&t=0&connection_type=null&listads=&c.mraid=1&sdk=banner&u_wv=MozillaAndroid");
		yield return www;
		string[] arr = www.text.Split(new string[] { "-vg-" }, StringSplitOptions.None);
		
		bannerurl=arr[1];
		www = new WWW(arr[2]);
		// The 300x250 size is only an initial size, since LoadImageIntoTexture resizes the texture
		// to the downloaded image.
		bannerimg = new Texture2D(300, 250, TextureFormat.RGB24, false);
		yield return www;
		www.LoadImageIntoTexture(bannerimg);
		
		print("start "+Screen.width);
		newObjectWidth = bwidth;
		newObjectHeight = bheight;
		loadedinfo=true;
		print("loadbanner");
		gameObject.GetComponent(typeof(UITexture));
		tempmat.mainTexture = bannerimg;
		gameObject.GetComponent<UITexture>().material = tempmat;
		gameObject.GetComponent<UITexture>().shader=null;
		gameObject.SetActive(false);gameObject.SetActive(true);
	}
	
	string bannerurl;

	public static UIButton current;
	
	public int timer=0;
	
	public bool destroyads=false;
	
	Texture2D bannerimg;
	
	public int bwidth = 200;
	public int bheight = 166;
	public float bxp = 0.75f;
	public float byp = 0.4f;
	
	bool loadedinfo = false;
	
	float ratioscale;
	float newObjectWidth;
	float newObjectHeight;

	IEnumerator makeclick(){
		// Before loadbanner finishes, bannerurl is still null.
		WWW www = new WWW(bannerurl+"&givelink=1");
		yield return www;
		string link = www.text == null ? null : www.text.Trim();
		// Opens nothing if the reply is empty or not an absolute http or https address.
		if (IsWebLink(link)) {
			UnityEngine.Application.OpenURL(link);
		}
	}

	private static bool IsWebLink(string link){
		Uri uri;
		if (string.IsNullOrEmpty(link) || !Uri.TryCreate(link, UriKind.Absolute, out uri)) {
			return false;
		}
		return uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps;
	}
	public Material tempmat;
	void OnDestroy(){
		
		print("bye ads");
		// Unity does not free a Texture2D made in code on its own.
		Destroy(bannerimg);
	}

	public List<EventDelegate> onClick = new List<EventDelegate>();
}
