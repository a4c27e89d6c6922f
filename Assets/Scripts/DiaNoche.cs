/*
 * Switches the scene between a day look and a night look based on the "NOCHE" PlayerPrefs integer,
 * and buys night mode with the "DINERO" balance. Update reads the key every frame and applies
 * skybox, fog, sun intensity, particle colour, panel visibility and label colours. Comprar,
 * Cambiar and Video only write the key, and the next Update shows the change. LIGHT and INI change
 * only the ambient light, using dia as Update last read it.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class DiaNoche : MonoBehaviour {
public Light sol;
public int costo = 25000;
public GameObject equip;
public GameObject comprar;
public Text estado;
public int dia;
public GameObject IMGD;
public GameObject IMGN;
public Material skyD;
public Material skyN;
public Color color1;
public Color color2;
public Color colorD;
public Color colorN;
public Color colorNV;
public ParticleSystem part;
public GameObject lint;
public GameObject PUB;
public Text l1;
public Text l2;
public Text l3;
public Text l4;
public Text l5;
public Text l6;
public Text l7;
public int dineroAdd;

	// Use this for initialization
	void Start () {
		if(PlayerPrefs.HasKey("NOCHE"))
		{
			dia=PlayerPrefs.GetInt("NOCHE");
			estado.text="Actual : Noche "+dia;
			// Any stored value of 1 or more counts as night, while 0 gives the day look.
			if(dia>=1)
			{
				RenderSettings.ambientLight=colorNV;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.HasKey("NOCHE"))
		{
			dia=PlayerPrefs.GetInt("NOCHE");
			estado.text="Actual : Noche "+dia;
			if(dia>=1)
			{
				IMGN.SetActive(true);
				IMGD.SetActive(false);
				equip.SetActive(true);
				comprar.SetActive(false);
				sol.intensity=0;
				RenderSettings.fogColor=Color.black;
				RenderSettings.skybox=skyN;
				part.startColor=color2;
				lint.SetActive(true);
				l1.color=Color.white;
				l2.color=Color.white;
				l3.color=Color.white;
				l4.color=Color.white;
				l5.color=Color.white;
				l6.color=Color.white;
				l7.color=Color.white;
			}
			else
			{
				IMGD.SetActive(true);
				IMGN.SetActive(false);
				equip.SetActive(false);
				comprar.SetActive(true);
				sol.intensity=0.5f;
				RenderSettings.fogColor=Color.white;
				RenderSettings.ambientLight=colorD;
				RenderSettings.skybox=skyD;
				part.startColor=color1;
				lint.SetActive(false);
				l1.color=Color.black;
				l2.color=Color.black;
				l3.color=Color.black;
				l4.color=Color.black;
				l5.color=Color.black;
				l6.color=Color.black;
				l7.color=Color.black;
			}
		}else{
			// With no key saved yet, the day look is applied, but unlike the day branch, l1 to l7
			// keep their current colours.
			equip.SetActive(false);
			comprar.SetActive(true);
			IMGD.SetActive(true);
			IMGN.SetActive(false);
			RenderSettings.fogColor=Color.white;
			RenderSettings.skybox=skyD;
			sol.intensity=0.5f;
			RenderSettings.ambientLight=colorD;
			part.startColor=color1;
			lint.SetActive(false);
		}
	}

void Comprar()
{

int dinero=PlayerPrefs.GetInt("DINERO");
// The purchase happens only if the balance covers costo. For example, 30000 with costo 25000
// leaves 5000 and stores 7. A smaller balance changes nothing.
if(dinero>=costo)
{
dinero=dinero-costo;
PlayerPrefs.SetInt("DINERO",dinero);
PlayerPrefs.SetInt("NOCHE",7);
}
}

void Cambiar()
{
// Storing 0 keeps the key, so the label still reads "Noche 0" while Update applies the day look.
PlayerPrefs.SetInt("NOCHE",0);
}

void LIGHT()
{
if(PlayerPrefs.HasKey("NOCHE") && dia>=1)
{
	RenderSettings.ambientLight=colorNV;
}
}

void INI()
{
if(PlayerPrefs.HasKey("NOCHE") && dia>=1)
{
	RenderSettings.ambientLight=colorN;
}
}


void Video()
{
// BroadcastMessage calls Activar on PUB and on its children.
PUB.BroadcastMessage("Activar");
PlayerPrefs.SetInt("NOCHE",1);
}

void AddMoney()
{
// GetInt returns 0 for a missing key, so the first reward starts from zero.
int dinero=PlayerPrefs.GetInt("DINERO");
dinero+=dineroAdd;
PlayerPrefs.SetInt("DINERO",dinero);
}

}
