// The start: does the engine's part for the menu scene, as README.md says.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {

	public static void Main ()
	{
		Iniciar ();
		string linha;
		while (!Application.quit && (linha = Console.ReadLine ()) != null) {
			Executar (linha);
		}
	}

	// Builds the menu scene's objects in place of any earlier ones, then runs its first second.
	public static void Iniciar ()
	{
		GameObject.all.Clear ();
		GameObject player = new GameObject ("Player");
		GameObject camera = new GameObject ("Main Camera");
		camera.transform.position = new Vector3 (0, 0, -10);
		camera.AddComponent<Camera> ();
		camera.AddComponent<Controledecamera> ().player = player.transform;
		new GameObject ("Particulas").AddComponent<ControleparticulasPlayer> ();
		new GameObject ("Menu").AddComponent<COntroladormenuinicio> ().PainelSair = new GameObject ("PainelSair");
		new GameObject ("Admob").AddComponent<Admob> ();
		new GameObject ("Google_PlayGames").AddComponent<Google_PlayGames> ();
		Rodar ();
	}

	// esc, move X Y, or Class.Method args as a button's On Click; then one second of frames.
	public static object Executar (string linha)
	{
		string[] partes = linha.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		object resultado = null;
		try {
			switch (partes.FirstOrDefault ()) {
			case null:
				break;
			case "esc":
				Input.Press (KeyCode.Escape);
				break;
			case "move":
				GameObject.Find ("Player").transform.position = new Vector3 (float.Parse (partes[1]), float.Parse (partes[2]), 0);
				break;
			default:
				string[] nome = partes[0].Split ('.');
				MonoBehaviour script = PlayerLoop.Scripts ().First (s => s.GetType ().Name == nome[0]);
				MethodInfo metodo = script.GetType ().GetMethod (nome[1]);
				object[] argumentos = metodo.GetParameters ().Select ((p, i) => Convert.ChangeType (partes[i + 1], p.ParameterType)).ToArray ();
				resultado = metodo.Invoke (script, argumentos);
				if (metodo.ReturnType != typeof (void)) {
					Console.WriteLine (resultado);
				}
				break;
			}
		} catch (Exception e) {
			Debug.LogException (e);
		}
		Rodar ();
		return resultado;
	}

	static void Rodar ()
	{
		// One second of fixed steps.
		for (int i = 0; i < 50; i++) {
			PlayerLoop.Frame ();
		}
		Console.WriteLine ("camera {0} particulas {1} painel sair {2}", GameObject.Find ("Main Camera").transform.position, GameObject.Find ("Particulas").transform.position, GameObject.Find ("PainelSair").activeSelf ? "sim" : "nao");
	}
}
