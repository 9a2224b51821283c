public class facebooklink : UnityEngine.MonoBehaviour {
	void Start () {
		
	}
	
	/// <summary>
	/// Public so a button can call it; opens one fixed page.
	/// </summary>
	public void link_fb(){
		UnityEngine.Debug.Log("facebooklink");
		UnityEngine.Application.OpenURL("https://www.facebook.com/ZallalinGames");
	}
}
