/*
 * Scores a run by how close the object passes to nearby geometry. Each physics step it casts rays
 * in five local directions and builds a proximity streak while any hits within 55 units. During a
 * streak it sways the camera between two side anchors and sets the audio volume and a canvas
 * animation. When nothing is hit, the streak is banked into money and score. Fini saves the totals
 * to PlayerPrefs and counts down mission counters; Lost and Finish discard them; Iniciar or START
 * resume scoring.
 */
using UnityEngine;
using UnityEngine.UI;

public class tree : MonoBehaviour {
	public int trees;
	public int Score;
	public Text ScoreText;
	public Text proximity;
	public Text Distancia;
	public Text DineroText;
    public bool puede, crash;
	public int velocity, multiply = 1;
	RaycastHit hit;
	Vector3 down, left, right, forward, back;
    public Animator AnimCanvas;
    public float BlendAnimation;
    public int TempProP, Dinero, ProximiDin;
	public GameObject Send;
    public Text dineroF, dineroF1, dineroArbol, dineroArbolF;
	public Text PuntajeF;

	public float volu;
	public AudioSource AudioS;
	/// <summary>
	/// Places POST1 damp units to the camera's local +x and POST2 damp units to -x, so with damp
	/// 0.5 the sway spans camera x ± 0.5.
	/// </summary>
	public void Start(){
		AudioS.volume = 0.15f;
		POST1.transform.localPosition = cam.transform.localPosition;
		POST2.transform.localPosition = cam.transform.localPosition;
		Vector3 TempPos1 = POST1.transform.localPosition;
		TempPos1.x = POST1.transform.localPosition.x + damp;
		POST1.transform.localPosition = TempPos1;
		Vector3 TempPos2 = POST2.transform.localPosition;
		TempPos2.x = POST2.transform.localPosition.x - damp;
		POST2.transform.localPosition = TempPos2;
	}

	public void FixedUpdate(){
		// Inside FixedUpdate, Time.deltaTime is the fixed step, so volume moves a small fraction
		// from 0.2 toward the previous step's volu: with volu 11 and a 0.02 step it is about 0.42.
		AudioS.volume = Mathf.Lerp (0.2f, volu, Time.deltaTime);
		if (crash == false){
		ScoreText.text = Score.ToString();
		down = transform.TransformDirection (Vector3.down);
		left = transform.TransformDirection (Vector3.left);
		right = transform.TransformDirection (Vector3.right);
		forward = transform.TransformDirection (Vector3.forward);
		back = transform.TransformDirection (Vector3.back);

		// The || stops at the first ray that hits, so hit belongs to the first direction in the
		// order down, left, right, forward, back.
		if (Physics.Raycast (transform.position, down, out hit, 55) || Physics.Raycast (transform.position, left, out hit, 55) || Physics.Raycast (transform.position, right, out hit, 55) || Physics.Raycast (transform.position, forward, out hit, 55) || Physics.Raycast (transform.position, back, out hit, 55)){
            if (BlendAnimation>0){BlendAnimation -= 0.03f;}
			// Hits closer than 0.2 add nothing, which keeps each step's gain of 55 / distance at
			// most 275.
			if (hit.distance < 0.2f){
			}
			else{
				// At 5 units this adds 11 and shows "2 Mts". The proximity text uses the previous
				// multiply. With TempProP 3000, integer division gives multiply 5500 / 2500 = 2
				// and ProximiDin 3000 × 2 / 100 = 60.
				TempProP += (int)(55 / hit.distance);
				Distancia.text = (((int)(hit.distance / 2)).ToString () + " Mts");
				proximity.text = (TempProP.ToString () + " X" + multiply.ToString () + " $");
				multiply = (2500 + TempProP) / 2500;
				ProximiDin = TempProP * multiply / 100;
			}
            // A 55-unit ray cannot report more than 60, so the sway runs on every hit.
            if (hit.distance > 60){
			}
			else{
				// acum moves between 0 and 1, faster when the hit is closer: at 7 units each step
				// is about 0.10, roughly ten steps per sweep. Both ifs run in the same step, so
				// reaching 1 flips posDir and steps straight back down.
				if (posDir == -1) {
					acum += 0.7f/(hit.distance)+0.0013333333f;
					if (acum >= 1){posDir = 1;}
				}
				if (posDir == 1) {
					acum -= 0.7f/(hit.distance)+0.0013333333f;
					if (acum <= 0){posDir = -1;}
				}
				// acum 0 puts the camera at POST2 and acum 1 at POST1.
				float Xpos = Mathf.Lerp (POST2.transform.localPosition.x, POST1.transform.localPosition.x, acum);
				Vector3 TempCal = cam.transform.localPosition;
				TempCal.x = Xpos;
				cam.transform.localPosition = TempCal;
			}

			volu = 55 / hit.distance;

		}
		else{
            // With nothing in range, pending money and score are banked and the streak is cleared;
            // multiply is zeroed only after Score has used it.
            if (BlendAnimation < 1) { BlendAnimation += 0.03f; }
            // Sends the message only when a streak was pending.
            if (TempProP > 0) {Send.BroadcastMessage("PROXY", false);}
            Dinero += ProximiDin;
            DineroText.text = "$ " + Dinero.ToString();
            ProximiDin = 0;
            Score += TempProP * multiply;
            TempProP = 0;
            multiply = 0;
        }
            AnimCanvas.SetFloat("Speed", BlendAnimation);
        }
    }
	/// <summary>
	/// Each contact adds 12 to trees, so trees / 12 later counts contacts.
	/// </summary>
	void OnTriggerEnter (Collider col)
	{
		if (crash == false){
		trees += 12;
		Score += 50; 
        Dinero += 12;
		}
	}

