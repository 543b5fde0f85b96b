using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the current league number.
/// </summary>
public class Liga : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		((Text)GetComponent(typeof(Text))).text = "" + INICIO.LIGA;
	}
}
