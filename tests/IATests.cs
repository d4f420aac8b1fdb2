using UnityEngine;
using Xunit;

public class IATests {
	
	/// <summary>
	/// The board with no move, then "X" in the cells listed as "ligne,colonne".
	/// </summary>
	static GameObject[,] Grille (string cellulesX) {
		GameObject[,] grille = new GameObject[8, 8];
		for (int i = 0; i < 8; i++)
			for (int j = 0; j < 8; j++) {
				grille[i, j] = new GameObject("Case");
				grille[i, j].AddComponent<CaseBehaviour>().typeCase = Aide.TypeSansCoup(i, j);
			}
		foreach (string c in cellulesX.Split(' ', System.StringSplitOptions.RemoveEmptyEntries)) {
			string[] ij = c.Split(',');
			Aide.Gemme(grille[int.Parse(ij[0]), int.Parse(ij[1])]).typeCase = "X";
		}
		return grille;
	}
	
	[Theory]
	[InlineData("3,4 3,5 3,7", 3, 7, 3, 6)] // a pair in a row, completed from beside
	[InlineData("3,4 3,5 2,3", 2, 3, 3, 3)] // a pair in a row, completed from a diagonal
	[InlineData("4,2 5,2 7,2", 7, 2, 6, 2)] // a pair in a column
	[InlineData("1,2 1,4 2,3", 2, 3, 1, 3)] // a gap in a row
	[InlineData("2,5 4,5 3,6", 3, 6, 3, 5)] // a gap in a column
	public void JouerTrouveLeCoup (string cellulesX, int i, int j, int k, int l) {
		Assert.Equal(new[] { i, j, k, l }, new IA().Jouer(Grille(cellulesX)));
	}
	
	[Fact]
	public void JouerSansCoupRendNull () {
		Assert.Null(new IA().Jouer(Grille("")));
	}
}
