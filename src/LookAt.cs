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
		Quaternion rotacion = transform.rotation;
		// The x and z quaternion components are zeroed without renormalising, which roughly keeps
		// only the yaw so the label stays upright.
		rotacion.x = 0;
		transform.rotation = rotacion;
		rotacion = transform.rotation;
		rotacion.z = 0;
		transform.rotation = rotacion;
	}
}
