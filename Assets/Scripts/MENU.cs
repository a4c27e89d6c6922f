/*
 * Menu camera and settings. Each physics step eases this object toward POS, which MAPA and INI
 * switch between the map and start anchors, and refreshes the money, score and slider labels from
 * prefs. Start and config apply the tree-distance and view-distance sliders to the terrain and
 * camera; config also saves them to prefs.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public class MENU : MonoBehaviour {

	public Transform posMAPA;

	public Transform posIni;

	public Transform POS;

	public GameObject cama;

	public Terrain MAP;

	public Slider valuetree3d;

	public Slider valuetree2d;

	public Slider valuecam;

	public Camera CameraP;

	public Text AB3D;

	public Text AB2D;

	public Text vision;

	public Text Dinero;

	public Text Score;

	public Text Score1;

	public Text Dinero1;

	public GameObject h1;

	public GameObject h2;

	public virtual void Start(){
		this.POS = this.posIni;
		// Only the treeDistance key is checked; when it exists, all three saved values are loaded
		// into the sliders and applied, otherwise fixed defaults are applied and the sliders are
		// left as they are.
		if (PlayerPrefs.HasKey("treeDistance")){
			this.valuetree2d.value = PlayerPrefs.GetFloat("treeDistance");
			this.valuetree3d.value = PlayerPrefs.GetFloat("treeBDistance");
			this.valuecam.value = PlayerPrefs.GetFloat("farClipPlane");
			this.MAP.treeDistance = this.valuetree2d.value;
			this.MAP.treeBillboardDistance = this.valuetree3d.value;
			this.CameraP.farClipPlane = this.valuecam.value;
		}
		else{
			this.MAP.treeDistance = 300f;
			this.MAP.treeBillboardDistance = 12f;
			this.CameraP.farClipPlane = 1000f;
		}
		// The h1 and h2 objects show once the HUMO key exists, even if the uses have dropped to 0.
		if (PlayerPrefs.HasKey("HUMO")){
			this.h1.SetActive(true);
			this.h2.SetActive(true);
		}
		else{
			this.h1.SetActive(false);
			this.h2.SetActive(false);
		}
	}

	public virtual void FixedUpdate()
	{
		// Lerp by Time.deltaTime eases the camera toward the anchor instead of snapping to it.
		base.transform.rotation = Quaternion.Lerp(base.transform.rotation, this.POS.transform.rotation, Time.deltaTime);
		base.transform.position = Vector3.Lerp(base.transform.position, this.POS.transform.position, Time.deltaTime);
		this.Dinero.text = ("$ " + PlayerPrefs.GetInt("DINERO"));
		this.Dinero1.text = ("$ " + PlayerPrefs.GetInt("DINERO"));
		this.Score.text = PlayerPrefs.GetInt("PUNTAJE").ToString();
		this.Score1.text = PlayerPrefs.GetInt("PUNTAJE").ToString();
		// Turns cama on whenever x is at or below this coordinate; INI is the only place here that
		// turns it off.
		if (base.transform.position.x <= 11729.19f)
		{
			this.cama.active = true;
		}
		this.AB3D.text = ((int)this.valuetree3d.value).ToString();
		this.AB2D.text = ((int)this.valuetree2d.value).ToString();
		this.vision.text = ((int)this.valuecam.value).ToString();
	}

	public virtual void MAPA(){
		this.POS = this.posMAPA;
	}

	public virtual void INI(){
		this.POS = this.posIni;
		this.cama.active = false;
	}

	public virtual void config(){
		PlayerPrefs.SetFloat("treeDistance", this.valuetree2d.value);
		PlayerPrefs.SetFloat("treeBDistance", this.valuetree3d.value);
		PlayerPrefs.SetFloat("farClipPlane", this.valuecam.value);
		this.MAP.treeDistance = this.valuetree2d.value;
		this.MAP.treeBillboardDistance = this.valuetree3d.value;
		this.CameraP.farClipPlane = this.valuecam.value;
	}

	public virtual void EXIT(){
		Application.Quit();
	}

}
