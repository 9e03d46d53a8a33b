/// <summary>
/// Boss numbers as BossManager.currentBoss counts them (1 to 4, then round again).
/// </summary>
public class Boss {

	public enum BossType { fire = 1, death = 2, dragon = 3, witch = 4 }
}
