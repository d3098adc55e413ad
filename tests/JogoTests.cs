/*
 * Drives the menu scene through Program one command line at a time, as its console would, and
 * checks engine objects, Player's static fields and captured console output against what the two
 * plug-in stubs do. The constructor's Iniciar clears and rebuilds GameObject.all before each test,
 * but neither Program nor the engine stub clears Application.quit, the files in saves/ or other
 * statics.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using Xunit;

// The engine's state is static, so the tests stay in this one class, where they run one after another.
public class JogoTests {

	public JogoTests ()
	{
		Program.Iniciar ();
	}

	static string Saida (string linha)
	{
		StringWriter saida = new StringWriter ();
		Console.SetOut (saida);
		Program.Executar (linha);
		return saida.ToString ();
	}

	[Fact]
	public void EscapeMostraEEscondeOPainelQueCancelaEscondeESairFecha ()
	{
		GameObject painel = GameObject.Find ("PainelSair");
		Assert.False (painel.activeSelf);
		// Press makes esc read as down in only the first of the 50 frames that Executar runs, so
		// each esc command toggles the panel once.
		Program.Executar ("esc");
		Assert.True (painel.activeSelf);
		Program.Executar ("esc");
		Assert.False (painel.activeSelf);
		Program.Executar ("esc");
		Program.Executar ("COntroladormenuinicio.Fecharjogo false");
		Assert.False (painel.activeSelf);
		Program.Executar ("COntroladormenuinicio.Fecharjogo true");
		Assert.True (Application.quit);
	}

	[Fact]
	public void JogarCarregaMenuFases ()
	{
		Program.Executar ("COntroladormenuinicio.Btnplay");
		Assert.Equal ("MenuFases", SceneManager.loaded);
	}

	[Fact]
	public void CameraVaiAoPlayerAosPoucosEOCentraliza ()
	{
		GameObject camera = GameObject.Find ("Main Camera");
		GameObject.Find ("Player").transform.position = new Vector3 (3, 4, 0);
		PlayerLoop.Frame ();
		Assert.InRange (camera.transform.position.x, 0.01f, 2.99f);
		Program.Executar ("move 3 4");
		Vector3 ponto = camera.GetComponent<Camera> ().WorldToViewportPoint (new Vector3 (3, 4, 0));
		// With the stub's 10-unit view, a point maps to 0.5 only when the camera's x and y equal
		// its own, as in (3 - 3) / 10 + 0.5, so this checks that the camera has settled over the
		// player.
		Assert.Equal (0.5f, ponto.x, 0.001f);
		Assert.Equal (0.5f, ponto.y, 0.001f);
	}

	[Fact]
	public void ParticulasFicamNoPlayer ()
	{
		Program.Executar ("move 2 1");
		Assert.Equal (new Vector3 (2, 1, 0), GameObject.Find ("Particulas").transform.position);
	}

	[Fact]
	public void PropagandaCarregadaEMostradaOuPedidaDeNovo ()
	{
		Assert.True ((bool)Program.Executar ("Admob.Carregourpropaganda"));
		Assert.Contains ("shown", Saida ("Admob.Mostarpropaganda"));
		Assert.False ((bool)Program.Executar ("Admob.Carregourpropaganda"));
		// Show spends the stub's interstitial, so nothing is loaded here and nothing prints. The
		// next call shows an ad again, so this call is expected to request a new one.
		Assert.DoesNotContain ("shown", Saida ("Admob.Mostarpropaganda"));
		Assert.Contains ("shown", Saida ("Admob.Mostarpropaganda"));
	}

	[Fact]
	public void EntraAoIniciar ()
	{
		Assert.True ((bool)Program.Executar ("Google_PlayGames.Estalogado"));
	}

	[Fact]
	public void SalvaELeOsVinteCamposDoPlayer ()
	{
		Player.Moedastotal = 7;
		Player.bloqueiofases = 3;
		for (int i = 1; i <= 9; i++) {
			Player.vetpontos[i] = i + 0.5f;
			Player.vetmoedas[i] = 10 * i;
		}
		Program.Executar ("Google_PlayGames.OpenSave true");
		Player.Moedastotal = Player.bloqueiofases = 0;
		Array.Clear (Player.vetpontos);
		Array.Clear (Player.vetmoedas);
		Program.Executar ("Google_PlayGames.OpenSave false");
		Assert.Equal (7, Player.Moedastotal);
		Assert.Equal (3, Player.bloqueiofases);
		for (int i = 1; i <= 9; i++) {
			Assert.Equal (i + 0.5f, Player.vetpontos[i]);
			Assert.Equal (10 * i, Player.vetmoedas[i]);
		}
	}

	[Fact]
	public void RankingMostraAMelhorPontuacao ()
	{
		Program.Executar ("Google_PlayGames.Setarrankinf 50 fase1");
		Program.Executar ("Google_PlayGames.Setarrankinf 20 fase1");
		Assert.Contains ("fase1: 50", Saida ("Google_PlayGames.ExibirRanking fase1"));
	}

	[Fact]
	public void ConquistaPublicadaAparece ()
	{
		Program.Executar ("Google_PlayGames.PublicarConquistas primeira");
		Assert.Contains ("primeira: 100", Saida ("Google_PlayGames.CarregarConquistas"));
	}

	[Fact]
	public void SemEntrarNaoSalvaNemPublica ()
	{
		Player.Moedastotal = 1;
		Program.Executar ("Google_PlayGames.OpenSave true");
		// A fresh platform starts signed out and Social now points at it, so the save of 2 and the
		// achievement are expected to be dropped. Moedastotal ending at 1 means that Login reads
		// back the save written with 1.
		PlayGamesPlatform.InitializeInstance (new PlayGamesClientConfiguration.Builder ().EnableSavedGames ().Build ());
		PlayGamesPlatform.Activate ();
		Player.Moedastotal = 2;
		Program.Executar ("Google_PlayGames.OpenSave true");
		Program.Executar ("Google_PlayGames.PublicarConquistas primeira");
		Program.Executar ("Google_PlayGames.Login");
		Assert.Equal (1, Player.Moedastotal);
		Assert.DoesNotContain ("primeira", Saida ("Google_PlayGames.CarregarConquistas"));
	}
}
