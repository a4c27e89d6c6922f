/*
 * Upgrades a flashlight through levels 1 to 4 saved in "LINTERNA". Each step the light's range is
 * set from the level, and the upgrade button is swapped for the max mark at the top level.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class linterna : MonoBehaviour
{
	public int costo1;

	public int costo2;

	public int costo3;

	public int costo;

	public int lint;

	public GameObject mejorar;

	public GameObject maximo;

	public Light luz;

	public Text estado;

	public virtual void Start()
	{
		// A missing key gives 0, which FixedUpdate treats like level 1.
		lint = PlayerPrefs.GetInt("LINTERNA");
	}

	public virtual void FixedUpdate()
	{
		// Reads the range before this step sets it, so the label can lag one step; a range of 300
		// shows "Distancia : 150".
		estado.text = "Distancia : " + (luz.range / 2f).ToString();
		if (PlayerPrefs.HasKey("LINTERNA"))
		{
			if (PlayerPrefs.GetInt("LINTERNA") == 1)
			{
				// Levels above 4 match no branch and keep the previous range and buttons.
				luz.range = 180f;
				mejorar.SetActive(true);
				maximo.SetActive(false);
			}
			else if (PlayerPrefs.GetInt("LINTERNA") == 2)
			{
				luz.range = 300f;
				mejorar.SetActive(true);
				maximo.SetActive(false);
			}
			else if (PlayerPrefs.GetInt("LINTERNA") == 3)
			{
				luz.range = 450f;
				mejorar.SetActive(true);
				maximo.SetActive(false);
			}
			else if (PlayerPrefs.GetInt("LINTERNA") == 4)
			{
				luz.range = 600f;
				mejorar.SetActive(false);
				maximo.SetActive(true);
			}
		}
		else
		{
			luz.range = 180f;
			mejorar.SetActive(true);
			maximo.SetActive(false);
		}
	}

	public virtual void Comprar()
	{
		int dinero = PlayerPrefs.GetInt("DINERO");
		// The next level is chosen from lint, which Start reads from the saved key. If the money
		// falls short, lint goes back to its previous value.
		int anterior = lint;
		if (lint == 0)
		{
			costo = costo1;
			lint = 1;
		}
		else if (lint == 1)
		{
			costo = costo2;
			lint = 2;
		}
		else if (lint == 2)
		{
			costo = costo3;
			lint = 3;
		}
		else if (lint == 3)
		{
			// The last upgrade, from 3 to 4, charges costo3 again.
			costo = costo3;
			lint = 4;
		}
		if (dinero >= costo)
		{
			dinero -= costo;
			PlayerPrefs.SetInt("DINERO", dinero);
			PlayerPrefs.SetInt("LINTERNA", lint);
		}
		else
		{
			lint = anterior;
		}
	}
}
