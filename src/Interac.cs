/*
 * Each frame, turns off the Image on an object named "ALLs" or the Text on one named "AllText"
 * while INICIO.CIUDADELA is true, and turns them back on otherwise.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Interac : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (INICIO.CIUDADELA)
		{
			if (gameObject.name == "ALLs")
				((Image)GetComponent(typeof(Image))).enabled = false;
			if (gameObject.name == "AllText")
				((Text)GetComponent(typeof(Text))).enabled = false;
		}
		else
		{
			if (gameObject.name == "ALLs")
				((Image)GetComponent(typeof(Image))).enabled = true;
			if (gameObject.name == "AllText")
				((Text)GetComponent(typeof(Text))).enabled = true;
		}
	}

	public virtual void Main()
	{
	}
}
