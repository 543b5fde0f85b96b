using UnityEngine;
using UnityEngine.UI;

public class LimpiaCol1 : MonoBehaviour {

	public GameObject a;
	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Shows object a only while INICIO.Carg is true, and sets it again every frame.
	/// </summary>
	void Update () {
		if (INICIO.Carg == true)
			a.SetActive (true);
		else
			a.SetActive (false);
	}
	
	void OnTriggerEnter(Collider c) {
	}
}
