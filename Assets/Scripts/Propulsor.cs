/*
 * Shows the state of a two-part propulsion item bought with saved money, driven entirely by the
 * int saved under "PROP". FixedUpdate reads that key every step. When the key is absent, the buy
 * panel shows and both prop objects hide. When it is present, the props show and two matching rows
 * of gauge images display the level. Comprar and Recarga only take money and write level 6, the
 * full gauge, so the display changes on the next FixedUpdate.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Propulsor : MonoBehaviour
{
	/// <summary>
	/// med1 to med7 and medd1 to medd7 form two parallel gauge rows. med1 and medd1 are only
	/// recolored, never hidden, so they show at every level.
	/// </summary>
	public Image med1;

	public Image med2;

	public Image med3;

	public Image med4;

	public Image med5;

	public Image med6;

	public Image med7;

	public Image medd1;

	public Image medd2;

	public Image medd3;

	public Image medd4;

	public Image medd5;

	public Image medd6;

	public Image medd7;

	public GameObject prop1;

	public GameObject prop2;

	/// <summary>
	/// Price of the first purchase; recarga is the price of a refill. Both are checked against
	/// "DINERO" and then subtracted from it.
	/// </summary>
	public int costo = 17500;

	public int recarga = 5000;

	public GameObject comprar;

	public GameObject equipado;

	public GameObject recargar;

	public GameObject cargado;

	public GameObject noequip;

	public GameObject par1;

	public GameObject par2;

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		// These four lines apply at every level, including values above 6 or below 0 that match no
		// branch below; for those values every other object keeps its last state.
		if (PlayerPrefs.HasKey("PROP"))
		{
			prop1.SetActive(true);
			prop2.SetActive(true);
			noequip.SetActive(false);
			equipado.SetActive(true);
			// On ints these comparisons amount to an exact match, here level 1: two red bars per
			// row, with the refill button shown instead of the charged mark.
			if (PlayerPrefs.GetInt("PROP") >= 1 && PlayerPrefs.GetInt("PROP") < 2)
			{
				comprar.SetActive(false);
				equipado.SetActive(true);
				recargar.SetActive(true);
				cargado.SetActive(false);
				noequip.SetActive(false);
				par1.SetActive(true);
				par2.SetActive(true);
				med1.color = Color.red;
				med2.color = Color.red;
				medd1.color = Color.red;
				medd2.color = Color.red;
				med2.gameObject.SetActive(true);
				med3.gameObject.SetActive(false);
				med4.gameObject.SetActive(false);
				med5.gameObject.SetActive(false);
				med6.gameObject.SetActive(false);
				med7.gameObject.SetActive(false);
				medd2.gameObject.SetActive(true);
				medd3.gameObject.SetActive(false);
				medd4.gameObject.SetActive(false);
				medd5.gameObject.SetActive(false);
				medd6.gameObject.SetActive(false);
				medd7.gameObject.SetActive(false);
			}
			else if (PlayerPrefs.GetInt("PROP") >= 2 && PlayerPrefs.GetInt("PROP") < 3)
			{
				// Level 2: three yellow bars per row, and from here up the charged mark replaces
				// the refill button.
				med1.color = Color.yellow;
				med2.color = Color.yellow;
				med3.color = Color.yellow;
				medd1.color = Color.yellow;
				medd2.color = Color.yellow;
				medd3.color = Color.yellow;
				cargado.SetActive(true);
				recargar.SetActive(false);
				noequip.SetActive(false);
				comprar.SetActive(false);
				par1.SetActive(true);
				par2.SetActive(true);
				med2.gameObject.SetActive(true);
				med3.gameObject.SetActive(true);
				med4.gameObject.SetActive(false);
				med5.gameObject.SetActive(false);
				med6.gameObject.SetActive(false);
				med7.gameObject.SetActive(false);
				medd2.gameObject.SetActive(true);
				medd3.gameObject.SetActive(true);
				medd4.gameObject.SetActive(false);
				medd5.gameObject.SetActive(false);
				medd6.gameObject.SetActive(false);
				medd7.gameObject.SetActive(false);
			}
			else if (PlayerPrefs.GetInt("PROP") >= 3 && PlayerPrefs.GetInt("PROP") < 4)
			{
				// Level 3: four yellow bars per row.
				med1.color = Color.yellow;
				med2.color = Color.yellow;
				med3.color = Color.yellow;
				med4.color = Color.yellow;
				medd1.color = Color.yellow;
				medd2.color = Color.yellow;
				medd3.color = Color.yellow;
				medd4.color = Color.yellow;
				cargado.SetActive(true);
				recargar.SetActive(false);
				noequip.SetActive(false);
				comprar.SetActive(false);
				par1.SetActive(true);
				par2.SetActive(true);
				med2.gameObject.SetActive(true);
				med3.gameObject.SetActive(true);
				med4.gameObject.SetActive(true);
				med5.gameObject.SetActive(false);
				med6.gameObject.SetActive(false);
				med7.gameObject.SetActive(false);
				medd2.gameObject.SetActive(true);
				medd3.gameObject.SetActive(true);
				medd4.gameObject.SetActive(true);
				medd5.gameObject.SetActive(false);
				medd6.gameObject.SetActive(false);
				medd7.gameObject.SetActive(false);
			}
			else if (PlayerPrefs.GetInt("PROP") >= 4 && PlayerPrefs.GetInt("PROP") < 5)
			{
				// Levels 4 to 6 turn green. For levels 0 to 6 the visible bar count is the level
				// plus one, so level 4 shows med1 to med5 and medd1 to medd5.
				med1.color = Color.green;
				med2.color = Color.green;
				med3.color = Color.green;
				med4.color = Color.green;
				med5.color = Color.green;
				medd1.color = Color.green;
				medd2.color = Color.green;
				medd3.color = Color.green;
				medd4.color = Color.green;
				medd5.color = Color.green;
				cargado.SetActive(true);
				recargar.SetActive(false);
				noequip.SetActive(false);
				comprar.SetActive(false);
				par1.SetActive(true);
				par2.SetActive(true);
				med2.gameObject.SetActive(true);
				med3.gameObject.SetActive(true);
				med4.gameObject.SetActive(true);
				med5.gameObject.SetActive(true);
				med6.gameObject.SetActive(false);
				med7.gameObject.SetActive(false);
				medd2.gameObject.SetActive(true);
				medd3.gameObject.SetActive(true);
				medd4.gameObject.SetActive(true);
				medd5.gameObject.SetActive(true);
				medd6.gameObject.SetActive(false);
				medd7.gameObject.SetActive(false);
			}
			else if (PlayerPrefs.GetInt("PROP") >= 5 && PlayerPrefs.GetInt("PROP") < 6)
			{
				// Bars above the visible count keep whatever color they had, but they are hidden.
				med1.color = Color.green;
				med2.color = Color.green;
				med3.color = Color.green;
				med4.color = Color.green;
				med5.color = Color.green;
				med6.color = Color.green;
				medd1.color = Color.green;
				medd2.color = Color.green;
				medd3.color = Color.green;
				medd4.color = Color.green;
				medd5.color = Color.green;
				medd6.color = Color.green;
				cargado.SetActive(true);
				recargar.SetActive(false);
				noequip.SetActive(false);
				comprar.SetActive(false);
				par1.SetActive(true);
				par2.SetActive(true);
				med2.gameObject.SetActive(true);
				med3.gameObject.SetActive(true);
				med4.gameObject.SetActive(true);
				med5.gameObject.SetActive(true);
				med6.gameObject.SetActive(true);
				med7.gameObject.SetActive(false);
				medd2.gameObject.SetActive(true);
				medd3.gameObject.SetActive(true);
				medd4.gameObject.SetActive(true);
				medd5.gameObject.SetActive(true);
				medd6.gameObject.SetActive(true);
				medd7.gameObject.SetActive(false);
			}
			else if (PlayerPrefs.GetInt("PROP") >= 6 && PlayerPrefs.GetInt("PROP") < 7)
			{
				// Level 6, the value Comprar and Recarga write, fills both rows.
				med1.color = Color.green;
				med2.color = Color.green;
				med3.color = Color.green;
				med4.color = Color.green;
				med5.color = Color.green;
				med6.color = Color.green;
				med7.color = Color.green;
				medd1.color = Color.green;
				medd2.color = Color.green;
				medd3.color = Color.green;
				medd4.color = Color.green;
				medd5.color = Color.green;
				medd6.color = Color.green;
				medd7.color = Color.green;
				cargado.SetActive(true);
				recargar.SetActive(false);
				noequip.SetActive(false);
				comprar.SetActive(false);
				par1.SetActive(true);
				par2.SetActive(true);
				med2.gameObject.SetActive(true);
				med3.gameObject.SetActive(true);
				med4.gameObject.SetActive(true);
				med5.gameObject.SetActive(true);
				med6.gameObject.SetActive(true);
				med7.gameObject.SetActive(true);
				medd2.gameObject.SetActive(true);
				medd3.gameObject.SetActive(true);
				medd4.gameObject.SetActive(true);
				medd5.gameObject.SetActive(true);
				medd6.gameObject.SetActive(true);
				medd7.gameObject.SetActive(true);
			}
			else if (PlayerPrefs.GetInt("PROP") == 0)
			{
				// Level 0 leaves only med1 and medd1, colored red, and also hides par1 and par2.
				prop1.SetActive(true);
				prop2.SetActive(true);
				comprar.SetActive(false);
				equipado.SetActive(true);
				recargar.SetActive(true);
				cargado.SetActive(false);
				noequip.SetActive(false);
				par1.SetActive(false);
				par2.SetActive(false);
				med1.color = Color.red;
				medd1.color = Color.red;
				med2.gameObject.SetActive(false);
				med3.gameObject.SetActive(false);
				med4.gameObject.SetActive(false);
				med5.gameObject.SetActive(false);
				med6.gameObject.SetActive(false);
				med7.gameObject.SetActive(false);
				medd2.gameObject.SetActive(false);
				medd3.gameObject.SetActive(false);
				medd4.gameObject.SetActive(false);
				medd5.gameObject.SetActive(false);
				medd6.gameObject.SetActive(false);
				medd7.gameObject.SetActive(false);
			}
		}
		else if (!PlayerPrefs.HasKey("PROP"))
		{
			// With no key at all nothing has been bought, so only the buy panel and the
			// not-equipped mark show.
			comprar.SetActive(true);
			equipado.SetActive(false);
			recargar.SetActive(false);
			cargado.SetActive(false);
			noequip.SetActive(true);
			prop1.SetActive(false);
			prop2.SetActive(false);
		}
	}

	/// <summary>
	/// Writes the full level 6 directly rather than adding to the current level; if money is short,
	/// nothing is saved.
	/// </summary>
	public virtual void Comprar()
	{
		int dinero = PlayerPrefs.GetInt("DINERO");
		if (dinero >= costo)
		{
			dinero -= costo;
			PlayerPrefs.SetInt("PROP", 6);
			PlayerPrefs.SetInt("DINERO", dinero);
		}
	}

	/// <summary>
	/// Works like Comprar but charges recarga: with 12000 saved, one refill leaves 7000.
	/// </summary>
	public virtual void Recarga()
	{
		int dinero = PlayerPrefs.GetInt("DINERO");
		if (dinero >= recarga)
		{
			dinero -= recarga;
			PlayerPrefs.SetInt("PROP", 6);
			PlayerPrefs.SetInt("DINERO", dinero);
		}
	}
}
