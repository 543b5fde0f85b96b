/*
 * Shows the shared INICIO.TextoChat string in playtext's Text component once at start; later
 * changes to it are not picked up.
 */
using System;
using UnityEngine;
[Serializable]
public class GeneraTexto1 : MonoBehaviour
{
	private string Ruta;
	private string TEXTO;
	private WWW www;
	private String User;
	
	public GameObject playtext;

	public virtual void Start()
	{
		((UnityEngine.UI.Text) playtext.GetComponent(typeof(UnityEngine.UI.Text))).text = INICIO.TextoChat;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
	
}
