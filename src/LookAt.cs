using UnityEngine;

/// <summary>
/// Turns this object toward the CAMVision camera every frame, like a billboard.
/// </summary>
public class LookAt : MonoBehaviour {
	private GameObject CAM;
	// Use this for initialization
	void Start () {
		// Find returns null if no CAMVision object exists, and then Update throws.
		CAM = GameObject.Find ("CAMVision");
		if (gameObject.name == "BarraEnergia")
			gameObject.layer = 1;
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt (CAM.transform);
		int F = 0;
		Quaternion A = transform.rotation;
		// The x and z quaternion components are zeroed without renormalising, which roughly keeps
		// only the yaw so the label stays upright.
		A.x = F;
		transform.rotation = A;
		F = 0;
		A = transform.rotation;
		A.z = F;
		transform.rotation = A;
	}
}
