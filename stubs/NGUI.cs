// Stand-in for NGUI: only the types src/ uses.
public class UITexture : UnityEngine.MonoBehaviour {
	public UnityEngine.Material material;
	public UnityEngine.Shader shader;
}
public class UIButton {}
public class EventDelegate {}
