/*
 * Relabels a fixed set of Unity UI Text components with English strings when Change is called with
 * true. With false it leaves them untouched, so each keeps whatever text it already shows, such as
 * the value saved in the scene. The components are public serialized fields assigned in the
 * Inspector and grouped by name prefix. Change writes them one after another in a single pass, and
 * nothing else in the class reads or writes them. Update has no body.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Being a Serializable MonoBehaviour, it must sit on a GameObject, and its Text references are set
/// in the Inspector rather than in code.
/// </summary>
[Serializable]
public class Language : MonoBehaviour
{
	/// <summary>
	/// Fields starting with accele_ hold labels and hint messages. Their numbering runs 1 to 9 and
	/// then 11 to 17, and Change writes exactly those members, so a new message needs both a field
	/// here and a matching line in Change.
	/// </summary>
	public Text accele_paracaidas;

	public Text accele_propulsor;

	public Text accele_touchtext;

	public Text accele_mensajes1;

	public Text accele_mensajes2;

	public Text accele_mensajes3;

	public Text accele_mensajes4;

	public Text accele_mensajes5;

	public Text accele_mensajes6;

	public Text accele_mensajes7;

	public Text accele_mensajes8;

	public Text accele_mensajes9;

	public Text accele_mensajes11;

	public Text accele_mensajes12;

	public Text accele_mensajes13;

	public Text accele_mensajes14;

	public Text accele_mensajes15;

	public Text accele_mensajes16;

	public Text accele_mensajes17;

	/// <summary>
	/// The PUNTAJE_ group only receives static captions in this class; any figures shown beside
	/// them are not set here.
	/// </summary>
	public Text PUNTAJE_dinTotal;

	public Text PUNTAJE_TextDinero;

	public Text PUNTAJE_TextPuntaje;

	public Text PUNTAJE_TextProximad;

	public Text PUNTAJE_dinBonos;

	public Text PUNTAJE_TextIncrementoArboles;

	public Text PUNTAJE_dinTOCAContinuar;

	public Text PUNTAJE_humoAgotado;

	public Text PUNTAJE_propAgotado;

	/// <summary>
	/// The MenuInicio_ fields cover several menus. Some of them share a caption, so the same string
	/// is written to more than one component.
	/// </summary>
	public Text MenuInicio_tienda;

	public Text MenuInicio_menu_volar;

	public Text MenuInicio_menu_tienda;

	public Text MenuInicio_menu_creditos;

	public Text MenuInicio_menu_graficos;

	public Text MenuInicio_menu_salir;

	public Text MenuInicio_menu_extras;

	public Text MenuInicio_menu_extras_Beta;

	public Text MenuInicio_menu_Dinero_Gratis;

	public Text MenuInicio_menu_Dinero_Gratis1;

	public Text MenuInicio_Tienda_Menu;

	public Text MenuInicio_Tienda_trajes;

	public Text MenuInicio_Tienda_Propulsores;

	public Text MenuInicio_Tienda_Mapa;

	public Text MenuInicio_Tienda_Humo;

	public Text MenuInicio_config_av3d;

	public Text MenuInicio_config_AB2D;

	public Text MenuInicio_config_AB3D;

	public Text MenuInicio_config_VISION;

	public Text MenuInicio_config_av2d;

	public Text MenuInicio_config_dv;

	public Text MenuInicio_config_backbX;

	public Text MenuInicio_Humo_Menu;

	public Text MenuInicio_Humo_Color;

	public Text MenuInicio_Humo_Comprar;

	public Text MenuInicio_Humo_uso;

	public Text MenuInicio_Humo_cambiaColor;

	public Text MenuInicio_Humo_equipado;

	public Text MenuInicio_Trajes_Tienda;

	public Text MenuInicio_Trajes_Comprar;

	public Text MenuInicio_Trajes_equipado;

	public Text MenuInicio_Trajes_equipar;

	public Text MenuInicio_Propulsor_Tienda;

	public Text MenuInicio_Propulsor_Comprar;

	public Text MenuInicio_Propulsor_equipado;

	public Text MenuInicio_Propulsor_recargar;

	public Text MenuInicio_Propulsor_cargado;

	public Text MenuInicio_Propulsor_noequip;

	public Text MenuInicio_Propulsor_text;

	public Text MenuInicio_Propulsor_Menu;

	public Text MenuInicio_Propulsor_globos;

	public Text MenuInicio_Propulsor_dia;

	public Text MenuInicio_Propulsor_linterna;

	public Text MenuInicio_Globos_Menu;

	public Text MenuInicio_Globos_equipado;

	public Text MenuInicio_Globos_text;

	public Text MenuInicio_Globos_comprar;

	public Text MenuInicio_DiaN_Menu;

	public Text MenuInicio_DiaN_Comprar;

	public Text MenuInicio_DiaN_equipado;

	public Text MenuInicio_DiaN_text;

	public Text MenuInicio_DiaN_Gratis;

	public Text MenuInicio_Linterna_Menu;

	public Text MenuInicio_Linterna_Comprar;

	public Text MenuInicio_Linterna_equipado;

	public Text MenuInicio_Linterna_uso;

	public Text MenuInicio_Linterna_text;

	public Text MenuInicio_Extras_Menu;

	public Text MenuInicio_Extras_ver;

	public Text MenuInicio_Actualizacion_vuelos;

	public Text MenuInicio_dinero_Ver_Video;

	/// <summary>
	/// The MApa_ and Cube_ labels follow the same pattern: one field and one assignment in Change.
	/// </summary>
	public Text MApa_Iniciar;

	public Text MApa_Text;

	public Text MApa_Comprar;

	public Text Cube_C1_text;

	public Text Cube_C1_altura;

	public Text Cube_C1_puntaje;

	public Text Cube_C2_proximidad;

	public Text Cube_C2_distancia;

	/// <summary>
	/// This field is assigned last in Change, so it is the first to keep its old text if an earlier
	/// assignment throws.
	/// </summary>
	public Text menuPrincipal;

	/// <summary>
	/// Takes a flag rather than a language code: true applies the English strings, and false does
	/// nothing. Calling it again with true rewrites the same values, so repeated calls leave the
	/// same result. It performs no lookup or caching.
	/// </summary>
	public virtual void Change(bool valor)
	{
		// Only the true branch exists, so a false argument leaves every label as it was.
		if (valor == true)
		{
			// Assignments run in declaration order with no null checks. An unassigned field throws
			// NullReferenceException here or below, and every later label in the list keeps its
			// previous text.
			accele_paracaidas.text = "Parachute";
			accele_propulsor.text = "JetPack";
			accele_touchtext.text = "take a comfortable position and Touches to initiate";
			accele_mensajes1.text = "Soon special suits";
			accele_mensajes2.text = "More than 40 sites to fly";
			accele_mensajes3.text = "ly near the trees to gain more money";
			// The amount is a literal inside the message. It is not read from any game value, so
			// changing a payout elsewhere does not update this text.
			accele_mensajes4.text = "12$ per tree";
			accele_mensajes5.text = " bursts the Globes and unblocks the Extras";
			accele_mensajes6.text = "It uses the propellent to avoid to hit in proximity. Availably in the shop";
			accele_mensajes7.text = "in the night the globes shine";
			accele_mensajes8.text = "Mode night in alfa";
			accele_mensajes9.text = "improves the lantern to avoid distant obstacles in way in the night";
			accele_mensajes11.text = "Between more nearby to the soil, more money you will win";
			accele_mensajes12.text = "buy more suits in the shop";
			accele_mensajes13.text = "buy the smoke of colors and chooses the one that more you like";
			accele_mensajes14.text = "You can change a day in way in the night, but the remaining days will get lost";
			accele_mensajes15.text = "The globes are distribute you for the whole map";
			accele_mensajes16.text = "400 km2 To overfly";
			accele_mensajes17.text = "The highest beak measures 6 km";
			PUNTAJE_dinTotal.text = "TOTAL";
			// Leading, trailing and inner spaces in strings like this one are kept exactly as
			// written, so they count toward the caption's rendered width.
			PUNTAJE_TextDinero.text = "Cash  ";
			PUNTAJE_TextPuntaje.text = "Score";
			PUNTAJE_TextProximad.text = "Proximity : $";
			PUNTAJE_dinBonos.text = "Bonus";
			PUNTAJE_TextIncrementoArboles.text = "Trees + increase    per    quantity";
			PUNTAJE_dinTOCAContinuar.text = "Touch to continue";
			PUNTAJE_humoAgotado.text = "Exhausted smoke";
			PUNTAJE_propAgotado.text = "JetPack Exhausted";
			MenuInicio_tienda.text = "Shop";
			MenuInicio_menu_volar.text = "Fly";
			MenuInicio_menu_tienda.text = "Shop";
			MenuInicio_menu_creditos.text = "Credits";
			MenuInicio_menu_graficos.text = "Graphics";
			MenuInicio_menu_salir.text = "Exit";
			MenuInicio_menu_extras.text = "Extras";
			MenuInicio_menu_extras_Beta.text = "Beta";
			MenuInicio_menu_Dinero_Gratis.text = "Free Cash";
			MenuInicio_menu_Dinero_Gratis1.text = "Free Cash";
			MenuInicio_Tienda_Menu.text = "Menu";
			MenuInicio_Tienda_trajes.text = "Skins";
			MenuInicio_Tienda_Propulsores.text = "JetPack";
			MenuInicio_Tienda_Mapa.text = "Map";
			MenuInicio_Tienda_Humo.text = "Smoke";
			MenuInicio_config_av3d.text = "Trees - Visible 3D";
			// These three meter labels all receive the same word. They are separate components,
			// and each needs its own assignment.
			MenuInicio_config_AB2D.text = "Meters";
			MenuInicio_config_AB3D.text = "Meters";
			MenuInicio_config_VISION.text = "Meters";
			MenuInicio_config_av2d.text = "Trees - Visible 2D";
			MenuInicio_config_dv.text = "distance of vision";
			MenuInicio_config_backbX.text = "Back";
			MenuInicio_Humo_Menu.text = "Shop";
			MenuInicio_Humo_Color.text = "Color";
			MenuInicio_Humo_Comprar.text = "Buy";
			MenuInicio_Humo_uso.text = "Remaining uses";
			MenuInicio_Humo_cambiaColor.text = "change the color to your taste";
			MenuInicio_Humo_equipado.text = "Equiped";
			MenuInicio_Trajes_Tienda.text = "Shop";
			MenuInicio_Trajes_Comprar.text = "Buy";
			MenuInicio_Trajes_equipado.text = "Equiped";
			MenuInicio_Trajes_equipar.text = "Equip ";
			MenuInicio_Propulsor_Tienda.text = "Shop";
			MenuInicio_Propulsor_Comprar.text = "Buy";
			MenuInicio_Propulsor_equipado.text = "Equiped";
			MenuInicio_Propulsor_recargar.text = "Charge";
			MenuInicio_Propulsor_cargado.text = "Charged";
			MenuInicio_Propulsor_noequip.text = "No Equiped";
			MenuInicio_Propulsor_text.text = "Into Flight it slides a finger to the left side and other one to the right to activate";
			MenuInicio_Propulsor_Menu.text = "Shop";
			MenuInicio_Propulsor_globos.text = "Globes";
			MenuInicio_Propulsor_dia.text = "   Day-Night";
			MenuInicio_Propulsor_linterna.text = "  Lanterns";
			MenuInicio_Globos_Menu.text = "Shop";
			MenuInicio_Globos_equipado.text = "Equiped";
			MenuInicio_Globos_text.text = "On having bought it you unblock globes that allow you to acquire new characteristics, it checks in Extras...";
			MenuInicio_Globos_comprar.text = "Buy";
			MenuInicio_DiaN_Menu.text = "Shop";
			// The DiaN buy label and the DiaN equipped label receive the same word here.
			MenuInicio_DiaN_Comprar.text = "Change";
			MenuInicio_DiaN_equipado.text = "Change";
			MenuInicio_DiaN_text.text = "On Having changed to Night if you have unblocked the globes, automatic they were shining";
			MenuInicio_DiaN_Gratis.text = "Free";
			MenuInicio_Linterna_Menu.text = "Shop";
			MenuInicio_Linterna_Comprar.text = "Upgrade";
			MenuInicio_Linterna_equipado.text = "To the maximum";
			MenuInicio_Linterna_uso.text = "Distance :  ";
			MenuInicio_Linterna_text.text = "Without a good lighting, more difficult it will be to maneuver";
			MenuInicio_Extras_Menu.text = "Menu";
			MenuInicio_Extras_ver.text = "see";
			MenuInicio_Actualizacion_vuelos.text = "Next Update: More skins. More accessories. Suit of Ally. Suit of Squirrel. Suit of Eagle. More power (Jetpack).";
			MenuInicio_dinero_Ver_Video.text = "Watch video";
			MApa_Iniciar.text = "Fly";
			MApa_Text.text = "Menu";
			MApa_Comprar.text = "Buy";
			Cube_C1_text.text = "Velocity";
			Cube_C1_altura.text = "Altitude";
			Cube_C1_puntaje.text = "Score";
			Cube_C2_proximidad.text = "Proximity";
			Cube_C2_distancia.text = "Distance";
			menuPrincipal.text = "Menu";
		}
	}

	/// <summary>
	/// This per-frame callback is empty, so it has no effect on this class's behaviour.
	/// </summary>
	public virtual void Update()
	{
	}
}
