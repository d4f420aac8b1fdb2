using UnityEngine;
using Xunit;

public class IATests {
	
	/// <summary>
	/// Gems of the board with no move, then the types listed as "ligne,colonne:type".
	/// </summary>
	static GameObject[,] Grille (string cases) {
		GameObject[,] grille = new GameObject[8, 8];
		for (int i = 0; i < 8; i++)
			for (int j = 0; j < 8; j++)
				grille[i, j] = new GameObject("Case").AddComponent<CaseBehaviour>().gameObject;
		Aide.Placer(grille, cases);
		return grille;
	}
	
	[Theory]
	[InlineData("3,4:X 3,5:X 3,7:X", 3, 7, 3, 6)] // a pair in a row, completed from beside
	[InlineData("3,4:X 3,5:X 2,3:X", 2, 3, 3, 3)] // a pair in a row, completed from a diagonal
	[InlineData("4,2:X 5,2:X 7,2:X", 7, 2, 6, 2)] // a pair in a column
	[InlineData("1,2:X 1,4:X 2,3:X", 2, 3, 1, 3)] // a gap in a row
	[InlineData("2,5:X 4,5:X 3,6:X", 3, 6, 3, 5)] // a gap in a column
	public void JouerTrouveLeCoup (string cases, int i, int j, int k, int l) {
		Assert.Equal(new[] { i, j, k, l }, new IA().Jouer(Grille(cases)));
	}
	
	[Fact]
	public void JouerSansCoupRendNull () {
		Assert.Null(new IA().Jouer(Grille("")));
	}
}
