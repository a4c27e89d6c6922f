/*
 * Flies a rigidbody glider from device tilt and two-finger swipes, with a parachute mode, crash
 * resets, combo money and an end-of-run fade. The tilt reading d = -Input.acceleration.z - posIni,
 * taken against the baseline that UpdateAcce stores, drives everything. Update turns d into drag
 * and forward-speed targets and reads swipes into Finger1/Finger2 codes. FixedUpdate turns those
 * codes into actions, applies drag, force and rotation to the rigidbody, runs the fade and writes
 * the HUD. Collisions, combos and menu steps talk to other objects through BroadcastMessage on
 * send, pub and MAP.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class Fisica : MonoBehaviour {

	public float DragVelocity;

	public float DragAngular;

	public float Velocity;

	public int VelAdd;

	public int rota;

	public int minVel;

	public int maxVel = 70;

	public string mensaje = string.Empty;

	public float count;

	/// <summary>
	/// Baseline for every tilt reading, set only by UpdateAcce; until that runs, tilt is measured
	/// from zero.
	/// </summary>
	private float posIni;

	public float VelPorcentaje;

	/// <summary>
	/// Added on top of DragVelocity when rigidbody.drag is set; AddTempVel holds it at 0.2 during a
	/// speed burst and sets it to 0 afterwards.
	/// </summary>
	public float incrementoDragVel = 0.2f;

	public float incrementoTempVel = 20f;

	public int TiempoIncremento = 12;

	public bool IncrementoActivado;

	/// <summary>
	/// Euler target for the body: x is pitch clamped to 10..100, y is yaw that builds up from
	/// sideways tilt, z is roll from sideways tilt.
	/// </summary>
	public Vector3 rotx = new Vector3(0f, 10f, 0f);

	public float tilt;

	public string til;

	/// <summary>
	/// Swipe code from CalcularDir1: 1 up, 2 down, 3 right, 4 left. FixedUpdate clears it to 0 once
	/// it has been paired with Finger2.
	/// </summary>
	public int Finger1;

	public int Finger2;

	public Vector2 finger1In;

	public Vector2 finger1Out;

	public Vector2 finger2In;

	public Vector2 finger2Out;

	public int Combos;

	public bool ComboIni;

	/// <summary>
	/// Combo countdown in seconds-like units, lowered by 0.01 each physics step; COMBO sets it to
	/// 3, so a combo lasts 300 steps.
	/// </summary>
	public float tiempo;

	public bool puede = true;

	public bool boost;

	public string Direccion = string.Empty;

	public string Direccion1 = string.Empty;

	public GameObject Brazo1;

	public GameObject Brazo2;

	public GameObject Pierna1;

	public GameObject Pierna2;

	public bool crash;

	public GameObject cam;

	public GameObject cam1;

	public GameObject camPCPos;

	public GameObject caminiPos;

	public UnityEngine.UI.Text Velocidad;

	public UnityEngine.UI.Text Altitud;

	public int Dinero;

	public int Incremento;

	public GameObject send;

	public GameObject iniPos;

	public GameObject paraC;

	public GameObject wingsuit;

	public bool PARACAIDAS;

	/// <summary>
	/// Base forward force, to which VelAdd times tilt is added each physics step while the
	/// parachute is closed.
	/// </summary>
	public float velocityEver = 28f;

	public GameObject MenuCam;

	public Animator Estadistica;

	public UnityEngine.UI.Image fondo;

	public bool fade;

	public GameObject anim;

	public GameObject fondo1;

	public GameObject MAPA;

	public bool puede1;

	public GameObject can1;

	public GameObject can2;

	/// <summary>
	/// 1 while the parachute is open and 0 otherwise; in Update it raises both the targets and the
	/// rates of the drag and speed easing.
	/// </summary>
	public float DragPRC;

	public AudioSource AudipSour;

	public bool usingProp;

	public ParticleSystem prop1;

	public ParticleSystem prop2;

	public GameObject hu1;

	public GameObject hu2;

	public int fuerzaProp = 12;

	public GameObject propulsor;

	public GameObject acelerometro;

	/// <summary>
	/// Crashes since the last return to the map; the third one sends the player back.
	/// </summary>
	public int Veces;

	public GameObject PCAM;

	public AudioSource Paud;

	public GameObject MAP;

	public GameObject pub;

	/// <summary>
	/// Set by UpdateAcce when calibration happened with z &lt;= 0; pitch is then measured from
	/// AcceDown instead of posIni.
	/// </summary>
	public bool PosAcceDown;

	public float AcceDown;

	/// <summary>
	/// Resets the PUBLICIDAD pref, and sets velocityEver to 40 in place of the field's default of
	/// 28.
	/// </summary>
	public virtual void Start(){
		PlayerPrefs.SetInt("PUBLICIDAD", 0);
		velocityEver = 40f;
	}

	public virtual void Update(){
		// For any forward tilt (d >= 0), speed eases toward 10 and drag toward 0.5 + DragPRC
		// before the band checks below can override them in the same frame.
		if (-Input.acceleration.z - this.posIni >= 0f)
		{
			this.velocityEver = Mathf.Lerp(this.velocityEver, 10f, Time.deltaTime * 0.01f);
			this.DragVelocity = Mathf.Lerp(this.DragVelocity, 0.5f + this.DragPRC, Time.deltaTime * 0.02f + this.DragPRC / 30f);
		}
		// Bands of d: under 0.05 nothing more happens; up to 0.2 lowers drag and grows VelAdd; up
		// to 0.4 aims speed at 84; up to 0.9 aims speed at 90 and starts a burst; above 0.9
		// nothing more happens. For example, d = 0.3 takes the second band.
		if (-Input.acceleration.z - this.posIni < 0.05f)
		{
		}
		else if (-Input.acceleration.z - this.posIni <= 0.2f)
		{
			this.DragVelocity = Mathf.Lerp(this.DragVelocity, 0.44f, Time.deltaTime);
			this.mensaje = "1";
			this.VelAdd = (int)Mathf.Lerp(this.VelAdd, 60f, Time.deltaTime * 0.1f);
		}
		else if (-Input.acceleration.z - this.posIni <= 0.4f)
		{
			this.DragVelocity = Mathf.Lerp(this.DragVelocity, 0.43f, Time.deltaTime);
			this.velocityEver = Mathf.Lerp(this.velocityEver, 84f + this.DragPRC, Time.deltaTime * 0.05f + this.DragPRC / 4f);
			this.mensaje = "1q";
		}
		else if (-Input.acceleration.z - this.posIni <= 0.9f)
		{
			this.velocityEver = Mathf.Lerp(this.velocityEver, 90f, Time.deltaTime * 0.05f + this.DragPRC / 4f);
			this.DragVelocity = Mathf.Lerp(this.DragVelocity, 0.4f + this.DragPRC, Time.deltaTime);
			this.mensaje = "13";
			// Started on every frame in this band; the IncrementoActivado guard in AddTempVel
			// makes extra starts end at once while a burst runs.
			StartCoroutine(this.AddTempVel());
		}

		// deltaPosition is stored when a touch begins and when it ends, and their difference is
		// classified as a swipe direction.
		if (Input.touchCount > 0){
			if (Input.GetTouch(0).phase == TouchPhase.Began){
				this.finger1In = Input.GetTouch(0).deltaPosition;
			}
			if (Input.GetTouch(0).phase == TouchPhase.Ended){
				this.finger1Out = Input.GetTouch(0).deltaPosition;
				this.CalcularDir1(this.finger1Out - this.finger1In);
			}
			// A second touch fires the propulsor only when the PROP pref is nonzero: it turns on
			// both emitters and applies one upward relative force of fuerzaProp.
			if (Input.touchCount > 1 && Input.GetTouch(1).phase == TouchPhase.Began && PlayerPrefs.GetInt("PROP") != 0){
				this.finger2In = Input.GetTouch(1).deltaPosition;
				this.prop1.enableEmission = true;
				this.prop2.enableEmission = true;
				base.rigidbody.AddRelativeForce(Vector3.up * this.fuerzaProp);
			}
			if (Input.touchCount > 1 && Input.GetTouch(1).phase == TouchPhase.Ended){
				this.finger2Out = Input.GetTouch(1).deltaPosition;
				this.CalcularDir2(this.finger2Out - this.finger2In);
			}
			if (Input.GetTouch(0).phase == TouchPhase.Canceled)
			{
				this.finger1In = Input.GetTouch(0).deltaPosition;
			}
			// Cancelling the second touch clears both swipe codes and stops both emitters.
			if (Input.touchCount > 1 && Input.GetTouch(1).phase == TouchPhase.Canceled)
			{
				this.finger1In = Input.GetTouch(0).deltaPosition;
				this.Finger1 = 0;
				this.Finger2 = 0;
				this.prop1.enableEmission = false;
				this.prop2.enableEmission = false;
			}
		}
	}

	/// <summary>
	/// Runs the paired swipe codes before the physics. Only both fingers up (1,1) does anything: it
	/// opens the parachute. The other listed pairs only clear the codes, and unlisted pairs keep
	/// their codes until a new swipe overwrites them.
	/// </summary>
	public virtual void FixedUpdate(){
		if (this.PARACAIDAS)
		{
			this.DragPRC = 1f;
			this.can1.SetActive(false);
			this.can2.SetActive(false);
			this.propulsor.SetActive(false);
			this.hu1.SetActive(false);
			this.hu2.SetActive(false);
		}
		else
		{
			this.DragPRC = 0f;
			this.can1.SetActive(true);
			this.can2.SetActive(true);
			if (this.Finger1 == 1 && this.Finger2 == 1)
			{
				this.Finger1 = 0;
				this.Finger2 = 0;
				this.Paracaidas();
			}
			if (this.Finger1 == 3 && this.Finger2 == 4)
			{
				this.Finger1 = 0;
				this.Finger2 = 0;
			}
			if (this.Finger1 == 3 && this.Finger2 == 3)
			{
				this.Finger1 = 0;
				this.Finger2 = 0;
			}
			if (this.Finger1 == 4 && this.Finger2 == 4)
			{
				this.Finger1 = 0;
				this.Finger2 = 0;
			}
			if (this.Finger1 == 1 && this.Finger2 == 2)
			{
				this.Finger1 = 0;
				this.Finger2 = 0;
			}
			if (this.Finger1 == 2 && this.Finger2 == 1)
			{
				this.Finger1 = 0;
				this.Finger2 = 0;
			}
			if (this.Finger1 == 2 && this.Finger2 == 2)
			{
				this.Finger1 = 0;
				this.Finger2 = 0;
			}
		}
		// While crash is set, drag, force, rotation, the fade and the HUD are all frozen, which
		// covers the three-second crash reset.
		if (!this.crash)
		{
			base.rigidbody.drag = this.DragVelocity + this.incrementoDragVel;
			base.rigidbody.angularDrag = this.DragAngular;
			// Fire1 during the end-of-run fade ends the run: it tells send to Finish, switches to
			// the menu camera and restores the wingsuit state.
			if (Input.GetButtonDown("Fire1") && this.fade)
			{
				this.fade = false;
				this.send.BroadcastMessage("Finish");
				this.MenuCam.SetActive(true);
				this.cam.SetActive(false);
				this.velocityEver = 28f;
				this.PARACAIDAS = false;
				this.wingsuit.SetActive(true);
				this.paraC.SetActive(false);
				this.puede1 = true;
			}
			// Fading in raises alpha by 0.01 per physics step, so going from 0 to 1 takes 100
			// steps. Fading out lowers it, and when it reaches 0 with puede1 set, the player is
			// reset to wingsuit mode and this object is deactivated.
			if (this.fade)
			{
				if (this.fondo.color.a >= 1f)
				{
					Color color = this.fondo.color;
					color.a = 1f;
					this.fondo.color = color;
				}
				else
				{
					Color color = this.fondo.color;
					color.a = this.fondo.color.a + 0.01f;
					this.fondo.color = color;
					this.anim.SetActive(true);
					this.fondo1.SetActive(true);
					this.Estadistica.SetBool("CERRAR", false);
				}
			}
			else if (this.fondo.color.a <= 0f)
			{
				Color color = this.fondo.color;
				color.a = 0f;
				this.fondo.color = color;
				this.fondo1.SetActive(false);
				this.anim.SetActive(false);
				if (this.puede1)
				{
					this.PARACAIDAS = false;
					this.puede1 = false;
					this.DragPRC = 0f;
					this.paraC.SetActive(false);
					this.wingsuit.SetActive(true);
					this.acelerometro.SetActive(false);
					this.AudipSour.Play();
					base.gameObject.SetActive(false);
				}
			}
			else
			{
				Color color = this.fondo.color;
				color.a = this.fondo.color.a - 0.01f;
				this.fondo.color = color;
				this.Estadistica.SetBool("CERRAR", true);
			}
			// With the parachute open, forward force is only 15 × d. Otherwise it is velocityEver
			// + VelAdd × d; for example, 40 + 20 × 0.5 = 50.
			if (this.PARACAIDAS)
			{
				this.cam1.transform.localPosition = Vector3.Lerp(this.cam1.transform.localPosition, this.camPCPos.transform.localPosition, Time.deltaTime);
				base.rigidbody.AddRelativeForce(Vector3.forward * (15f * (-Input.acceleration.z - this.posIni)));
			}
			else if (!this.PARACAIDAS)
			{
				base.rigidbody.AddRelativeForce(Vector3.forward * (this.velocityEver + this.VelAdd * (-Input.acceleration.z - this.posIni)));
			}
			// Once the countdown drops below zero, the combo closes: Dinero is sent as ProxiDin
			// and both the money and the combo count reset. A value of exactly zero stays idle.
			if (this.tiempo > 0f)
			{
				this.tiempo -= 0.01f;
			}
			else if (this.tiempo < 0f)
			{
				this.tiempo = 0f;
				this.ComboIni = false;
				this.send.BroadcastMessage("ProxiDin", this.Dinero);
				this.Dinero = 0;
				this.Combos = 0;
			}
			// Arm spread target: -0.1 above d = 0.3, 0.5 for backward tilt, and 0.5 - 2d between
			// them. That middle line runs from 0.5 at d = 0 to -0.1 at d = 0.3, so the three cases
			// join without a jump.
			if ((-Input.acceleration.z - this.posIni) * 2f > 0.6f)
			{
				this.tilt = Mathf.Lerp(this.tilt, -0.1f, Time.deltaTime);
			}
			else if ((-Input.acceleration.z - this.posIni) * 2f < 0f)
			{
				this.tilt = Mathf.Lerp(this.tilt, 0.5f, Time.deltaTime);
			}
			else
			{
				this.tilt = Mathf.Lerp(this.tilt, (Input.acceleration.z + this.posIni) * 2f + 0.5f, Time.deltaTime);
			}
			// tilt is written straight into the quaternion's y component, not into an Euler angle.
			// The arms mirror each other, and the legs use tilt/2.3.
			Quaternion arm1 = this.Brazo1.transform.localRotation;
			arm1.y = this.tilt;
			this.Brazo1.transform.localRotation = arm1;
			Quaternion arm2 = this.Brazo2.transform.localRotation;
			arm2.y = -this.tilt;
			this.Brazo2.transform.localRotation = arm2;
			Quaternion leg1 = this.Pierna1.transform.localRotation;
			leg1.y = this.tilt / 2.3f;
			this.Pierna1.transform.localRotation = leg1;
			Quaternion leg2 = this.Pierna2.transform.localRotation;
			leg2.y = -this.tilt / 2.3f;
			this.Pierna2.transform.localRotation = leg2;
			// Pitch is d × 280 with a floor of 10; for example, d = 0.2 gives 56 degrees.
			if (!this.PosAcceDown){
				if ((-Input.acceleration.z - this.posIni) * 280f > 10f){
					this.rotx.x = ((-Input.acceleration.z - this.posIni) * 280f);
				}
				else{
					this.rotx.x = 10f;
				}
			}
			else if (this.PosAcceDown){
				if (this.transform.rotation.x > 10f){
					this.rotx.x = 10f;
				}
				else{
					this.rotx.x = ((-Input.acceleration.z - this.AcceDown) * 280f);
				}
			}
			// Yaw grows by 7 per unit of sideways tilt each step, and roll follows it at -280
			// times. The rigidbody eases toward the target by Time.deltaTime per step instead of
			// snapping to it.
			this.rotx.x = Mathf.Clamp(this.rotx.x, 10f, 100f);
			this.rotx.y = this.rotx.y + Input.acceleration.x * 7f;
			this.rotx.z = -Input.acceleration.x * 280f;
			Quaternion target = Quaternion.Euler(this.rotx);
			base.rigidbody.MoveRotation(Quaternion.Lerp(base.rigidbody.rotation, target, Time.deltaTime));
			this.til = target.ToString();
			if (this.boost)
			{
				base.rigidbody.AddRelativeForce(Vector3.forward * 20f);
				base.rigidbody.AddRelativeForce(Vector3.up * 5f);
			}
			// Displayed speed is the velocity magnitude × 2.5, truncated; for example, 20 gives
			// 50.
			this.Velocidad.text = ((int)((base.rigidbody.velocity.magnitude * 2.5f)) + " : Km/H");
			this.Altitud.text = ((int)(base.transform.position.y) + "Mts");
		}
	}

	/// <summary>
	/// Unity runs this as a coroutine. Without the parachute, any contact is a crash: physics
	/// freezes, after 2 s the body moves to iniPos, after 1 more s state resets, and the third
	/// crash returns to the map. With the parachute open, contact counts as a landing and starts
	/// the end fade that FixedUpdate runs.
	/// </summary>
	public virtual System.Collections.IEnumerator OnCollisionEnter(Collision col){
		if (!this.PARACAIDAS)
		{
			this.crash = true;
			base.rigidbody.drag = 0f;
			this.send.BroadcastMessage("Lost");
			yield return new WaitForSeconds(2f);
			base.transform.rotation = this.iniPos.transform.rotation;
			base.transform.position = this.iniPos.transform.position;
			yield return new WaitForSeconds(1f);
			base.rigidbody.drag = 0.7f;
			this.Dinero = 0;
			this.rotx.y = 0f;
			this.rotx.x = 0f;
			this.rotx.z = 0f;
			this.crash = false;
			this.velocityEver = 40f;
			this.Veces++;
			if (this.Veces == 3)
			{
				this.Veces = 0;
				this.pub.BroadcastMessage("CallInterstitial");
				PlayerPrefs.SetInt("PUBLICIDAD", 0);
				this.MAP.BroadcastMessage("MAPA");
				this.PCAM.SetActive(true);
				this.Paud.Play();
				base.gameObject.SetActive(false);
			}
			else
			{
				this.acelerometro.SetActive(true);
			}
			this.active = false;
		}
		else if (this.PARACAIDAS)
		{
			this.pub.BroadcastMessage("CallInterstitial");
			this.fade = true;
			this.DragPRC = 1f;
			this.send.BroadcastMessage("Fini");
		}
		this.prop1.enableEmission = false;
		this.prop2.enableEmission = false;
	}

	/// <summary>
	/// Boost and Boosted switch the extra forward and upward push that FixedUpdate adds while boost
	/// is true.
	/// </summary>
	public virtual void Boost(){
		this.boost = true;
	}

	public virtual void Boosted(){
		this.boost = false;
	}

	/// <summary>
	/// The first call opens a combo; each later call within the 3-unit window pays Combos × (2 +
	/// Incremento) and restarts the window. For example, Combos = 2 and Incremento = 1 pays 6.
	/// puede blocks further calls for one second after each accepted call.
	/// </summary>
	public virtual System.Collections.IEnumerator COMBO(){
		if (this.puede)
		{
			if (!this.ComboIni)
			{
				this.tiempo = 3f;
				this.Combos++;
				this.ComboIni = true;
				this.puede = false;
			}
			else
			{
				this.Dinero += this.Combos * 2 + this.Combos * this.Incremento;
				this.tiempo = 3f;
				this.Combos++;
			}
			this.puede = false;
			yield return new WaitForSeconds(1f);
			this.puede = true;
		}
	}

	/// <summary>
	/// Only one burst runs at a time: it adds incrementoTempVel to VelAdd for TiempoIncremento
	/// seconds, then subtracts the same amount.
	/// </summary>
	public virtual System.Collections.IEnumerator AddTempVel(){
		if (!this.IncrementoActivado)
		{
			this.IncrementoActivado = true;
			this.incrementoDragVel = 0.2f;
			this.VelAdd = (int)(this.VelAdd + this.incrementoTempVel);
			yield return new WaitForSeconds(this.TiempoIncremento);
			this.incrementoDragVel = 0f;
			this.VelAdd = (int)(this.VelAdd - this.incrementoTempVel);
			this.IncrementoActivado = false;
		}
	}

	/// <summary>
	/// Flips signs so that both components become magnitudes, then the larger one picks the axis
	/// and the original sign picks the way. A zero component counts as negative. For example, (-30,
	/// 10) becomes (30, 10), which gives izquierda and code 4. Equal magnitudes, including no
	/// movement, leave Finger1 unchanged.
	/// </summary>
	public virtual void CalcularDir1(Vector2 Dir1){
		bool signoX = false;
		bool signoY = false;
		if (Dir1.x < 0f){
			signoX = false;
		}
		else if (Dir1.x > 0f){
			signoX = true;
		}
		if (Dir1.y < 0f){
			signoY = false;
		}
		else if (Dir1.y > 0f){
			signoY = true;
		}
		if (signoX && signoY){
		}
		else if (signoX && !signoY){
			Dir1.y = -Dir1.y;
		}
		else if (!signoX && signoY){
			Dir1.x = -Dir1.x;
		}
		else if (!signoX && !signoY){
			Dir1.y = -Dir1.y;
			Dir1.x = -Dir1.x;
		}
		if (Dir1.x < Dir1.y){
			if (signoY){
				this.Direccion = "arriba";
				this.Finger1 = 1;
			}
			else{
				this.Direccion = "abajo";
				this.Finger1 = 2;
			}
		}
		else if (Dir1.x > Dir1.y){
			if (signoX){
				this.Direccion = "derecha";
				this.Finger1 = 3;
			}
			else{
				this.Direccion = "izquierda";
				this.Finger1 = 4;
			}
		}
	}

	/// <summary>
	/// Same classification for the second touch, writing Direccion1 and Finger2.
	/// </summary>
	public virtual void CalcularDir2(Vector2 Dir1){
		bool signoX = false;
		bool signoY = false;
		if (Dir1.x < 0f){
			signoX = false;
		}
		else if (Dir1.x > 0f){
			signoX = true;
		}
		if (Dir1.y < 0f){
			signoY = false;
		}
		else if (Dir1.y > 0f){
			signoY = true;
		}
		if (signoX && signoY){
		}
		else if (signoX && !signoY){
			Dir1.y = -Dir1.y;
		}
		else if (!signoX && signoY){
			Dir1.x = -Dir1.x;
		}
		else if (!signoX && !signoY){
			Dir1.y = -Dir1.y;
			Dir1.x = -Dir1.x;
		}
		if (Dir1.x < Dir1.y){
			if (signoY){
				this.Direccion1 = "arriba";
				this.Finger2 = 1;
			}
			else{
				this.Direccion1 = "abajo";
				this.Finger2 = 2;
			}
		}
		else if (Dir1.x > Dir1.y){
			if (signoX){
				this.Direccion1 = "derecha";
				this.Finger2 = 3;
			}
			else{
				this.Direccion1 = "izquierda";
				this.Finger2 = 4;
			}
		}
	}

	/// <summary>
	/// Sets the per-combo bonus used by COMBO: 2 when distance is true, 1 otherwise.
	/// </summary>
	public virtual void PROXY(bool distance){
		if (distance){
			this.Incremento = 2;
		}
		else{
			this.Incremento = 1;
		}
	}

	/// <summary>
	/// Opens the parachute: sets higher drag and swaps the wingsuit model for the parachute model;
	/// FixedUpdate then sets DragPRC to 1 on every step.
	/// </summary>
	public virtual void Paracaidas(){
		this.fondo.active = false;
		this.PARACAIDAS = true;
		this.DragVelocity = 1.3f;
		this.paraC.SetActive(true);
		this.wingsuit.SetActive(false);
		this.fondo.active = true;
	}

	/// <summary>
	/// Stops the end fade, puts the flight camera back at its start position and tells MAP to show
	/// the map.
	/// </summary>
	public virtual void Finish(){
		this.fade = false;
		this.cam1.transform.localPosition = this.caminiPos.transform.localPosition;
		this.MAP.BroadcastMessage("MAPA");
	}

	/// <summary>
	/// Calibration: stores the current reading as the zero-tilt baseline. posIni is set on both
	/// paths, but AcceDown and PosAcceDown only when z &lt;= 0.
	/// </summary>
	public virtual void UpdateAcce()
	{
		if (Input.acceleration.z <= 0f)
		{
			this.posIni = -Input.acceleration.z;
			this.AcceDown = -Input.acceleration.z;
			this.PosAcceDown = true;
		}
		else
		{
			this.posIni = -Input.acceleration.z;
			this.PosAcceDown = false;
		}
		this.pub.BroadcastMessage("CallAD");
		this.cam1.transform.localPosition = this.caminiPos.transform.localPosition;
	}

	/// <summary>
	/// Same exit as the third crash, but called directly; it also stops the propulsor emitters.
	/// </summary>
	public virtual void manuReturn()
	{
		this.Veces = 0;
		this.pub.BroadcastMessage("CallInterstitial");
		PlayerPrefs.SetInt("PUBLICIDAD", 0);
		this.MAP.BroadcastMessage("MAPA");
		this.PCAM.SetActive(true);
		this.Paud.Play();
		base.gameObject.SetActive(false);
		this.prop1.enableEmission = false;
		this.prop2.enableEmission = false;
	}

}
