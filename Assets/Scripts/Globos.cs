/*
 * Shop entry for balloons. Each physics step shows the balloons and the equip marker when the
 * GLOBOS pref key exists, and the buy button otherwise. Comprar deducts costo from DINERO and
 * creates that key.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Globos : MonoBehaviour {

	public GameObject Goblos;

	public int costo = 35000;

	public GameObject equip;

	public GameObject comprar;

	public virtual void Start(){
	}

	public virtual void FixedUpdate(){
		if (PlayerPrefs.HasKey("GLOBOS")){
			this.Goblos.SetActive(true);
			this.equip.SetActive(true);
			this.comprar.SetActive(false);
		}
		else if (!PlayerPrefs.HasKey("GLOBOS")){
			this.Goblos.SetActive(false);
			this.equip.SetActive(false);
			this.comprar.SetActive(true);
		}
	}

	public virtual void Comprar(){
		int dinero = PlayerPrefs.GetInt("DINERO");
		if (dinero >= this.costo){
			dinero = dinero - this.costo;
			PlayerPrefs.SetInt("DINERO", dinero);
			PlayerPrefs.SetInt("GLOBOS", 1);
		}
	}

}
