/*
 * Holds two object references, Start only yields once, and the public method a is empty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ListarJugadores : MonoBehaviour
{
	public GameObject Padding;
	public GameObject Updating;
	IEnumerator Start()
	{
		yield return new WaitForSeconds (0f);
	}
	
	// Update is called once per frame
	void Update () {

	}
	public void a () {
	}
}
