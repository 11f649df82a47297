using UnityEngine;

public class TestScript : MonoBehaviour {

    /// <summary>
    /// Material and shader are assigned in the Inspector for manual shader checks.
    /// </summary>
    public Material mat;
    public Shader shader;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
