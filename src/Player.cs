public class Player {

	public static int Moedastotal;
	// Score and coins of levels 1 to 9, at indices 1 to 9.
	public static float[] vetpontos = new float[10];
	public static int[] vetmoedas = new int[10];
	public static int bloqueiofases;
}
