// Stand-in for Unity's static services, not Unity: Time, Random, Input, Debug, Screen and
// Application, read from and handed to the Moteur.
namespace UnityEngine {
	public static class Time {
		public static float deltaTime { get { return 0.02f; } }
		public static float time { get { return Moteur.images * deltaTime; } }
	}

	public static class Random {
		static System.Random generateur = new System.Random();

		/// <summary>
		/// Set by the tests for a known board.
		/// </summary>
		public static int seed {
			set { generateur = new System.Random(value); }
		}

		public static int Range(int min, int max) {
			return generateur.Next(min, max);
		}
	}

	public static class Input {
		public static bool GetKey(KeyCode key) {
			return Moteur.touche == key;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			System.Console.WriteLine(message);
		}
	}

	public static class Screen {
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Application {
		public static void Quit() {
			Moteur.quitte = true;
		}

		/// <summary>
		/// The scene loads at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name) {
			Moteur.niveauDemande = name;
		}
	}
}
