/*
 * Smoke-trail shop item and colour picker. The HUMO pref holds the remaining uses: on zero,
 * FixedUpdate hides the slider, the equip marker and all four emitters and shows the buy button;
 * above zero it shows them and hides the button. The slider value is mapped to a colour that is
 * written as the start colour of all four emitters each step.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public class Humo : MonoBehaviour {

	public ParticleSystem part1;

	public ParticleSystem part2;

	public ParticleSystem part3;

	public ParticleSystem part4;

	public Color col;

	public int costo = 2300;

	public GameObject equipado;

	public GameObject comprar;

	public Slider slid;

	public int estado;

	public Text USOS;

	public GameObject pub;

	public virtual void Start(){
	}

	public virtual void FixedUpdate(){
		this.USOS.text = ("Usos restantes : " + PlayerPrefs.GetInt("HUMO"));
		this.estado = PlayerPrefs.GetInt("HUMO");
		if (this.estado == 0){
			this.slid.gameObject.SetActive(false);
			this.comprar.SetActive(true);
			this.equipado.SetActive(false);
			this.part3.gameObject.SetActive(false);
			this.part4.gameObject.SetActive(false);
			this.part1.gameObject.SetActive(false);
			this.part2.gameObject.SetActive(false);
		}
		else{
			this.slid.gameObject.SetActive(true);
			this.comprar.SetActive(false);
			this.equipado.SetActive(true);
			this.part3.gameObject.SetActive(true);
			this.part4.gameObject.SetActive(true);
			this.part1.gameObject.SetActive(true);
			this.part2.gameObject.SetActive(true);
		}
		// Each band of 100 on the slider blends between two colours. For example, a value of 250
		// is halfway from blue to yellow. Values under 100 go from red to green, and at 500 or
		// more red blends toward yellow.
		if (this.slid.value >= 100f && this.slid.value < 200f)
		{
			this.col = Color.Lerp(Color.green, Color.blue, (this.slid.value - 100f) / 100f);
		}
		else if (this.slid.value >= 200f && this.slid.value < 300f)
		{
			this.col = Color.Lerp(Color.blue, Color.yellow, (this.slid.value - 200f) / 100f);
		}
		else if (this.slid.value >= 300f && this.slid.value < 400f)
		{
			this.col = Color.Lerp(Color.yellow, Color.green, (this.slid.value - 300f) / 100f);
		}
		else if (this.slid.value >= 400f && this.slid.value < 500f)
		{
			this.col = Color.Lerp(Color.green, Color.red, (this.slid.value - 400f) / 100f);
		}
		else if (this.slid.value >= 500f)
		{
			this.col = Color.Lerp(Color.red, Color.yellow, (this.slid.value - 500f) / 100f);
		}
		else
		{
			this.col = Color.Lerp(Color.red, Color.green, this.slid.value / 100f);
		}
		this.part1.startColor = this.col;
		this.part2.startColor = this.col;
		this.part3.startColor = this.col;
		this.part4.startColor = this.col;
	}

	/// <summary>
	/// Buying sets the uses to 1 rather than adding to them, and only when DINERO covers costo.
	/// </summary>
	public virtual void Comprar(){
		int dinero = PlayerPrefs.GetInt("DINERO");
		if (dinero >= this.costo){
			dinero = dinero - this.costo;
			PlayerPrefs.SetInt("DINERO", dinero);
			PlayerPrefs.SetInt("HUMO", 1);
		}
	}

}
