using UnityEngine;
using UnityEngine.SceneManagement;

public class COntroladormenuinicio : MonoBehaviour {

	public GameObject PainelSair;

	private bool ativarsair;

	// Use this for initialization
	void Start () {
		PainelSair.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape toggles the quit panel, and Update syncs the panel every frame, so buttons
			// only need to change ativarsair.
			ativarsair = !ativarsair;
		}

		if(ativarsair)
		{
			PainelSair.SetActive (true);
		}else{
			PainelSair.SetActive (false);
		}
	
	}

	public void Btnplay()
	{
		//LAnçar a proxima cena
		SceneManager.LoadScene ("MenuFases");
	}

	public void Fecharjogo(bool sair)
	{
		if(sair)
		{
			Application.Quit ();
		}else{
			// Cancel clears the flag, and the next Update then hides the panel.
			ativarsair = false;
		}
	}
}