	/// <summary>
	/// Adds coin to the run's money even when crash is set.
	/// </summary>
	public void ProxiDin(int coin){
            Dinero += coin;
        }
	/// <summary>
	/// Ends a run without saving; because crash is checked first, repeat calls do nothing.
	/// </summary>
	public void Lost()
    {
        if (crash == false)
        {
            crash = true;
            Dinero = 0;
            Score = 0;
            ProximiDin = 0;
            TempProP = 0;
            multiply = 0;
            trees = 0;
			AudioS.volume = 0.2f;
			volu = 0.2f;
			acum = 0;
        }
    }

    /// <summary>
    /// Resumes scoring and clears the mission flags, so Fini can update each counter again.
    /// </summary>
    public void Iniciar()
    {
        crash = false;
		verificaDN = false; verificaPR = false; verificaHU = false; verificaVU = false;
    }
    public bool verificaDN=false, verificaPR=false, verificaHU=false, verificaVU=false;

    /// <summary>
    /// Saves the run and updates missions once per run, because crash is set first.
    /// </summary>
    public void Fini()
    {
        if (crash == false)
        {
			crash = true;
			verificaDN = false; verificaPR = false; verificaHU = false;
			AudioS.volume = 0.2f;		
			dineroArbol.text = trees.ToString();
			// The bonus pays one per contact: 36 trees from 3 contacts pays 39.
			dineroArbolF.text = (trees + trees / 12).ToString();
			PuntajeF.text = Score.ToString();
			/* MENSAJE FINAL*/
			dineroF.text = (Dinero + trees + trees / 12).ToString();
			dineroF1.text = Dinero.ToString();
			/* MENSAJE DINERO */
			if (PlayerPrefs.HasKey("DINERO") && PlayerPrefs.HasKey("PUNTAJE")){
				int DineroTemp = PlayerPrefs.GetInt ("DINERO");
				PlayerPrefs.DeleteKey ("DINERO");
				PlayerPrefs.SetInt ("DINERO", Dinero + trees + trees / 12 + DineroTemp);
				Dinero = 0;
				int PuntajeTemp = PlayerPrefs.GetInt ("PUNTAJE");
				PlayerPrefs.DeleteKey ("PUNTAJE");
				PlayerPrefs.SetInt ("PUNTAJE", Score + PuntajeTemp);
				Score = 0;
			}
			else {
				PlayerPrefs.SetInt ("DINERO", Dinero + trees + trees / 12);
				PlayerPrefs.SetInt ("PUNTAJE", Score);
				Dinero = 0;
			}
			ProximiDin = 0;
			TempProP = 0;
			trees = 0;
			Score = 0;
			acum = 0;
			/* VERIFICACION DE MISIONES*/
			if (PlayerPrefs.HasKey("vuelos") && verificaVU == false){
				verificaHU = true;
				int vuelos = PlayerPrefs.GetInt ("vuelos");
				PlayerPrefs.SetInt ("vuelos", vuelos +1);
			}
			// HUMO drops by one per saved run; the step from 1 to 0 shows mensajeHumo, and any
			// value outside 1 to 3 becomes 0.
			if (PlayerPrefs.HasKey("HUMO")){
				int HUMO = PlayerPrefs.GetInt ("HUMO");
				if (HUMO == 3){
					verificaHU = true;
					PlayerPrefs.SetInt ("HUMO", 2);
					mensajeHumo.SetActive (false);
				}
				else if (HUMO == 2){
					verificaHU = true;
					PlayerPrefs.SetInt ("HUMO", 1);
					mensajeHumo.SetActive (false);
				}
				else if (HUMO == 1){
					verificaHU = true;
					PlayerPrefs.SetInt ("HUMO", 0);
					mensajeHumo.SetActive (true);
				}
				else {
					PlayerPrefs.SetInt ("HUMO", 0);
					mensajeHumo.SetActive (false);
					verificaHU = true;
				}
			}
			// verificaPR was cleared above, so exactly one branch runs. PROP counts down from 7,
			// shows mensajeProp when it reaches 1, and any other value becomes 0.
			if (PlayerPrefs.HasKey("PROP")){
				int PROP = PlayerPrefs.GetInt ("PROP");
				if (PROP == 7 && verificaPR == false){
					PlayerPrefs.SetInt ("PROP", 6);
					verificaPR = true;
					mensajeProp.SetActive (false);
				}
				else if (PROP == 6 && verificaPR == false){
					PlayerPrefs.SetInt ("PROP", 5);
					verificaPR = true;
					mensajeProp.SetActive (false);
				}
				else if (PROP == 5 && verificaPR == false){
					PlayerPrefs.SetInt ("PROP", 4);
					verificaPR = true;
					mensajeProp.SetActive (false);
				}
				else if (PROP == 4 && verificaPR == false){
					PlayerPrefs.SetInt ("PROP", 3);
					verificaPR = true;
					mensajeProp.SetActive (false);
				}
				else if (PROP == 3 && verificaPR == false){
					PlayerPrefs.SetInt ("PROP", 2);
					verificaPR = true;
					mensajeProp.SetActive (false);
				}
				else if (PROP == 2 && verificaPR == false){
					PlayerPrefs.SetInt ("PROP", 1);
					verificaPR = true;
					mensajeProp.SetActive (true);
				}
				else {
					PlayerPrefs.SetInt ("PROP", 0);
					mensajeProp.SetActive (false);
					verificaPR = true;
				}
			}
			// NOCHE drops by one from any value between 1 and 7 and is otherwise left unchanged.
			if (PlayerPrefs.HasKey("NOCHE") && verificaDN == false){
				int DN = PlayerPrefs.GetInt ("NOCHE");
				if (DN == 7 && verificaDN == false){
					PlayerPrefs.SetInt ("NOCHE", 6);
					verificaDN = true;
				}
				else if (DN == 6 && verificaDN == false){
					PlayerPrefs.SetInt ("NOCHE", 5);
					verificaDN = true;
				}
				else if (DN == 5 && verificaDN == false){
					PlayerPrefs.SetInt ("NOCHE", 4);
					verificaDN = true;
				}
				else if (DN == 4 && verificaDN == false){
					PlayerPrefs.SetInt ("NOCHE", 3);
					verificaDN = true;
				}
				else if (DN == 3 && verificaDN == false){
					PlayerPrefs.SetInt ("NOCHE", 2);
					verificaDN = true;
				}
				else if (DN == 2 && verificaDN == false){
					PlayerPrefs.SetInt ("NOCHE", 1);
					verificaDN = true;
				}
				else if (DN == 1 && verificaDN == false){
					PlayerPrefs.SetInt ("NOCHE", 0);
					verificaDN = true;
				}
			}

			// Sends LIGHT to DIAN and its children once the counters are saved.
			DIAN.BroadcastMessage("LIGHT");
        }
    }
    /// <summary>
    /// Unlike Lost, this resets everything without checking crash and sets the volume to 0.15.
    /// </summary>
    public void Finish(){
        crash = true;
		AudioS.volume = 0.15f;
		acum = 0;
		Dinero = 0;
		Score = 0;
		ProximiDin = 0;
		TempProP = 0;
		multiply = 0;
		trees = 0;
    }
    /// <summary>
    /// Resumes scoring but leaves the mission flags, money and trees untouched.
    /// </summary>
    public void START(){
        crash = false;
        ProximiDin = 0;
        Score = 0;
    }
	/// <summary>
	/// -1 means acum is rising toward 1, and 1 means it is falling toward 0.
	/// </summary>
	public int posDir = -1;
	public float acum;
	public float damp = 0.5f;
	public GameObject POST1, POST2;
	public GameObject cam;

	public GameObject pub;
    public GameObject mensajeProp, mensajeHumo;
    public GameObject DIAN;
}
