/*
 * Connects to Google Play Games and keeps the player's progress in one cloud saved game. Start
 * configures and activates the platform with saved games enabled, then signs in; a successful
 * sign-in opens the save for reading. OpenSave sets the shared issaving flag before the
 * asynchronous open, and SavedGameOpen uses it to either commit a freshly built string or read the
 * stored bytes. The static Player fields are turned into a pipe-separated text by GetSaveString
 * and restored by LoadSaveString. Leaderboard and achievement methods pass straight through to the
 * platform.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

public class Google_PlayGames : MonoBehaviour {

	string nomeusuario;
	/// <summary>
	/// Set only inside the sign-in callback, so it stays false until authentication answers.
	/// </summary>
	bool logado;
	/// <summary>
	/// Tells SavedGameOpen, which runs later, whether the open was for writing or reading.
	/// </summary>
	bool issaving;

	// Use this for initialization
	void Start () {

		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder ()
			.EnableSavedGames ()
			.Build ();

		PlayGamesPlatform.InitializeInstance (config);

		PlayGamesPlatform.DebugLogEnabled = true;

		PlayGamesPlatform.Activate ();


		if (!logado) 
		{

			Login ();
		
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Login ()
	{
		// Asynchronous; on success the cloud save is loaded at once, overwriting the in-memory
		// Player values.
		Social.localUser.Authenticate ((bool sucesso) => 
			{
				if(sucesso)
				{	//Conectou
					logado =true;

					OpenSave(false);
					
				}
				else
				{	//nao conectou
					logado= false;
				}
			}
		);
	}

	public bool Estalogado()
	{
		return logado;
	}

	public void ExibirRanking(string idRank)
	{

		PlayGamesPlatform.Instance.ShowLeaderboardUI (idRank);

	}

	public void Setarrankinf(int pontos, string idranking)
	{

		// The report result is ignored, so a failed score upload is silent.
		Social.ReportScore (pontos,idranking ,(bool sucesso)=> {});
	}

	public void CarregarConquistas()
	{
		Social.ShowAchievementsUI ();

	}

	public void PublicarConquistas (string idconquista)
	{
		if (Social.localUser.authenticated) {
		
			// A progress of 100 reports the achievement as fully unlocked.
			Social.ReportProgress (idconquista, 100, (bool sucesso) => {
			});
		}
	
	}

	/// <summary>
	/// Builds 20 fields: total coins, then points and coins for levels 1 to 9 in pairs, then
	/// bloqueiofases; level 1 with 3.5 points and 2 coins gives "total|3.5|2|...".
	/// </summary>
	private string GetSaveString()
	{
		string saveString = string.Empty ;

		saveString += Player.Moedastotal.ToString();
		saveString += "|";
		saveString += Player.vetpontos[1].ToString();
		saveString += "|";
		saveString += Player.vetmoedas[1].ToString();
		saveString += "|";
		saveString += Player.vetpontos[2].ToString();
		saveString += "|";
		saveString += Player.vetmoedas[2].ToString();
		saveString += "|";
		saveString += Player.vetpontos[3].ToString();
		saveString += "|";
		saveString += Player.vetmoedas[3].ToString();
		saveString += "|";
		saveString += Player.vetpontos[4].ToString();
		saveString += "|";
		saveString += Player.vetmoedas[4].ToString();
		saveString += "|";
		saveString += Player.vetpontos[5].ToString();
		saveString += "|";
		saveString += Player.vetmoedas[5].ToString();
		saveString += "|";
		saveString += Player.vetpontos[6].ToString();
		saveString += "|";
		saveString += Player.vetmoedas[6].ToString();
		saveString += "|";
		saveString += Player.vetpontos[7].ToString();
		saveString += "|";
		saveString += Player.vetmoedas[7].ToString();
		saveString += "|";
		saveString += Player.vetpontos[8].ToString();
		saveString += "|";
		saveString += Player.vetmoedas[8].ToString();
		saveString += "|";
		saveString += Player.vetpontos[9].ToString();
		saveString += "|";
		saveString += Player.vetmoedas[9].ToString();
		saveString += "|";

		saveString += Player.bloqueiofases.ToString ();



	


		return saveString;

	}

	private void LoadSaveString(string save)
	{
		// Indexes must match GetSaveString's order; fewer than 20 parts or a non-numeric part
		// makes the indexing or Parse throw.
		string[] dadoscarregados = save.Split (new char[]{'|'});

		Player.Moedastotal = int.Parse (dadoscarregados [0]);
		Player.vetpontos[1] = float.Parse (dadoscarregados [1]);
		Player.vetmoedas[1] = int.Parse (dadoscarregados [2]);
		Player.vetpontos[2] = float.Parse (dadoscarregados [3]);
		Player.vetmoedas[2] = int.Parse (dadoscarregados [4]);
		Player.vetpontos[3] = float.Parse (dadoscarregados [5]);
		Player.vetmoedas[3] = int.Parse (dadoscarregados [6]);
		Player.vetpontos[4] = float.Parse (dadoscarregados [7]);
		Player.vetmoedas[4] = int.Parse (dadoscarregados [8]);
		Player.vetpontos[5] = float.Parse (dadoscarregados [9]);
		Player.vetmoedas[5] = int.Parse (dadoscarregados [10]);
		Player.vetpontos[6] = float.Parse (dadoscarregados [11]);
		Player.vetmoedas[6] = int.Parse (dadoscarregados [12]);
		Player.vetpontos[7] = float.Parse (dadoscarregados [13]);
		Player.vetmoedas[7] = int.Parse (dadoscarregados [14]);
		Player.vetpontos[8] = float.Parse (dadoscarregados [15]);
		Player.vetmoedas[8] = int.Parse (dadoscarregados [16]);
		Player.vetpontos[9] = float.Parse (dadoscarregados [17]);
		Player.vetmoedas[9] = int.Parse (dadoscarregados [18]);

		Player.bloqueiofases = int.Parse (dadoscarregados [19]);


	}

	/// <summary>
	/// Does nothing when not signed in, so a save requested offline is dropped.
	/// </summary>
	public void OpenSave(bool saving)
	{
		if (Social.localUser.authenticated) {
		
			issaving = saving;
			((PlayGamesPlatform)Social.Active).SavedGame.OpenWithAutomaticConflictResolution ("Balanceofchaos", DataSource.ReadCacheOrNetwork, ConflictResolutionStrategy.UseLongestPlaytime, SavedGameOpen);
		}
	
	}

	/// <summary>
	/// A failed open is ignored for both saving and reading.
	/// </summary>
	private void SavedGameOpen(SavedGameRequestStatus status, ISavedGameMetadata meta)
	{

		if (status == SavedGameRequestStatus.Success)
		{
			if (issaving) 
			{
				// ASCII matches the decoding in Saveread, and the text holds only digits, signs,
				// separators and number punctuation.
				byte[] bytes  = System.Text.Encoding.ASCII.GetBytes (GetSaveString());

				SavedGameMetadataUpdate update;
				SavedGameMetadataUpdate.Builder updateBuilder;
				updateBuilder  = new SavedGameMetadataUpdate.Builder ();
				update = updateBuilder.WithUpdatedDescription ("save at" + System.DateTime.Now.ToString ()).Build ();
			
				((PlayGamesPlatform)Social.Active).SavedGame.CommitUpdate (meta, update, bytes, Saveupdade);
			} 
			else 
			{
				((PlayGamesPlatform)Social.Active).SavedGame.ReadBinaryData (meta, Saveread);
			}
		}
	
	}

	private void Saveread(SavedGameRequestStatus status,byte[] data)
	{
		// An empty buffer, such as a save never written, leaves the Player values unchanged.
		if (status == SavedGameRequestStatus.Success && data.Length > 0)
		{
			string playerdatastring = System.Text.Encoding.ASCII.GetString (data);
			LoadSaveString (playerdatastring);
		}
	}

	/// <summary>
	/// The commit result is not checked.
	/// </summary>
	private void Saveupdade(SavedGameRequestStatus status,ISavedGameMetadata meta)
	{
	
	}

}
