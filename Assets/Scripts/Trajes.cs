/*
 * Lets the player browse suit textures, buy them and choose which one is worn. Ownership is saved
 * as "Traje" plus the index, and the worn index as "ActualTraje". FixedUpdate previews the
 * selected texture on the shared material and shows the buy, equip or equipped control.
 */
using System;
using UnityEngine;

[Serializable]
public class Trajes : MonoBehaviour
{
	public Material mat;

	public Texture2D[] Puntos;

	public int punto;

	public int costo = 25000;

	public int disponible;

	public int actual;

	public GameObject comprar;

	public GameObject equipado;

	public GameObject equipar;

	public virtual void Start()
	{
		// Uses punto's inspector value, before the reset below, so that suit always counts as
		// owned.
		PlayerPrefs.SetInt("Traje" + punto.ToString(), 1);
		if (PlayerPrefs.HasKey("ActualTraje"))
		{
			return;
		}
		punto = 0;
		disponible = PlayerPrefs.GetInt("Traje" + punto.ToString());
		PlayerPrefs.SetInt("ActualTraje", punto);
	}

	public virtual void FixedUpdate()
	{
		actual = PlayerPrefs.GetInt("ActualTraje");
		// disponible is re-read at the end of the step, so the panels lag one step after punto
		// changes.
		if (disponible == 1)
		{
			if (punto == actual)
			{
				equipado.SetActive(true);
				equipar.SetActive(false);
				comprar.SetActive(false);
			}
			else
			{
				equipado.SetActive(false);
				equipar.SetActive(true);
				comprar.SetActive(false);
			}
		}
		else
		{
			equipado.SetActive(false);
			equipar.SetActive(false);
			comprar.SetActive(true);
		}
		mat.mainTexture = Puntos[punto];
		disponible = PlayerPrefs.GetInt("Traje" + punto.ToString());
	}

	public virtual void Derecha()
	{
		if (punto >= Puntos.Length - 1)
		{
			punto = 0;
		}
		else
		{
			punto++;
		}
	}

	public virtual void Izquierda()
	{
		if (punto <= 0)
		{
			punto = Puntos.Length - 1;
		}
		else
		{
			punto--;
		}
	}

	public virtual void Comprar()
	{
		int dinero = PlayerPrefs.GetInt("DINERO");
		if (dinero >= costo)
		{
			dinero -= costo;
			PlayerPrefs.SetInt("DINERO", dinero);
			PlayerPrefs.SetInt("Traje" + punto.ToString(), 1);
			PlayerPrefs.SetInt("ActualTraje", punto);
			int cantidad = PlayerPrefs.GetInt("trajes");
			// Increments the suit counter that Mapa displays and initializes to 1.
			PlayerPrefs.SetInt("trajes", cantidad + 1);
		}
	}

	public virtual void Equipar()
	{
		// Does not check ownership; FixedUpdate shows the equip control only for owned suits.
		PlayerPrefs.SetInt("ActualTraje", punto);
	}

	public virtual void Actual()
	{
		punto = PlayerPrefs.GetInt("ActualTraje");
	}
}
