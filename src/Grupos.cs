/*
 * Drives group selection through static INICIO fields shared with other scripts. Each Grupo method
 * works as a toggle. With no selection active, it records its group number in INICIO.GRUPOS, shows
 * the NoTocar object, and turns selection on only when DenominacionPlayer is positive. A second
 * call sets the time scale to 1 + INICIO.X1 and hides NoTocar. GrupON separately flips
 * INICIO.GruposON together with the visibility of X.
 */
using System;
using UnityEngine;
[Serializable]
public class Grupos : MonoBehaviour
{
	public GameObject[] lv;
	public GameObject X;
	public GameObject NoTocar;
	public virtual void Update()
	{
		// Only lv[0] is switched on here, and it is never switched off again, so lv must hold at
		// least one element.
		if (INICIO.CENTROCIUDAD >= 0)
		{
			lv[0].SetActive(true);
		}
	}

	public virtual void Grupo1()
	{
		if (!INICIO.SelecUnity)
		{
			NoTocar.SetActive(true);
			INICIO.GRUPOS = 1;
			// If DenominacionPlayer is zero or less, GRUPOS is set and NoTocar is shown, but
			// SelecUnity stays false, so the next call takes this branch again instead of closing
			// the selection.
			if (INICIO.DenominacionPlayer > 0)
			{
				INICIO.GenePlay = false;
				INICIO.SelecUnity = true;
				INICIO.SelecUnity2 = false;
				INICIO.SelecUnity3 = false;
				INICIO.SelecUnity4 = false;
				INICIO.SelecConst = false;
			}
		}
		else
		{
			UnityEngine.Time.timeScale = 1 + INICIO.X1;
			INICIO.SelecUnity = false;
			NoTocar.SetActive(false);
		}
	}

	public virtual void Grupo2()
	{
		if (!INICIO.SelecUnity)
		{
			INICIO.GRUPOS = 2;
			NoTocar.SetActive(true);
			if (INICIO.DenominacionPlayer > 0)
			{
				INICIO.GenePlay = false;
				INICIO.SelecUnity = true;
				INICIO.SelecUnity2 = false;
				INICIO.SelecUnity3 = false;
				INICIO.SelecUnity4 = false;
				INICIO.SelecConst = false;
			}
		}
		else
		{
			UnityEngine.Time.timeScale = 1 + INICIO.X1;
			INICIO.SelecUnity = false;
			NoTocar.SetActive(false);
		}
	}

	public virtual void Grupo3()
	{
		if (!INICIO.SelecUnity)
		{
			INICIO.GRUPOS = 3;
			NoTocar.SetActive(true);
			if (INICIO.DenominacionPlayer > 0)
			{
				INICIO.GenePlay = false;
				INICIO.SelecUnity = true;
				INICIO.SelecUnity2 = false;
				INICIO.SelecUnity3 = false;
				INICIO.SelecUnity4 = false;
				INICIO.SelecConst = false;
			}
		}
		else
		{
			UnityEngine.Time.timeScale = 1 + INICIO.X1;
			INICIO.SelecUnity = false;
			NoTocar.SetActive(false);
		}
	}

	public virtual void Grupo4()
	{
		if (!INICIO.SelecUnity)
		{
			INICIO.GRUPOS = 4;
			NoTocar.SetActive(true);
			if (INICIO.DenominacionPlayer > 0)
			{
				INICIO.GenePlay = false;
				INICIO.SelecUnity = true;
				INICIO.SelecUnity2 = false;
				INICIO.SelecUnity3 = false;
				INICIO.SelecUnity4 = false;
				INICIO.SelecConst = false;
			}
		}
		else
		{
			UnityEngine.Time.timeScale = 1 + INICIO.X1;
			INICIO.SelecUnity = false;
			NoTocar.SetActive(false);
		}
	}

	public virtual void GrupON()
	{
		if (INICIO.GruposON)
		{
			INICIO.GruposON = false;
			X.SetActive(false);
		}
		else if (!INICIO.GruposON)
		{
			INICIO.GruposON = true;
			X.SetActive(true);
		}
	}

	public virtual void Main()
	{
	}
}
