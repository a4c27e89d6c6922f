/*
 * Lets the player browse a fixed list of map points, shows whether each is owned or for sale and
 * at what price, buys points with saved money, and moves the player to the chosen one. All state
 * lives in PlayerPrefs: each point's ownership is an int stored under the point object's name,
 * next to shared money and counters. Derecha and Izquierda change punto, and FixedUpdate redraws
 * the radar marker and panels for it every step. Comprar charges the costo that FixedUpdate last
 * computed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Mapa : MonoBehaviour
{
	public Transform Radar;

	public GameObject[] Puntos;

	public GameObject MiniPos;

	public GameObject puntoRadar;

	public int punto;

	public GameObject Player;

	public GameObject PivotPos;

	public int disponible;

	public GameObject disp;

	public GameObject comprar;

	public Text Precio;

	public int costo;

	public Text globos;

	public Text trajes;

	public Text vuelos;

	public Text[] msn;

	public virtual void Start()
	{
		// Marks the second point as owned on every start, so Puntos needs at least two entries.
		PlayerPrefs.SetInt(Puntos[1].name, 1);
		if (PlayerPrefs.HasKey("DINERO"))
		{
			return;
		}
		// Defaults are written only when no money key exists yet, and later runs keep the saved
		// values.
		PlayerPrefs.SetInt("DINERO", 15000);
		PlayerPrefs.SetInt("PUNTAJE", 0);
		PlayerPrefs.SetInt("vuelos", 0);
		PlayerPrefs.SetInt("trajes", 1);
	}

	public virtual void FixedUpdate()
	{
		disponible = PlayerPrefs.GetInt(Puntos[punto].name);
		if (PlayerPrefs.HasKey("GLOBOSNUM"))
		{
			globos.text = "Globos : " + PlayerPrefs.GetInt("GLOBOSNUM");
		}
		if (PlayerPrefs.HasKey("trajes"))
		{
			trajes.text = "Trajes : " + PlayerPrefs.GetInt("trajes");
		}
		if (PlayerPrefs.HasKey("vuelos"))
		{
			vuelos.text = "Vuelos : " + PlayerPrefs.GetInt("vuelos");
		}
		// Maps world x and z into the marker's local x and y. For x = 5000, 5000 / 20000 * 100 -
		// 50 = -25, and x from 0 to 20000 spans -50 to 50.
		float radarX = Puntos[punto].transform.position.x / 20000f * 100f - 50f;
		Vector3 radarPos = puntoRadar.transform.localPosition;
		radarPos.x = radarX;
		puntoRadar.transform.localPosition = radarPos;
		float radarY = Puntos[punto].transform.position.z / 20000f * 100f - 50f;
		radarPos = puntoRadar.transform.localPosition;
		radarPos.y = radarY;
		puntoRadar.transform.localPosition = radarPos;
		// The position is reset each step but the rotation is not, so the turn below accumulates.
		MiniPos.transform.position = Puntos[punto].transform.position;
		MiniPos.transform.RotateAround(Vector3.up, 0.5f * Time.deltaTime);
		// Any value other than 0 or 1 leaves both panels as they were.
		if (disponible == 1)
		{
			disp.SetActive(true);
			comprar.SetActive(false);
		}
		else if (disponible == 0)
		{
			disp.SetActive(false);
			comprar.SetActive(true);
			// The price is the point's height truncated to an int: a y of 2500.7 shows "$ 2500"
			// and costs 2500.
			Precio.text = "$ " + (int)Puntos[punto].transform.position.y;
			costo = (int)Puntos[punto].transform.position.y;
		}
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
		// A missing key is written as 0, which marks the point for sale, and FixedUpdate then
		// reads it.
		if (PlayerPrefs.HasKey(Puntos[punto].name))
		{
			disponible = PlayerPrefs.GetInt(Puntos[punto].name);
		}
		else
		{
			PlayerPrefs.SetInt(Puntos[punto].name, 0);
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
		if (PlayerPrefs.HasKey(Puntos[punto].name))
		{
			disponible = PlayerPrefs.GetInt(Puntos[punto].name);
		}
		else
		{
			PlayerPrefs.SetInt(Puntos[punto].name, 0);
		}
	}

	public virtual void Comprar()
	{
		int dinero = PlayerPrefs.GetInt("DINERO");
		if (dinero >= costo)
		{
			dinero -= costo;
			PlayerPrefs.SetInt("DINERO", dinero);
			PlayerPrefs.SetInt(Puntos[punto].name, 1);
			disponible = PlayerPrefs.GetInt(Puntos[punto].name);
		}
	}

	public virtual void Volar()
	{
		PivotPos.transform.position = Puntos[punto].transform.position;
		PivotPos.transform.rotation = Puntos[punto].transform.rotation;
		Player.transform.position = Puntos[punto].transform.position;
		// The int overload of Random.Range excludes the max, so exactly one entry of msn is shown.
		int elegido = UnityEngine.Random.Range(0, msn.Length);
		for (int i = 0; i < msn.Length; i++)
		{
			if (i == elegido)
			{
				msn[i].gameObject.SetActive(true);
			}
			else
			{
				msn[i].gameObject.SetActive(false);
			}
		}
		// Saved so that MAPA can restore this selection.
		PlayerPrefs.SetInt("PUNTO", punto);
	}

	public virtual void MAPA()
	{
		punto = PlayerPrefs.GetInt("PUNTO");
	}
}
