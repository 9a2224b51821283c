// The host, Unity's own part: starts the ad server stand-in, builds the scene, sends the messages.
using UnityEngine;

AdServer.Start(args[0], args[1]);
GameObject banner = new GameObject("banner"), root = banner;
for (int i = 1; i <= 4; i++) {
	GameObject above = new GameObject("ancestor" + i);
	root.transform.parent = above.transform;
	root = above;
}
banner.AddComponent<UITexture>();
banner.AddComponent<houseadnew>().tempmat = new Material();
banner.SendMessage("Start");
Texture texture = banner.GetComponent<UITexture>().material.mainTexture;
Debug.Log(root.name + " " + texture.width + "x" + texture.height);
banner.SendMessage("OnClick");
new GameObject("facebook").AddComponent<facebooklink>().link_fb();
banner.SendMessage("OnDestroy");
