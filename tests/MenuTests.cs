/*
 * Checks the menu side: the screen timeout, Language labels, the studio link, the menu camera,
 * graphics settings, the first-start save and the Mapa launch points. Tests that call Scene.Build
 * without clearing PlayerPrefs check what survives a restart. The "run 0.02" after each build lets
 * the new scene's start-up code run before anything is read.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The screen, the labels, the studio page, the main menu and the map of launch points.</summary>
public class MenuTests
{
	[Fact]
	public void ScreenStaysAwakeOnceItsSceneStarts()
	{
		// Not New, so sleepTimeout can be set after the build but before the scene's first frame
		// runs.
		PlayerPrefs.DeleteAll();
		Scene.Build();
		Screen.sleepTimeout = 0;
		Do("run 0.02");
		Assert.Equal(-1, Screen.sleepTimeout);
	}

	[Fact]
	public void ChangeWritesEnglishOnlyWhenAsked()
	{
		New();
		Do("click Language Change false");
		// A Text starts with an empty string, so an empty label means nothing was written.
		Assert.Equal("", Label("Language.accele_paracaidas"));
		Do("click Language Change true");
		Assert.Equal("Parachute", Label("Language.accele_paracaidas"));
		Assert.Equal("take a comfortable position and Touches to initiate", Label("Language.accele_touchtext"));
		Assert.Equal("Menu", Label("Language.menuPrincipal"));
	}

	[Fact]
	public void StudioPageGoesToThePlatform()
	{
		New();
		// Cleared so the assertion only sees the URL from this click.
		Application.openedURL = null;
		Do("click Studio Url");
		Assert.StartsWith("https://", Application.openedURL);
	}

	[Fact]
	public void MenuCameraEasesToTheMapAndBackAndShowsSavedMoney()
	{
		New();
		Transform menu = Scene.Find("Menu").transform, map = Get<MENU>("Menu").posMAPA, start = Get<MENU>("Menu").posIni;
		Do("click Menu MAPA", "run 2");
		float toMap = (map.position - menu.position).magnitude;
		Do("run 2");
		// The distance to the map must still shrink after the first two seconds, so the camera
		// eases there rather than jumping.
		Assert.True((map.position - menu.position).magnitude < toMap);
		Assert.True(Shown("MENU.cama"));
		Do("click Menu INI");
		Assert.False(Shown("MENU.cama"));
		Do("run 2");
		Assert.True((start.position - menu.position).magnitude < (map.position - start.position).magnitude);
		Assert.Equal("$ 15000", Label("MENU.Dinero"));
		Assert.Equal("0", Label("MENU.Score1"));
	}

	[Fact]
	public void GraphicsSettingsApplyAndComeBackOnTheNextStart()
	{
		New();
		// Defaults before any settings are saved.
		Assert.Equal(300f, Get<Terrain>("MENU.MAP").treeDistance);
		Assert.Equal(12f, Get<Terrain>("MENU.MAP").treeBillboardDistance);
		Do("set MENU.valuetree2d 500", "set MENU.valuetree3d 20", "set MENU.valuecam 2000", "click Menu config");
		Assert.Equal(500f, Get<Terrain>("MENU.MAP").treeDistance);
		Assert.Equal(2000f, Get<Camera>("MENU.CameraP").farClipPlane);
		// PlayerPrefs are kept across this rebuild, so the slider, terrain and label values must
		// come back from the save.
		Scene.Build();
		Do("run 0.02");
		Assert.Equal(20f, Get<UnityEngine.UI.Slider>("MENU.valuetree3d").value);
		Assert.Equal(20f, Get<Terrain>("MENU.MAP").treeBillboardDistance);
		Assert.Equal("2000", Label("MENU.vision"));
	}

	[Fact]
	public void SmokeTrailsShowOnlyOnceSmokeWasBoughtAndExitQuits()
	{
		New();
		Assert.False(Shown("MENU.h1"));
		// Smoke costs 2300 in ShopTests, so the first-start 15000 is enough to buy it here.
		Do("click Humo Comprar");
		Scene.Build();
		Do("run 0.02");
		Assert.True(Shown("MENU.h1") && Shown("MENU.h2"));
		// Commands.Run must return false for the exit click.
		Assert.False(Commands.Run("click Menu EXIT", System.IO.TextWriter.Null));
	}

	[Fact]
	public void FirstStartSetsUpTheSaveOnce()
	{
		New();
		Assert.Equal(15000, Saved("DINERO"));
		Assert.Equal(1, Saved("trajes"));
		Assert.True(PlayerPrefs.HasKey("vuelos") && PlayerPrefs.HasKey("PUNTAJE"));
		// The second start must keep this value rather than resetting it to 15000.
		PlayerPrefs.SetInt("DINERO", 70);
		Scene.Build();
		Do("run 0.02");
		Assert.Equal(70, Saved("DINERO"));
	}

	[Fact]
	public void PointsWrapBothWays()
	{
		New();
		Mapa map = Get<Mapa>("Menu");
		// From point 0, Izquierda wraps to 2 and Derecha back to 0, so there are three points.
		Do("click Menu Izquierda");
		Assert.Equal(2, map.punto);
		Do("click Menu Derecha");
		Assert.Equal(0, map.punto);
		Do("click Menu Derecha", "click Menu Derecha", "click Menu Derecha");
		Assert.Equal(0, map.punto);
	}

	[Fact]
	public void LockedPointCostsItsHeightAndIsBoughtOnlyWithEnoughMoney()
	{
		New();
		Do("run 0.02");
		Assert.Equal("$ 400", Label("Mapa.Precio"));
		Assert.True(Shown("Mapa.comprar"));
		PlayerPrefs.SetInt("DINERO", 399);
		// 399 is one short of the 400 price, so nothing is taken and Punto0 stays 0.
		Do("click Menu Comprar", "run 0.02");
		Assert.Equal(399, Saved("DINERO"));
		Assert.Equal(0, Saved("Punto0"));
		PlayerPrefs.SetInt("DINERO", 1000);
		Do("click Menu Comprar", "run 0.02");
		// 1000 - 400 = 600: exactly the shown price is taken.
		Assert.Equal(600, Saved("DINERO"));
		Assert.True(Shown("Mapa.disp"));
		Assert.False(Shown("Mapa.comprar"));
	}

	[Fact]
	public void VolarPutsPlayerAndPivotOnThePointShowsOneTipAndMapaReopensIt()
	{
		New();
		Do("click Menu Derecha", "click Menu Volar", "run 0.02");
		Vector3 point = Scene.Find("Punto1").transform.position;
		Assert.Equal(point, Scene.Find("Player").transform.position);
		Assert.Equal(point, Scene.Find("Pivot").transform.position);
		Assert.Single(Enumerable.Range(0, 3), i => Shown("Mapa.msn" + i));
		Assert.Equal(1, Saved("PUNTO"));
		Assert.Equal(-20f, Scene.Find("Mapa.puntoRadar").transform.localPosition.x, 3);
		// After browsing to another point, MAPA must reopen the point saved by Volar.
		Do("click Menu Derecha", "click Menu MAPA");
		Assert.Equal(1, Get<Mapa>("Menu").punto);
	}

	[Fact]
	public void EveryTipCanBeShown()
	{
		New();
		HashSet<int> seen = new HashSet<int>();
		// Over 200 presses of Volar, each of the three tips must be shown at least once.
		for (int n = 0; n < 200; n++)
		{
			Do("click Menu Volar");
			seen.UnionWith(Enumerable.Range(0, 3).Where(i => Shown("Mapa.msn" + i)));
		}
		Assert.Equal(3, seen.Count);
	}
}
