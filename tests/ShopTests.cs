/*
 * Checks the shops for suits, jetpack, smoke, balloons, night and the flashlight against the saved
 * PlayerPrefs. Each purchase is tried first with the first-start 15000, or too little, and must
 * change nothing. Money is then set to a known amount, so the remainder shows the exact price
 * taken. A "run" after each click lets the shops refresh their shown objects and labels.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>The shops for suits, jetpack, smoke, balloons, night and the flashlight.</summary>
public class ShopTests
{
	[Fact]
	public void SuitsBrowseBuyEquipAndReturnToTheEquippedOne()
	{
		New();
		Trajes shop = Get<Trajes>("Trajes");
		// From suit 0, Izquierda wraps to 2, so there are three suits.
		Do("click Trajes Izquierda");
		Assert.Equal(2, shop.punto);
		Do("click Trajes Derecha", "click Trajes Derecha", "click Trajes Comprar", "run 0.06");
		Assert.Equal((15000, 0), (Saved("DINERO"), Saved("Traje1")));
		Assert.True(Shown("Trajes.comprar"));
		// The material shows the browsed suit even before it is bought.
		Assert.Same(shop.Puntos[1], shop.mat.mainTexture);
		PlayerPrefs.SetInt("DINERO", 30000);
		Do("click Trajes Comprar", "run 0.06");
		// 30000 - 5000 = 25000 taken. The suit becomes current and the owned count goes from 1 to
		// 2.
		Assert.Equal((5000, 1, 1, 2), (Saved("DINERO"), Saved("Traje1"), Saved("ActualTraje"), Saved("trajes")));
		Assert.True(Shown("Trajes.equipado"));
		Assert.Equal("Trajes : 2", Label("Mapa.trajes"));
		Do("click Trajes Izquierda", "run 0.06");
		Assert.True(Shown("Trajes.equipar"));
		Do("click Trajes Equipar", "click Trajes Derecha", "click Trajes Actual");
		// Actual brings browsing back to the equipped suit 0 after Derecha moved away.
		Assert.Equal((0, 0), (Saved("ActualTraje"), shop.punto));
	}

	[Fact]
	public void JetpackBuyAndRechargeFillToSixOnlyWithEnoughMoney()
	{
		New();
		Do("click Propulsor Comprar", "run 0.02");
		Assert.False(PlayerPrefs.HasKey("PROP"));
		Assert.True(Shown("Propulsor.comprar") && Shown("Propulsor.noequip"));
		PlayerPrefs.SetInt("DINERO", 20000);
		Do("click Propulsor Comprar", "run 0.02");
		// 20000 - 2500 = 17500 taken, and the tank is full at 6.
		Assert.Equal((6, 2500), (Saved("PROP"), Saved("DINERO")));
		Assert.True(Shown("Propulsor.med7") && Shown("Propulsor.cargado"));
		Assert.Equal(Color.green, Get<Image>("Propulsor.medd7").color);
		PlayerPrefs.SetInt("PROP", 1);
		Do("click Propulsor Recarga", "run 0.02");
		// 2500 left is not enough to recharge, so PROP stays 1.
		Assert.Equal(1, Saved("PROP"));
		// With 1 fuel, bars 1 and 2 show and bar 3 stays hidden: fuel plus one bars.
		Assert.True(Shown("Propulsor.recargar") && Shown("Propulsor.med2"));
		Assert.False(Shown("Propulsor.med3"));
		Assert.Equal(Color.red, Get<Image>("Propulsor.med1").color);
		PlayerPrefs.SetInt("DINERO", 5000);
		Do("click Propulsor Recarga", "run 0.02");
		// The recharge takes all 5000 and fills back to 6.
		Assert.Equal((6, 0), (Saved("PROP"), Saved("DINERO")));
	}

	[Theory]
	[InlineData(0, false, false)]
	[InlineData(3, true, false)]
	public void JetpackGaugeShowsFuelPlusOneBars(int fuel, bool yellow, bool fifth)
	{
		New();
		PlayerPrefs.SetInt("PROP", fuel);
		Do("run 0.02");
		Assert.Equal(fuel > 0, Shown("Propulsor.med2") && Shown("Propulsor.par1"));
		Assert.Equal(yellow, Shown("Propulsor.med4"));
		Assert.Equal(fifth, Shown("Propulsor.med5"));
		// Bar 1 is red at 0 fuel and at 1 fuel, and yellow at 3.
		Assert.Equal(yellow ? Color.yellow : Color.red, Get<Image>("Propulsor.med1").color);
	}

	[Fact]
	public void SmokeGivesOneUseAndTheSliderPicksItsColour()
	{
		New();
		PlayerPrefs.SetInt("DINERO", 2299);
		Do("click Humo Comprar", "run 0.02");
		// 2299 is one short, so nothing is saved and nothing is taken.
		Assert.Equal((0, 2299), (Saved("HUMO"), Saved("DINERO")));
		Assert.False(Shown("Humo.part1"));
		PlayerPrefs.SetInt("DINERO", 2300);
		Do("click Humo Comprar", "set Humo.slid 250", "run 0.02");
		Assert.Equal((1, 0), (Saved("HUMO"), Saved("DINERO")));
		Assert.Equal("Usos restantes : 1", Label("Humo.USOS"));
		Assert.True(Shown("Humo.part1") && Shown("Humo.equipado") && Shown("Humo.slid"));
		// A slider value of 250 must give the colour halfway from blue to yellow.
		Assert.Equal(Color.Lerp(Color.blue, Color.yellow, 0.5f), Get<ParticleSystem>("Humo.part4").startColor);
	}

	[Fact]
	public void BalloonsAppearWhenBoughtAndEachCountsOnce()
	{
		New();
		Do("click Globos Comprar", "run 0.02");
		Assert.False(Shown("Globo"));
		PlayerPrefs.SetInt("DINERO", 40000);
		Do("click Globos Comprar", "run 0.02");
		// 40000 - 5000 = 35000 taken.
		Assert.Equal(5000, Saved("DINERO"));
		Assert.True(Shown("Globo") && Shown("Globos.equip"));
		Fly();
		Assert.True(Until(() => Saved("GLOBOSNUM") == 1, 6));
		Assert.True(Get<AudioSource>("Globo").isPlaying);
		// The same balloon entered again must not raise the saved count.
		Do("click Globo OnTriggerEnter", "run 0.02");
		Assert.Equal(1, Saved("GLOBOSNUM"));
		Assert.Equal("Globos : 1", Label("Mapa.globos"));
	}

	[Fact]
	public void NightIsBoughtChangedBackGivenAfterAVideoAndTheSceneFollows()
	{
		New();
		DiaNoche night = Get<DiaNoche>("DiaNoche");
		Do("click DiaNoche Comprar", "run 0.02");
		Assert.False(PlayerPrefs.HasKey("NOCHE"));
		Assert.Equal(0.5f, night.sol.intensity);
		PlayerPrefs.SetInt("DINERO", 25000);
		Do("click DiaNoche Comprar", "run 0.02");
		// 25000 taken in full, for 7 uses of the night.
		Assert.Equal((7, 0), (Saved("NOCHE"), Saved("DINERO")));
		Assert.Equal("Actual : Noche 7", Label("DiaNoche.estado"));
		Assert.Equal((0f, Color.black), (night.sol.intensity, RenderSettings.fogColor));
		Assert.Same(night.skyN, RenderSettings.skybox);
		Assert.Equal(night.color2, night.part.startColor);
		Assert.True(Shown("DiaNoche.lint") && Shown("DiaNoche.equip"));
		Assert.Equal(Color.white, night.l7.color);
		Do("click DiaNoche INI");
		Assert.Equal(night.colorN, RenderSettings.ambientLight);
		Do("click DiaNoche LIGHT");
		Assert.Equal(night.colorNV, RenderSettings.ambientLight);
		Do("click DiaNoche Cambiar", "run 0.02");
		// Changing back to day restores the sun and day light and hides the flashlight, while the
		// night stays saved.
		Assert.Equal((0.5f, night.colorD, Color.black), (night.sol.intensity, RenderSettings.ambientLight, night.l1.color));
		Assert.False(Shown("DiaNoche.lint"));
		Do("click DiaNoche Video", "click DiaNoche AddMoney", "run 0.02");
		// After the video, 1 use and 1000 are saved, starting from the 0 left by the purchase, and
		// the night skybox is back.
		Assert.Equal((1, 1000), (Saved("NOCHE"), Saved("DINERO")));
		Assert.Contains("Activar", Ads.received);
		Assert.Same(night.skyN, RenderSettings.skybox);
	}

	[Fact]
	public void FlashlightLevelsTakeTheNextPriceAndRange()
	{
		New();
		linterna light = Get<linterna>("Linterna");
		Do("run 0.02");
		Assert.Equal("Distancia : 90", Label("linterna.estado"));
		Do("click Linterna Comprar", "click Linterna Comprar", "run 0.04");
		// Two levels take all 15000, and the range label goes from 90 to 150.
		Assert.Equal((2, 0), (Saved("LINTERNA"), Saved("DINERO")));
		Assert.Equal("Distancia : 150", Label("linterna.estado"));
		Do("click Linterna Comprar");
		// With no money left, a third purchase must leave the level at 2.
		Assert.Equal((2, 2), (Saved("LINTERNA"), light.lint));
		Scene.Build();
		light = Get<linterna>("Linterna");
		PlayerPrefs.SetInt("DINERO", 40000);
		Do("run 0.02", "click Linterna Comprar", "run 0.02");
		// 40000 - 20000 = 20000 for level 3, range 450. Level 4 then takes the rest, reaches range
		// 600 and shows the maximum.
		Assert.Equal((3, 20000, 450f), (Saved("LINTERNA"), Saved("DINERO"), light.luz.range));
		Assert.True(Shown("linterna.mejorar"));
		Do("click Linterna Comprar", "run 0.02");
		Assert.Equal((4, 0, 600f), (Saved("LINTERNA"), Saved("DINERO"), light.luz.range));
		Assert.True(Shown("linterna.maximo"));
		Assert.False(Shown("linterna.mejorar"));
	}
}
