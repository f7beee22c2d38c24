using UnityEngine;

/// <summary>
/// Has no behaviour yet. Its Start and Update are empty.
/// </summary>
public class ImageController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
