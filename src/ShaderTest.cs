using UnityEngine;

/// <summary>
/// Created for testing built-in or custom shaders.
/// </summary>
public class ShaderTest : MonoBehaviour {

    /// <summary>
    /// Shader to try out, assigned in the Inspector.
    /// </summary>
    public Shader shader;

    // Start is called before the first frame update
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }

}
