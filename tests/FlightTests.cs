/*
 * Checks flight and the run's scoring through Play's text commands. Each test starts from New,
 * which wipes PlayerPrefs and rebuilds the scene. Most then call Fly, which picks a launch point,
 * calibrates at a tilt of -0.5 and leans to a given value. Time passes only through "run" commands
 * or Until, so every asserted position, timer and counter depends on those durations. Body and Run
 * read the Fisica and tree components on Player; Where reads its position.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The flight, its gestures, combos, crash, landing, return to the map and the run's scoring.</summary>
public class FlightTests
{
	/// <summary>
	/// These properties look the object up on every use, so they still reach the live components
	/// after New or Scene.Build makes a new scene.
	/// </summary>
	static Fisica Body => Get<Fisica>("Player");

	static tree Run => Get<tree>("Player");

	static Vector3 Where => Scene.Find("Player").transform.position;

	[Fact]
	public void LeaningForwardFliesWithTheHudShowingSpeedAndAltitude()
	{
		New();
		Fly();
		Do("run 0.98");
		// The height is read one frame before the labels, so the Altitud label must match the
		// whole-number height of the frame before.
		int height = (int)Where.y;
		Do("run 0.02");
		Assert.Matches("^[1-9][0-9]* : Km/H$", Label("Fisica.Velocidad"));
		Assert.Equal(height + "Mts", Label("Fisica.Altitud"));
		// The run must go forward past 6010 on z and stay below 250 on y.
		Assert.True(Where.y < 250 && Where.z > 6010);
		Assert.Equal(28f, Body.rotx.x, 2);
		Assert.Equal(0.2f, Body.tilt, 1);
	}

	[Fact]
	public void PitchIsClampedAndSidewaysTiltYawsAndRolls()
	{
		New();
		// A lean equal to the -0.5 calibration must give the pitch of 10; the later tilt of -1.2
		// must stop at 100.
		Fly(lean: "-0.5");
		Do("run 0.1");
		Assert.Equal(10f, Body.rotx.x);
		Do("tilt 0.1 -1.2", "run 0.1");
		Assert.Equal(100f, Body.rotx.x);
		Assert.Equal(-28f, Body.rotx.z, 2);
		Assert.True(Body.rotx.y > 10f);
		// The arm follows tilt exactly, and the leg must turn the opposite way at tilt / 2.3, to
		// five places.
		Assert.Equal(Body.tilt, Scene.Find("Fisica.Brazo1").transform.localRotation.y);
		Assert.Equal(-Body.tilt / 2.3f, Scene.Find("Fisica.Pierna2").transform.localRotation.y, 5);
	}

	[Fact]
	public void StrongLeanAddsATemporaryBoostThatWearsOffAlsoThroughTheLightBand()
	{
		New();
		Fly(new[] { "click Menu Izquierda" }, "-1.0");
		Do("run 0.1");
		Assert.True(Body.IncrementoActivado);
		Assert.Equal(20, Body.VelAdd);
		// A tilt of -0.6 for half a second must keep the boost at 20; it ends only after 12
		// seconds back at the calibration tilt.
		Do("tilt 0 -0.6", "run 0.5");
		Assert.Equal(20, Body.VelAdd);
		Do("tilt 0 -0.5", "run 12");
		Assert.False(Body.IncrementoActivado);
		Assert.Equal(0, Body.VelAdd);
		Assert.Equal(0f, Body.incrementoDragVel);
	}

	[Fact]
	public void BoostPushesUntilBoosted()
	{
		New();
		Fly(new[] { "click Menu Izquierda" });
		Do("run 2");
		Vector3 before = Where;
		Do("run 1");
		// Distance covered in one second before Boost, the baseline that the boosted second must
		// beat by more than 3 units.
		float plain = (Where - before).magnitude;
		Do("click Player Boost", "run 2");
		before = Where;
		Do("run 1");
		Assert.True((Where - before).magnitude > plain + 3f);
		Do("click Player Boosted");
		Assert.False(Body.boost);
	}

	[Fact]
	public void OnlyBothFingersUpOpenTheParachute()
	{
		New();
		Fly(new[] { "click Menu Izquierda" });
		// One finger up and one down opens nothing and puts both fingers back to 0. One "up" alone
		// also fails; only "up up" opens.
		Do("swipe up down", "run 0.1");
		Assert.False(Body.PARACAIDAS);
		Assert.Equal((0, 0), (Body.Finger1, Body.Finger2));
		Do("swipe up", "run 0.1");
		Assert.False(Body.PARACAIDAS);
		Do("swipe up up", "run 0.1");
		Assert.True(Body.PARACAIDAS);
		Assert.True(Shown("Fisica.paraC"));
		Assert.False(Shown("Fisica.wingsuit"));
	}

	[Fact]
	public void SecondFingerFiresTheJetpackOnlyWithFuelAndACancelClearsBoth()
	{
		New();
		Fly(new[] { "click Menu Izquierda" });
		ParticleSystem jet = Get<ParticleSystem>("Fisica.prop1");
		// Emission is turned off first, so the assertion sees only what the swipe switches on.
		// Without a PROP key the jet stays off.
		jet.enableEmission = false;
		Do("swipe up right", "run 0.1");
		Assert.False(jet.enableEmission);
		PlayerPrefs.SetInt("PROP", 3);
		Do("swipe up right", "run 0.1");
		Assert.True(jet.enableEmission);
		Do("swipe up cancel", "run 0.1");
		Assert.Equal((0, 0), (Body.Finger1, Body.Finger2));
		Assert.False(jet.enableEmission);
	}

	[Fact]
	public void ComboChainPaysTheRunWhenItsWindowRunsOut()
	{
		New();
		Fly(new[] { "click Menu Izquierda" });
		// Two COMBO clicks in a row count as one combo.
		Do("click Player COMBO", "click Player COMBO");
		Assert.Equal(1, Body.Combos);
		Do("run 1.1", "click Player PROXY true", "click Player COMBO", "run 1.1", "click Player COMBO");
		// The four products add up to 12, the same value that moves to Run.Dinero once 7 seconds
		// pass with no COMBO.
		Assert.Equal(1 * 2 + 1 * 2 + 2 * 2 + 2 * 2, Body.Dinero);
		Do("run 7");
		Assert.Equal(12, Run.Dinero);
		Assert.Equal((0, 0), (Body.Dinero, Body.Combos));
	}

	[Fact]
	public void CrashLosesTheRunRespawnsAndEveryThirdGoesBackToTheMap()
	{
		New();
		for (int crash = 1; crash <= 3; crash++)
		{
			// Derecha is picked only on the first pass; later passes fly again from the point the
			// map kept.
			Fly(crash == 1 ? new[] { "click Menu Derecha" } : new string[0], "-0.9");
			Assert.True(Until(() => Run.crash, 10));
			Assert.Equal((0, 0), (Run.Dinero, Run.Score));
			// No respawn within 1.9 seconds, then the body must be at 6000, 6000 on x and z within
			// another 0.2.
			Assert.False(Until(() => Where.z == 6000f, 1.9f));
			Assert.True(Until(() => Where.x == 6000f && Where.z == 6000f, 0.2f));
			Assert.True(Until(() => !Shown("Player"), 1.1f));
			Assert.Equal(crash < 3, Shown("Fisica.acelerometro"));
			// Ads.received keeps everything sent since New, so this only holds if the first two
			// crashes send no interstitial.
			Assert.Equal(crash == 3, Ads.received.Contains("CallInterstitial"));
			// Hidden again, so the next pass checks for a fresh show.
			Scene.Find("Fisica.acelerometro").SetActive(false);
		}
		Assert.Same(Get<MENU>("Menu").posMAPA, Get<MENU>("Menu").POS);
		Assert.True(Shown("Fisica.PCAM"));
	}

	[Fact]
	public void LandingSavesTheRunAndFireEndsItBackOnTheMap()
	{
		New();
		Fly();
		Do("run 6", "swipe up up");
		Assert.True(Until(() => Body.fade, 30));
		Assert.Contains("CallInterstitial", Ads.received);
		Assert.Equal("12", Label("tree.dineroArbol"));
		Assert.True(int.Parse(Label("tree.dineroF")) > 12 + 1);
		// The save starts at the first-start 15000, so the landing adds exactly the dineroF
		// amount.
		Assert.Equal(15000 + int.Parse(Label("tree.dineroF")), Saved("DINERO"));
		Do("run 1.5");
		// The flight count is saved only after a further 1.5 seconds, not at the moment of the
		// fade.
		Assert.Equal(1, Saved("vuelos"));
		Assert.True(Get<UnityEngine.UI.Image>("Fisica.fondo").color.a > 0.5f && Shown("Fisica.anim"));
		Do("fire", "run 1");
		Assert.False(Body.PARACAIDAS);
		Assert.Same(Get<MENU>("Menu").posMAPA, Get<MENU>("Menu").POS);
		Do("run 3");
		Assert.False(Shown("Player"));
		Assert.False(Shown("Fisica.anim"));
	}

	[Fact]
	public void ManualReturnGoesBackToTheMap()
	{
		New();
		Fly();
		Do("run 1", "click Player manuReturn");
		Assert.False(Shown("Player"));
		Assert.Contains("CallInterstitial", Ads.received);
		Assert.Same(Get<MENU>("Menu").posMAPA, Get<MENU>("Menu").POS);
	}

	[Fact]
	public void ClosePassesPayMoreWhenCloserWithTheMultiplierPer2500()
	{
		New();
		Fly();
		Scene.Find("Player").transform.position = new Vector3(6025, 200, 6050);
		Run.TempProP = 2600;
		Do("run 0.02");
		Assert.Equal(2, Run.multiply);
		int pass = Run.TempProP;
		// 55 / 6 is integer division, 9, so the pass total must grow by more than 9 in this one
		// frame.
		Assert.True(pass > 2600 + 55 / 6);
		// Integer division again: for example, a pass of 2610 gives 2610 * 2 / 100 = 52.
		Assert.Equal(pass * 2 / 100, Run.ProximiDin);
		Assert.Matches("^[0-9]+ Mts$", Label("tree.Distancia"));
		Assert.NotEqual(0f, Scene.Find("tree.cam").transform.localPosition.x);
		// Moving far off ends the pass: the score takes the pass times the multiplier of 2, and
		// the pass total goes back to 0.
		Scene.Find("Player").transform.position = new Vector3(6000, 200, 6500);
		Do("run 0.02");
		Assert.Equal(pass * 2, Run.Score);
		Assert.Equal(0, Run.TempProP);
		Assert.Equal(1, Body.Incremento);
	}

	[Fact]
	public void FiniAddsOneBonusPer12TreesAndStepsTheCountersDown()
	{
		New();
		PlayerPrefs.SetInt("NOCHE", 7);
		PlayerPrefs.SetInt("HUMO", 1);
		PlayerPrefs.SetInt("PROP", 2);
		Do("run 0.02", "click Player Iniciar");
		(Run.trees, Run.Dinero, Run.Score) = (36, 100, 70);
		Do("click Player Fini");
		// 36 trees give 36 / 12 = 3 bonus, on top of the 36 trees and 100 from the run.
		Assert.Equal(15000 + 100 + 36 + 3, Saved("DINERO"));
		Assert.Equal(70, Saved("PUNTAJE"));
		Assert.Equal("39", Label("tree.dineroArbolF"));
		Assert.Equal((0, 1, 6), (Saved("HUMO"), Saved("PROP"), Saved("NOCHE")));
		Assert.True(Shown("tree.mensajeHumo") && Shown("tree.mensajeProp"));
		Assert.Equal(Get<DiaNoche>("DiaNoche").colorNV, RenderSettings.ambientLight);
		// A second Fini with no Iniciar in between must not count NOCHE down again.
		Do("click Player Fini");
		Assert.Equal(6, Saved("NOCHE"));
		Do("click Player Iniciar", "click Player Fini");
		Assert.Equal((0, 0, 5), (Saved("HUMO"), Saved("PROP"), Saved("NOCHE")));
		Assert.False(Shown("tree.mensajeHumo") || Shown("tree.mensajeProp"));
	}

	[Fact]
	public void LostAndFinishDropTheRunAndStartBeginsOne()
	{
		New();
		Do("click Player START");
		(Run.trees, Run.Dinero, Run.Score) = (12, 50, 70);
		Do("click Player Lost", "click Player Iniciar", "click Player Fini");
		// Lost drops the run, so the following Fini adds nothing.
		Assert.Equal(15000 + 0, Saved("DINERO"));
		Do("click Player START");
		(Run.trees, Run.Dinero, Run.Score) = (12, 50, 70);
		Do("click Player Fini", "click Player START", "click Player Fini");
		// 12 trees give 12 / 12 = 1 bonus. The second START and Fini pair must add nothing more.
		Assert.Equal(15000 + 50 + 12 + 1, Saved("DINERO"));
		Do("click Player START");
		(Run.trees, Run.Dinero, Run.Score) = (12, 50, 70);
		Do("click Player Finish");
		Assert.True(Run.crash);
		Assert.Equal((0, 0, 0), (Run.trees, Run.Dinero, Run.Score));
	}
}
