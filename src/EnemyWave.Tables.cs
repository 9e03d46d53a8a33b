/*
 * Supplies data only: as private static fields of the partial EnemyWave class it declares two
 * floats, four ints and many jagged SpawnType tables, with no methods. Each table is an outer
 * array of rows, and each row is its own SpawnType array of one to thirteen entries, read as
 * table[row][slot] and bounded by that row's own Length. Tables form three name sets: unsuffixed,
 * _Twilight and _Darknight. Inside a set, tables that share their first two number groups share a
 * row count, except Boss3_1_1, which has 7 rows against 8. Being static and not readonly, every
 * field is shared by all instances and built once, in textual order, at type initialization.
 */
using UnityEngine;

public partial class EnemyWave : MonoBehaviour {

	/// <summary>
	/// SmallTime starts at 0.9. It is static and neither const nor readonly, so it is one value
	/// shared by every EnemyWave, and any assignment changes it for all of them.
	/// </summary>
	static float SmallTime = 0.9f;
	/// <summary>
	/// BigTime starts at 1.8, exactly twice SmallTime (0.9 × 2). The two are set independently, so
	/// editing one here does not move the other, and the 2:1 ratio would be lost.
	/// </summary>
	static float BigTime = 1.8f;
	/// <summary>
	/// currentTower starts at -1, while the three counters below start at 1, 1 and 0. No instance
	/// owns it, so creating or destroying an EnemyWave does not reset it, and it keeps its value
	/// across scene loads until reassigned.
	/// </summary>
	static int currentTower = -1;
	/// <summary>
	/// currentHealth starts at 1. Like its neighbours it is static, so there is a single copy for
	/// the whole program rather than one per EnemyWave component.
	/// </summary>
	static int currentHealth = 1;
	/// <summary>
	/// currentWavePack starts at 1, whereas currentIndex below starts at 0, so the two counters do
	/// not share a starting base.
	/// </summary>
	static int currentWavePack = 1;
	/// <summary>
	/// currentIndex starts at 0, which is the first valid index into the outer array of any table
	/// below and into any of their rows.
	/// </summary>
	static int currentIndex = 0;
	/// <summary>
	/// Tower1_1_1 has 8 rows with lengths 1,1,1,3,1,2,3,3, for 15 slots in total. So
	/// Tower1_1_1[3][2] is SpawnType.L, while Tower1_1_1[1][1] would throw
	/// IndexOutOfRangeException. Row 0 is new SpawnType[1]: a one-slot row holding
	/// default(SpawnType), the enum's zero value, instead of a member listed by name.
	/// </summary>
	static SpawnType[][] Tower1_1_1 = new SpawnType[][] {
		new SpawnType[1],
		new SpawnType[] {SpawnType.M},
		new SpawnType[] {SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H},
	};
	/// <summary>
	/// Tower1_1_2 has the same shape as Tower1_1_1: 8 rows of lengths 1,1,1,3,1,2,3,3 and 15 slots.
	/// Its default-valued rows are rows 1 and 2 instead of row 0. Its row 3 is L,M,H where
	/// Tower1_1_1 has H,M,L, so swapping the two tables changes order within rows but never a row
	/// length.
	/// </summary>
	static SpawnType[][] Tower1_1_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.L},
		new SpawnType[1],
		new SpawnType[1],
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L},
	};
	/// <summary>
	/// Tower1_1_3 again uses lengths 1,1,1,3,1,2,3,3, and its only default-valued row is row 4.
	/// Rows 3, 6 and 7 all hold H,M,L. Each of the three Tower1_1 tables keeps the same row-length
	/// profile, because every default row is one slot long, like the named row it stands beside.
	/// </summary>
	static SpawnType[][] Tower1_1_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.M},
		new SpawnType[] {SpawnType.L},
		new SpawnType[] {SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L},
		new SpawnType[1],
		new SpawnType[] {SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L},
	};
	/// <summary>
	/// Tower1_2_1 is regular: 5 rows of exactly 3 entries each, 15 slots and no default rows, so
	/// every row here can be read at indices 0 through 2. Rows 3 and 4 each hold H twice, as H,H,L
	/// and L,H,H.
	/// </summary>
	static SpawnType[][] Tower1_2_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.H,SpawnType.H},
	};
	/// <summary>
	/// Tower1_2_2 also has 5 rows of 3 and no default rows. Rows 0 and 3 are both L,M,H. Row 1,
	/// L,L,H, is its only row with L twice.
	/// </summary>
	static SpawnType[][] Tower1_2_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.M},
	};
	/// <summary>
	/// Tower1_2_3 keeps the 5×3 layout. Rows 0, 3 and 4 are identical L,M,H, but each initializer
	/// creates a separate array instance, so changing one at run time leaves the others untouched.
	/// </summary>
	static SpawnType[][] Tower1_2_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H},
	};
	// Tower 2
	static SpawnType[][] Tower2_1_1 = new SpawnType[][] {
		new SpawnType[1],
		new SpawnType[] {SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.M},
		new SpawnType[] {SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.H},
	};
	/// <summary>
	/// Tower2_1_2 has 7 rows with lengths 1,1,3,1,1,2,6, 15 slots in total, and row 1 is a
	/// default-valued one-slot row. Its last row, L,M,H,H,M,L, reads the same backwards, so
	/// reversing that row changes nothing.
	/// </summary>
	static SpawnType[][] Tower2_1_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.L},
		new SpawnType[1],
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.L},
		new SpawnType[] {SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.H,SpawnType.M,SpawnType.L},
	};

	/// <summary>
	/// Tower2_1_3 shares the 1,1,3,1,1,2,6 row lengths of Tower2_1_2, with default-valued rows at
	/// indices 3 and 4. Its six-entry last row is L,M,H repeated twice rather than a mirror.
	/// </summary>
	static SpawnType[][] Tower2_1_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.L},
		new SpawnType[] {SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.M},
		new SpawnType[1],
		new SpawnType[1],
		new SpawnType[] {SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.M,SpawnType.H},
	};

	/// <summary>
	/// Tower2_2_1 has 4 rows of lengths 5,3,3,4, again 15 slots with no default rows. Row 0 holds M
	/// three times among its five entries.
	/// </summary>
	static SpawnType[][] Tower2_2_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.H,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.L},
	};
	/// <summary>
	/// Tower2_2_2 matches the 5,3,3,4 layout. Row 0 has H at indices 0, 1 and 3, and row 3,
	/// L,L,H,L, holds L three times.
	/// </summary>
	static SpawnType[][] Tower2_2_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.H,SpawnType.H,SpawnType.M,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.H,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.L},
	};
	/// <summary>
	/// Tower2_2_3 is the third 5,3,3,4 table of its group. Its rows 1 and 2, M,M,L and M,M,H,
	/// differ only in their last slot.
	/// </summary>
	static SpawnType[][] Tower2_2_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.H,SpawnType.H,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.M,SpawnType.L},
	};

	// Tower 4
	static SpawnType[][] Tower4_1_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm},
		new SpawnType[1],
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.A,SpawnType.L},
		new SpawnType[] {SpawnType.A,SpawnType.M,SpawnType.L},
	};
	/// <summary>
	/// Tower4_1_2 has 6 rows of lengths 1,1,4,2,4,3, 15 slots. Where Tower4_1_1's row 1 is a
	/// default-valued slot, its row 1 holds SpawnType.A. All three Tower4_1 tables open with a
	/// one-entry Xm row.
	/// </summary>
	static SpawnType[][] Tower4_1_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm},
		new SpawnType[] {SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.A},
		new SpawnType[] {SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.A},
	};
	/// <summary>
	/// Tower4_1_3 keeps the 1,1,4,2,4,3 lengths with no default rows. Its row 4, H,M,A,M, holds M
	/// twice, and its last row, A,M,L, is the same as the last row of Tower4_1_1.
	/// </summary>
	static SpawnType[][] Tower4_1_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm},
		new SpawnType[] {SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.A,SpawnType.M},
		new SpawnType[] {SpawnType.A,SpawnType.M,SpawnType.L},
  	};

	/// <summary>
	/// Tower4_2_1 has 5 rows of lengths 4,1,4,3,3, 15 slots. Row 1 is new SpawnType[1] and so holds
	/// default(SpawnType). The final entry of the last row is Xw, as in Tower4_2_2 and Tower4_2_3.
	/// </summary>
	static SpawnType[][] Tower4_2_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.A,SpawnType.M,SpawnType.A,SpawnType.L},
		new SpawnType[1],
		new SpawnType[] {SpawnType.H,SpawnType.A,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.H,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.Xw},
	};

	/// <summary>
	/// Tower4_2_2 keeps the 4,1,4,3,3 layout but fills row 1 with M, where Tower4_2_1 and
	/// Tower4_2_3 leave a default-valued slot. Its row 0, A,L,A,M, holds A at indices 0 and 2.
	/// </summary>
	static SpawnType[][] Tower4_2_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.A,SpawnType.L,SpawnType.A,SpawnType.M},
		new SpawnType[] {SpawnType.M},
		new SpawnType[] {SpawnType.A,SpawnType.H,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.Xw},
	};
	/// <summary>
	/// Tower4_2_3 repeats Tower4_2_1's row 0 (A,M,A,L) exactly, and also its default-valued row 1.
	/// Rows 2, 3 and 4 each start with H.
	/// </summary>
	static SpawnType[][] Tower4_2_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.A,SpawnType.M,SpawnType.A,SpawnType.L},
		new SpawnType[1],
		new SpawnType[] {SpawnType.H,SpawnType.A,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.H,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.Xw},
	};

	// Tower 5
	static SpawnType[][] Tower5_1_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.A,SpawnType.Xm,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.A,SpawnType.L,SpawnType.M,SpawnType.H},
	};
	/// <summary>
	/// Tower5_1_2 has 5 rows of lengths 5,2,1,4,5, 17 slots, two more than the 15 of each
	/// unsuffixed Tower1 to Tower4 table. Xm sits at index 2 of row 3, the same place as in
	/// Tower5_1_1 and Tower5_1_3.
	/// </summary>
	static SpawnType[][] Tower5_1_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.A,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.H,SpawnType.Xm,SpawnType.L},
		new SpawnType[] {SpawnType.A,SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.L},
	};
	/// <summary>
	/// Tower5_1_3 keeps the 5,2,1,4,5 lengths. Its one-slot row 2 is new SpawnType[1], holding
	/// default(SpawnType) where the other two Tower5_1 tables name a member. Row 0 holds A at
	/// indices 2 and 4 in all three tables.
	/// </summary>
	static SpawnType[][] Tower5_1_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.A,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.L,SpawnType.H},
		new SpawnType[1],
		new SpawnType[] {SpawnType.M,SpawnType.A,SpawnType.Xm,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.A,SpawnType.H,SpawnType.M,SpawnType.L},
	};

	/// <summary>
	/// Tower5_2_1 has 4 rows of lengths 5,5,3,2, 15 slots. Row 2 ends with Xw, and row 1,
	/// L,M,H,M,A, has M at indices 1 and 3.
	/// </summary>
	static SpawnType[][] Tower5_2_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.A,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.M,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.H,SpawnType.Xw},
		new SpawnType[] {SpawnType.H,SpawnType.A},
	};

	/// <summary>
	/// Tower5_2_2 keeps the 5,5,3,2 layout. Row 0 has L at indices 0, 1 and 3. Row 2 ends in Xw,
	/// like its counterparts in Tower5_2_1 and Tower5_2_3.
	/// </summary>
	static SpawnType[][] Tower5_2_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.L,SpawnType.A,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.A,SpawnType.Xw},
		new SpawnType[] {SpawnType.A,SpawnType.H},
	};
	/// <summary>
	/// Tower5_2_3 matches the 5,5,3,2 layout, but its last row is new SpawnType[2]: two slots that
	/// both hold default(SpawnType). So Tower5_2_3[3].Length is 2, like the named last rows of its
	/// siblings, yet neither slot is a listed member.
	/// </summary>
	static SpawnType[][] Tower5_2_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.A,SpawnType.H,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.A,SpawnType.M,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.Xw},
		new SpawnType[2],
	};

	// Tower 7 
	static SpawnType[][] Tower7_1_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Dm},
		new SpawnType[] {SpawnType.M,SpawnType.A,SpawnType.Xm,SpawnType.L,SpawnType.A,},
		new SpawnType[] {SpawnType.Sh},
		new SpawnType[] {SpawnType.M},
		new SpawnType[] {SpawnType.A,SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.Xw},
	};
	/// <summary>
	/// Tower7_1_2 has 5 rows of lengths 1,5,1,1,5, 13 slots. Rows 0, 2 and 3 are single entries,
	/// and the one in row 2 is Sm, where Tower7_1_1 uses Sh and Tower7_1_3 uses Sw.
	/// </summary>
	static SpawnType[][] Tower7_1_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Dm},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.Xm,SpawnType.A,SpawnType.L},
		new SpawnType[] {SpawnType.Sm},
		new SpawnType[] {SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.Xm},
	};
	/// <summary>
	/// Tower7_1_3 keeps the 1,5,1,1,5 layout. Every Tower7_1 table starts with a one-entry Dm row
	/// and has a one-entry M row at index 3. Here both five-entry rows contain Xw.
	/// </summary>
	static SpawnType[][] Tower7_1_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Dm},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.Xw,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.Sw},
		new SpawnType[] {SpawnType.M},
		new SpawnType[] {SpawnType.A,SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.Xw},
	};

	/// <summary>
	/// Tower7_2_1 has 6 rows of lengths 7,1,3,4,1,1, 17 slots. Row 1 is written {SpawnType.Dw,}; C#
	/// ignores a trailing comma in an array initializer, so that row still has exactly one entry.
	/// </summary>
	static SpawnType[][] Tower7_2_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.A,SpawnType.H,SpawnType.L,SpawnType.M,SpawnType.Xw},
		new SpawnType[] {SpawnType.Dw,},
		new SpawnType[] {SpawnType.M,SpawnType.H,SpawnType.Xm},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.Xw,SpawnType.H},
		new SpawnType[] {SpawnType.Sh},
		new SpawnType[] {SpawnType.M},
	};	
	/// <summary>
	/// Tower7_2_2 keeps the 7,1,3,4,1,1 layout and the same trailing-comma Dw row. Its row 0
	/// alternates M and L from index 1 to 5 and ends in Xw.
	/// </summary>
	static SpawnType[][] Tower7_2_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.A,SpawnType.M,SpawnType.L,SpawnType.M,SpawnType.L,SpawnType.M,SpawnType.Xw},
		new SpawnType[] {SpawnType.Dw,},
		new SpawnType[] {SpawnType.M,SpawnType.L,SpawnType.Xm},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.Xw,SpawnType.H},
		new SpawnType[] {SpawnType.Sm},
		new SpawnType[] {SpawnType.M},
	};
	/// <summary>
	/// Tower7_2_3 shares rows 0, 1 and 5 with Tower7_2_1 entry for entry. Row 4 is a lone Sw where
	/// the other two tables use Sh and Sm. Rows 2 and 3 swap which of Xw and Xm they hold, compared
	/// with Tower7_2_1.
	/// </summary>
	static SpawnType[][] Tower7_2_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.A,SpawnType.H,SpawnType.L,SpawnType.M,SpawnType.Xw},
		new SpawnType[] {SpawnType.Dw,},
		new SpawnType[] {SpawnType.M,SpawnType.H,SpawnType.Xw},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.Xm,SpawnType.H},
		new SpawnType[] {SpawnType.Sw},
		new SpawnType[] {SpawnType.M},
	};	 

	// Tower 8 
	static SpawnType[][] Tower8_1_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.A,SpawnType.Xm},
		new SpawnType[] {SpawnType.Sh},
		new SpawnType[] {SpawnType.Sm,SpawnType.A,SpawnType.L,SpawnType.Xm,SpawnType.H,SpawnType.Xw},
		new SpawnType[] {SpawnType.Dm,SpawnType.Xw,SpawnType.A},
		new SpawnType[] {SpawnType.Xm,SpawnType.L},
	};
	/// <summary>
	/// Tower8_1_2 has 5 rows of lengths 3,1,6,3,2, 15 slots. Its row 0, Xm,A,Xw, is the reverse of
	/// row 0 in Tower8_1_1 and Tower8_1_3. Row 2 starts with Sm in all three Tower8_1 tables.
	/// </summary>
	static SpawnType[][] Tower8_1_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm,SpawnType.A,SpawnType.Xw},
		new SpawnType[] {SpawnType.Sm},
		new SpawnType[] {SpawnType.Sm,SpawnType.A,SpawnType.M,SpawnType.Xw,SpawnType.H,SpawnType.Xm},
		new SpawnType[] {SpawnType.Dm,SpawnType.Xm,SpawnType.M},
		new SpawnType[] {SpawnType.Xw,SpawnType.M},
	};
	/// <summary>
	/// Tower8_1_3 keeps the 3,1,6,3,2 layout. Row 3 starts with Dm in each Tower8_1 table. This
	/// table's row 2 holds Xw at index 3 and Xm at index 5.
	/// </summary>
	static SpawnType[][] Tower8_1_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.A,SpawnType.Xm},
		new SpawnType[] {SpawnType.Sw},
		new SpawnType[] {SpawnType.Sm,SpawnType.L,SpawnType.M,SpawnType.Xw,SpawnType.H,SpawnType.Xm},
		new SpawnType[] {SpawnType.Dm,SpawnType.Xw,SpawnType.L},
		new SpawnType[] {SpawnType.Xm,SpawnType.H},
	};

	/// <summary>
	/// Tower8_2_1 is a regular 3×5 table of 15 slots. In all three Tower8_2 tables each row ends
	/// with the same kind of entry: A for row 0, an S-prefixed member for row 1 (Sh here) and Dw
	/// for row 2.
	/// </summary>
	static SpawnType[][] Tower8_2_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.Xm,SpawnType.Xw,SpawnType.Xw,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.Sh},
		new SpawnType[] {SpawnType.Xm,SpawnType.A,SpawnType.Xw,SpawnType.A,SpawnType.Dw},
	};
	/// <summary>
	/// Tower8_2_2 keeps the 3×5 layout, and its row 1 ends in Sw. Row 0 holds Xw three times and Xm
	/// once before its closing A.
	/// </summary>
	static SpawnType[][] Tower8_2_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.Xw,SpawnType.Xm,SpawnType.Xw,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.Sw},
		new SpawnType[] {SpawnType.Xw,SpawnType.A,SpawnType.Xm,SpawnType.A,SpawnType.Dw},
	};
	/// <summary>
	/// Tower8_2_3 is the last 3×5 table of its group. Its row 2, Xm,A,Xw,A,Dw, is identical to
	/// Tower8_2_1's row 2, and its row 1 ends in Sm.
	/// </summary>
	static SpawnType[][] Tower8_2_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.Xm,SpawnType.Xw,SpawnType.Xm,SpawnType.A},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.L,SpawnType.Sm},
		new SpawnType[] {SpawnType.Xm,SpawnType.A,SpawnType.Xw,SpawnType.A,SpawnType.Dw},
	};

	// Tower 10
	static SpawnType[][] Tower10_1_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm},
		new SpawnType[] {SpawnType.Sm,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.Dw},
		new SpawnType[] {SpawnType.Xm,SpawnType.Xw,SpawnType.H,SpawnType.A},
		new SpawnType[] {SpawnType.Dm},
		new SpawnType[] {SpawnType.M},
	};
	/// <summary>
	/// Tower10_1_2 has 6 rows of lengths 2,2,4,4,1,1, 14 slots. Every Tower10_1 table opens with
	/// Pm,Pm and has a lone Dm at row 4. Here the last row is new SpawnType[1], a default-valued
	/// slot where the siblings name M or L.
	/// </summary>
	static SpawnType[][] Tower10_1_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm},
		new SpawnType[] {SpawnType.Sw,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.Dm},
		new SpawnType[] {SpawnType.Xw,SpawnType.Xm,SpawnType.H,SpawnType.A},
		new SpawnType[] {SpawnType.Dm},
		new SpawnType[1],
	};
	/// <summary>
	/// Tower10_1_3 keeps the 2,2,4,4,1,1 layout with no default rows. Its row 3, Xw,Xm,H,H, ends
	/// with H twice, where the other two tables end that row with H,A.
	/// </summary>
	static SpawnType[][] Tower10_1_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm},
		new SpawnType[] {SpawnType.Sm,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.H,SpawnType.A,SpawnType.Dw},
		new SpawnType[] {SpawnType.Xw,SpawnType.Xm,SpawnType.H,SpawnType.H},
		new SpawnType[] {SpawnType.Dm},
		new SpawnType[] {SpawnType.L},
	};

	/// <summary>
	/// Tower10_2_1 has 4 rows of lengths 4,3,3,4, 14 slots. Its last row, Dm,Pm,Pm,L, is identical
	/// in all three Tower10_2 tables, and their row 0 always has an S-prefixed member at index 1.
	/// </summary>
	static SpawnType[][] Tower10_2_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.Sw,SpawnType.M,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.Dm,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.Dm,SpawnType.Pm,SpawnType.Pm,SpawnType.L},
	};
	/// <summary>
	/// Tower10_2_2 keeps the 4,3,3,4 layout. Row 2 starts with Dw here and in Tower10_2_3, but with
	/// Dm in Tower10_2_1.
	/// </summary>
	static SpawnType[][] Tower10_2_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm,SpawnType.Sm,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.L,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.Dw,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.Dm,SpawnType.Pm,SpawnType.Pm,SpawnType.L},
	};
	/// <summary>
	/// Tower10_2_3 matches the same layout. Its row 1, H,A,H, holds A at index 1, as row 1 does in
	/// the other two tables.
	/// </summary>
	static SpawnType[][] Tower10_2_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm,SpawnType.Sw,SpawnType.M,SpawnType.A},
		new SpawnType[] {SpawnType.H,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.Dw,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.Dm,SpawnType.Pm,SpawnType.Pm,SpawnType.L},
	};

	// Tower 11
	static SpawnType[][] Tower11_1_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm},
		new SpawnType[] {SpawnType.Pm,SpawnType.Xm,SpawnType.A,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.Sm,SpawnType.Dw,SpawnType.A},
		new SpawnType[] {SpawnType.Dm,SpawnType.Dw,SpawnType.M},
		new SpawnType[] {SpawnType.Sm,SpawnType.Xw},
	};
	/// <summary>
	/// Tower11_1_2 has 5 rows of lengths 2,4,4,3,2, 15 slots. Its first row is Pw,Pw, where
	/// Tower11_1_1 and Tower11_1_3 use Pm,Pm. The last row, Sm,Xw, is the same in all three.
	/// </summary>
	static SpawnType[][] Tower11_1_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pw,SpawnType.Pw},
		new SpawnType[] {SpawnType.Pw,SpawnType.Xm,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.M,SpawnType.Sw,SpawnType.Dm,SpawnType.H},
		new SpawnType[] {SpawnType.Dw,SpawnType.Dm,SpawnType.L},
		new SpawnType[] {SpawnType.Sm,SpawnType.Xw},
	};
	/// <summary>
	/// Tower11_1_3 keeps the 2,4,4,3,2 layout. Row 1 starts with Pw, as in Tower11_1_2, and row 3
	/// mixes Dw and Dm before a closing H.
	/// </summary>
	static SpawnType[][] Tower11_1_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm},
		new SpawnType[] {SpawnType.Pw,SpawnType.Xw,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.Sm,SpawnType.Dw,SpawnType.A},
		new SpawnType[] {SpawnType.Dw,SpawnType.Dm,SpawnType.H},
		new SpawnType[] {SpawnType.Sm,SpawnType.Xw},
	};

	/// <summary>
	/// Tower11_2_1 has 4 rows of lengths 5,4,5,3, 17 slots. Row 0 opens with a pair of Dw and row 1
	/// with a pair of Pm. Each Tower11_2 table places an S-prefixed member at index 1 of row 3.
	/// </summary>
	static SpawnType[][] Tower11_2_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Dw,SpawnType.Dw,SpawnType.H,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.Dw,SpawnType.Xm,SpawnType.Dm,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.Sm,SpawnType.M},
	};
	/// <summary>
	/// Tower11_2_2 keeps the 5,4,5,3 layout. Its row 2, Dw,Xm,Dw,A,M, puts Dw at index 2, where the
	/// other two tables put Dm.
	/// </summary>
	static SpawnType[][] Tower11_2_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Dm,SpawnType.Dm,SpawnType.H,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.Dw,SpawnType.Xm,SpawnType.Dw,SpawnType.A,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.Sh,SpawnType.L},
	};
	/// <summary>
	/// Tower11_2_3 matches the 5,4,5,3 layout. Row 1 has a trailing comma after H, which C#
	/// discards, so it holds four entries: Pw,Pw,M,H.
	/// </summary>
	static SpawnType[][] Tower11_2_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Dw,SpawnType.Dw,SpawnType.L,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.Pw,SpawnType.Pw,SpawnType.M,SpawnType.H,},
		new SpawnType[] {SpawnType.Dw,SpawnType.Xm,SpawnType.Dm,SpawnType.A,SpawnType.L},
		new SpawnType[] {SpawnType.A,SpawnType.Sw,SpawnType.H},
	};	
	// Boss 1
	static SpawnType[][] Boss1_1_1_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm},
		new SpawnType[] {SpawnType.M},
		new SpawnType[] {SpawnType.L},
		new SpawnType[] {SpawnType.L, SpawnType.M},
		new SpawnType[1],
		new SpawnType[] {SpawnType.Xm},
		new SpawnType[] {SpawnType.Xw},
		new SpawnType[1],
		new SpawnType[] {SpawnType.M, SpawnType.Dm},
	};

	// Boss 1
	static SpawnType[][] Boss1_1_2_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm},
		new SpawnType[] {SpawnType.M},
		new SpawnType[1],
		new SpawnType[] {SpawnType.H, SpawnType.L},
		new SpawnType[] {SpawnType.M},
		new SpawnType[] {SpawnType.Xw},
		new SpawnType[] {SpawnType.Xm},
		new SpawnType[] {SpawnType.M},
		new SpawnType[] {SpawnType.M, SpawnType.Dw},
	};

	// Boss 1
	static SpawnType[][] Boss1_1_3_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm},
		new SpawnType[] {SpawnType.M},
		new SpawnType[] {SpawnType.L},
		new SpawnType[] {SpawnType.M, SpawnType.H},
		new SpawnType[] {SpawnType.L},
		new SpawnType[] {SpawnType.Xm},
		new SpawnType[] {SpawnType.Xm},
		new SpawnType[] {SpawnType.L},
		new SpawnType[] {SpawnType.L, SpawnType.Dm},
	};
	// Boss 1
	static SpawnType[][] Boss1_2_1_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pw, SpawnType.M},
		new SpawnType[] {SpawnType.Pw, SpawnType.Pm, SpawnType.H,},
		new SpawnType[] {SpawnType.M, SpawnType.A},
		new SpawnType[] {SpawnType.Xm, SpawnType.L},
		new SpawnType[] {SpawnType.L, SpawnType.Dw},
		new SpawnType[] {SpawnType.Pw, SpawnType.H},
	};
	// Boss 1
	static SpawnType[][] Boss1_2_2_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.A, SpawnType.Pw},
		new SpawnType[] {SpawnType.Pm, SpawnType.Pw, SpawnType.M},
		new SpawnType[] {SpawnType.L, SpawnType.A},
		new SpawnType[] {SpawnType.Xw, SpawnType.M},
		new SpawnType[] {SpawnType.H, SpawnType.Dw},
		new SpawnType[] {SpawnType.Pm, SpawnType.H},
	};
	// Boss 1
	static SpawnType[][] Boss1_2_3_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm, SpawnType.M},
		new SpawnType[] {SpawnType.Pw, SpawnType.Pm, SpawnType.L},
		new SpawnType[] {SpawnType.M, SpawnType.A},
		new SpawnType[] {SpawnType.Xm, SpawnType.H},
		new SpawnType[] {SpawnType.M, SpawnType.Dw},
		new SpawnType[] {SpawnType.Pw, SpawnType.H},
	};

	/// <summary>
	/// Boss1_1_1_2 has the same 9 rows as Boss1_1_1_1, but with lengths 2,1,1,3,1,4,1,2,2 it holds
	/// 17 slots against 11, and it has no default-valued rows, where Boss1_1_1_1 has them at rows 4
	/// and 7. Both end with the row M,Dm.
	/// </summary>
	static SpawnType[][] Boss1_1_1_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.H, SpawnType.Pm},
		new SpawnType[] {SpawnType.M},
		new SpawnType[] {SpawnType.L},
		new SpawnType[] {SpawnType.L, SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.Xm},
		new SpawnType[] {SpawnType.A, SpawnType.M,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.Xw},
		new SpawnType[] {SpawnType.Dw, SpawnType.H},
		new SpawnType[] {SpawnType.M, SpawnType.Dm},
	};
	/// <summary>
	/// Boss1_1_2_2 has 9 rows of lengths 2,1,1,3,1,4,1,2,2, 17 slots. Row 2 is new SpawnType[1]
	/// here, just as in Boss1_1_2_1, so both tables keep a default-valued slot at the same row
	/// index.
	/// </summary>
	static SpawnType[][] Boss1_1_2_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.L, SpawnType.Pm},
		new SpawnType[] {SpawnType.M},
		new SpawnType[1],
		new SpawnType[] {SpawnType.H, SpawnType.L, SpawnType.M},
		new SpawnType[] {SpawnType.Xw},
		new SpawnType[] {SpawnType.H, SpawnType.L,SpawnType.M,SpawnType.A},
		new SpawnType[] {SpawnType.Xm},
		new SpawnType[] {SpawnType.Dm, SpawnType.L},
		new SpawnType[] {SpawnType.M, SpawnType.Dw},
	};
	/// <summary>
	/// Boss1_1_3_2 keeps the 17-slot 2,1,1,3,1,4,1,2,2 layout with no default rows. Rows 4 and 6
	/// are both a lone Xm, and the last row, L,Dm, matches Boss1_1_3_1's.
	/// </summary>
	static SpawnType[][] Boss1_1_3_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.H, SpawnType.Pm},
		new SpawnType[] {SpawnType.M},
		new SpawnType[] {SpawnType.L},
		new SpawnType[] {SpawnType.M, SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.Xm},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.Xm},
		new SpawnType[] {SpawnType.Dw, SpawnType.L},
		new SpawnType[] {SpawnType.L, SpawnType.Dm},
	};
	/// <summary>
	/// Boss1_2_1_2 has 6 rows of lengths 3,3,2,2,5,2, 17 slots against Boss1_2_1_1's 13. Row 1 ends
	/// with a trailing comma that C# ignores, leaving three entries: Pw,Pm,H.
	/// </summary>
	static SpawnType[][] Boss1_2_1_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pw, SpawnType.M,SpawnType.A},
		new SpawnType[] {SpawnType.Pw, SpawnType.Pm, SpawnType.H,},
		new SpawnType[] {SpawnType.Xw, SpawnType.A},
		new SpawnType[] {SpawnType.Xm, SpawnType.L},
		new SpawnType[] {SpawnType.L, SpawnType.Dm, SpawnType.H, SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.Pw, SpawnType.M},
	};
	/// <summary>
	/// Boss1_2_2_2 keeps the 3,3,2,2,5,2 layout. In Boss1_2_1_2, Boss1_2_2_2 and Boss1_2_3_2 alike,
	/// row 4 has five entries: a D-prefixed member at index 1, and H,M,L as the last three.
	/// </summary>
	static SpawnType[][] Boss1_2_2_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.M, SpawnType.A,SpawnType.Pw},
		new SpawnType[] {SpawnType.Pm, SpawnType.Pw, SpawnType.M,},
		new SpawnType[] {SpawnType.Xm, SpawnType.A},
		new SpawnType[] {SpawnType.Xw, SpawnType.M},
		new SpawnType[] {SpawnType.H, SpawnType.Dw, SpawnType.H, SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.Pm, SpawnType.H},
	};
	/// <summary>
	/// Boss1_2_3_2 matches the same layout. Its row 1, Pw,Pm,L, is entry for entry the row 1 of
	/// Boss1_2_3_1, and its last row, Pw,H, is the same as there.
	/// </summary>
	static SpawnType[][] Boss1_2_3_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm, SpawnType.M, SpawnType.A},
		new SpawnType[] {SpawnType.Pw, SpawnType.Pm, SpawnType.L},
		new SpawnType[] {SpawnType.Xw, SpawnType.A},
		new SpawnType[] {SpawnType.Xm, SpawnType.H},
		new SpawnType[] {SpawnType.M, SpawnType.Dw, SpawnType.H, SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.Pw, SpawnType.H},
	};

	// Boss 2
	static SpawnType[][] Boss2_1_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Fh, SpawnType.Fm, SpawnType.Fw},
		new SpawnType[] {SpawnType.W},
		new SpawnType[] {SpawnType.Sh, SpawnType.Fm, SpawnType.Dm, SpawnType.Fw},
		new SpawnType[] {SpawnType.E},
		new SpawnType[] {SpawnType.Fm, SpawnType.Fw},
		new SpawnType[] {SpawnType.W},
		new SpawnType[] {SpawnType.Dm, SpawnType.Fh, SpawnType.Sw},
		new SpawnType[] {SpawnType.E, SpawnType.W},
	};

	// Boss 2_1_2
	static SpawnType[][] Boss2_1_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Fw, SpawnType.Fm, SpawnType.Fh},
		new SpawnType[] {SpawnType.W},
		new SpawnType[] {SpawnType.Sw, SpawnType.Fh, SpawnType.Dw, SpawnType.Fm},
		new SpawnType[] {SpawnType.E},
		new SpawnType[] {SpawnType.Fw, SpawnType.Fm},
		new SpawnType[] {SpawnType.W},
		new SpawnType[] {SpawnType.Dw, SpawnType.Fw, SpawnType.Sm},
		new SpawnType[] {SpawnType.E, SpawnType.W},
	};
	// Boss 2_1_3
	static SpawnType[][] Boss2_1_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Fh, SpawnType.Fm, SpawnType.Fw},
		new SpawnType[] {SpawnType.W},
		new SpawnType[] {SpawnType.Sm, SpawnType.Fw, SpawnType.Dm, SpawnType.Fh},
		new SpawnType[] {SpawnType.E},
		new SpawnType[] {SpawnType.Fm, SpawnType.Fm},
		new SpawnType[] {SpawnType.W},
		new SpawnType[] {SpawnType.Dm, SpawnType.Fm, SpawnType.Sh},
		new SpawnType[] {SpawnType.E, SpawnType.W},
	};
	// Boss 2
	static SpawnType[][] Boss2_2_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.E, SpawnType.W},
		new SpawnType[] {SpawnType.Fh, SpawnType.Fm, SpawnType.Sh,SpawnType.Fw},
		new SpawnType[] {SpawnType.W, SpawnType.E},
		new SpawnType[] {SpawnType.Dw, SpawnType.Fh, SpawnType.Dm, SpawnType.Fw},
		new SpawnType[] {SpawnType.E, SpawnType.Fm, SpawnType.Fw},
		new SpawnType[] {SpawnType.Sh, SpawnType.W},
	};
	// Boss 2
	static SpawnType[][] Boss2_2_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.E, SpawnType.W},
		new SpawnType[] {SpawnType.Fw, SpawnType.Fm,SpawnType.Sh,SpawnType.Fw},
		new SpawnType[] {SpawnType.W, SpawnType.E},
		new SpawnType[] {SpawnType.Dm, SpawnType.Fh, SpawnType.Dw, SpawnType.Fm},
		new SpawnType[] {SpawnType.E, SpawnType.Fm, SpawnType.Fw},
		new SpawnType[] {SpawnType.Sm, SpawnType.W},
	};
	// Boss 2
	static SpawnType[][] Boss2_2_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.E, SpawnType.W},
		new SpawnType[] {SpawnType.Sm, SpawnType.Fm, SpawnType.Sm, SpawnType.Fw},
		new SpawnType[] {SpawnType.W, SpawnType.E},
		new SpawnType[] {SpawnType.Dm, SpawnType.Fh, SpawnType.Dm, SpawnType.Fh},
		new SpawnType[] {SpawnType.E, SpawnType.Fm, SpawnType.Fw},
		new SpawnType[] {SpawnType.Sw, SpawnType.W},
	};

	// Boss 3 
	static SpawnType[][] Boss3_1_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Mh, SpawnType.Mf, SpawnType.Mp},
		new SpawnType[] {SpawnType.Lf, SpawnType.Mf, SpawnType.Mp},
		new SpawnType[] {SpawnType.C},
		new SpawnType[] {SpawnType.Lp, SpawnType.Mh},
		new SpawnType[] {SpawnType.Lf, SpawnType.Mf,SpawnType.Lp,SpawnType.Lf},
		new SpawnType[] {SpawnType.Lf,SpawnType.Lf, SpawnType.Mh},
		new SpawnType[] {SpawnType.C},
	};
	// Boss 3
	static SpawnType[][] Boss3_1_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Mh, SpawnType.Mp,SpawnType.Mf},
		new SpawnType[] {SpawnType.Mf, SpawnType.Lf, SpawnType.Lp},
		new SpawnType[] {SpawnType.C},
		new SpawnType[] {SpawnType.Mp, SpawnType.Mh},
		new SpawnType[] {SpawnType.Mf, SpawnType.Lf, SpawnType.Mp,SpawnType.Mf},
		new SpawnType[] {SpawnType.Mp,SpawnType.Mh},
		new SpawnType[] {SpawnType.Mf,SpawnType.Mf, SpawnType.Mh},
		new SpawnType[] {SpawnType.C},
	};
	// Boss 3
	static SpawnType[][] Boss3_1_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Mh, SpawnType.Lf,SpawnType.Lp},
		new SpawnType[] {SpawnType.Mf, SpawnType.Mf, SpawnType.Lp},
		new SpawnType[] {SpawnType.C},
		new SpawnType[] {SpawnType.Lp, SpawnType.Mh},
		new SpawnType[] {SpawnType.Mf, SpawnType.Mf, SpawnType.Lp,SpawnType.Lf},
		new SpawnType[] {SpawnType.C},
		new SpawnType[] {SpawnType.Mf, SpawnType.Mf,SpawnType.Mh},
		new SpawnType[] {SpawnType.C},
	};	

	// Boss 3
	static SpawnType[][] Boss3_2_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Mf, SpawnType.Lf,SpawnType.Mf,SpawnType.Lf},
		new SpawnType[] {SpawnType.C, SpawnType.C},
		new SpawnType[] {SpawnType.Mh, SpawnType.Mp, SpawnType.Lp},
		new SpawnType[] {SpawnType.C},
		new SpawnType[] {SpawnType.Mf, SpawnType.Lp,SpawnType.Lf,SpawnType.Mp},
		new SpawnType[] {SpawnType.C, SpawnType.C},
		new SpawnType[] {SpawnType.Mh, SpawnType.Lf,},
		new SpawnType[] {SpawnType.Mp},
	};
	// Boss 3
	static SpawnType[][] Boss3_2_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Mf, SpawnType.Lf,SpawnType.Mf,SpawnType.Lf},
		new SpawnType[] {SpawnType.C, SpawnType.C},
		new SpawnType[] {SpawnType.Lp, SpawnType.Mp, SpawnType.Mh},
		new SpawnType[] {SpawnType.C},
		new SpawnType[] {SpawnType.Lf, SpawnType.Mp,SpawnType.Mf,SpawnType.Lp},
		new SpawnType[] {SpawnType.C, SpawnType.C},
		new SpawnType[] {SpawnType.Mh, SpawnType.Mf,},
		new SpawnType[] {SpawnType.Lp},
	};
	// Boss 3
	static SpawnType[][] Boss3_2_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Mf, SpawnType.Lf,SpawnType.Mf,SpawnType.Lf},
		new SpawnType[] {SpawnType.C, SpawnType.C},
		new SpawnType[] {SpawnType.Mp, SpawnType.Mh, SpawnType.Lp},
		new SpawnType[] {SpawnType.C},
		new SpawnType[] {SpawnType.Lf, SpawnType.Mp,SpawnType.Lf,SpawnType.Mp},
		new SpawnType[] {SpawnType.C, SpawnType.C},
		new SpawnType[] {SpawnType.Mh, SpawnType.Lf,},
		new SpawnType[] {SpawnType.Mp},
	};	// Boss 4 
	/// <summary>
	/// Boss4_1_1 has 7 rows of lengths 3,2,4,4,2,3,1, 19 slots. The Boss4 tables are the only ones
	/// here that use the B-prefixed, V-prefixed, G and R members. Rows 1 and 4 are both G,R, and
	/// the final row is a single R.
	/// </summary>
	static SpawnType[][] Boss4_1_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Bh,SpawnType.Bm,SpawnType.Bl},
		new SpawnType[] {SpawnType.G,SpawnType.R},
		new SpawnType[] {SpawnType.Vh,SpawnType.Vm,SpawnType.Bh,SpawnType.Vl},
		new SpawnType[] {SpawnType.Vl,SpawnType.Vm,SpawnType.Bl,SpawnType.Vh},
		new SpawnType[] {SpawnType.G,SpawnType.R},
		new SpawnType[] {SpawnType.G,SpawnType.Bm, SpawnType.Bl},
		new SpawnType[] {SpawnType.R},
	};
	// Boss 4
	static SpawnType[][] Boss4_1_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Bl,SpawnType.Bm,SpawnType.Bh},
		new SpawnType[] {SpawnType.G,SpawnType.R},
		new SpawnType[] {SpawnType.Vm,SpawnType.Vh, SpawnType.Bm,SpawnType.Vm},
		new SpawnType[] {SpawnType.Vm,SpawnType.Vl, SpawnType.Bm,SpawnType.Vm},
		new SpawnType[] {SpawnType.G,SpawnType.R},
		new SpawnType[] {SpawnType.G,SpawnType.Bl, SpawnType.Bm},
		new SpawnType[] {SpawnType.R},
	};
	// Boss 4
	static SpawnType[][] Boss4_1_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.Bm,SpawnType.Bl,SpawnType.Bh},
		new SpawnType[] {SpawnType.G,SpawnType.R},
		new SpawnType[] {SpawnType.Vl, SpawnType.Vm, SpawnType.Bl, SpawnType.Vl},
		new SpawnType[] {SpawnType.Vh, SpawnType.Vl, SpawnType.Bh, SpawnType.Vl},
		new SpawnType[] {SpawnType.G,SpawnType.R},
		new SpawnType[] {SpawnType.G,SpawnType.Bh, SpawnType.Bm},
		new SpawnType[] {SpawnType.R},
	};	// Boss 4
	/// <summary>
	/// Boss4_2_1 has 5 rows of lengths 2,5,1,4,3, 15 slots. Rows 0 and 2 hold only R (two and one),
	/// and rows 1 and 3 both begin with G, the same pattern as in the other Boss4_2 tables.
	/// </summary>
	static SpawnType[][] Boss4_2_1 = new SpawnType[][] {
		new SpawnType[] {SpawnType.R,SpawnType.R},
		new SpawnType[] {SpawnType.G, SpawnType.Bh,SpawnType.Bm,SpawnType.Vh,SpawnType.Vm},
		new SpawnType[] {SpawnType.R },
		new SpawnType[] {SpawnType.G, SpawnType.Bh, SpawnType.Vm, SpawnType.Bl},
		new SpawnType[] { SpawnType.Vh, SpawnType.Bm, SpawnType.Vl},
	};
	// Boss 4
	static SpawnType[][] Boss4_2_2 = new SpawnType[][] {
		new SpawnType[] {SpawnType.R,SpawnType.R},
		new SpawnType[] {SpawnType.G, SpawnType.Bm, SpawnType.Bh,SpawnType.Vm,SpawnType.Vh},
		new SpawnType[] {SpawnType.R },
		new SpawnType[] {SpawnType.G, SpawnType.Bm, SpawnType.Vh, SpawnType.Bm},
		new SpawnType[] { SpawnType.Vm, SpawnType.Bh, SpawnType.Vm},
	};
	// Boss 4
	static SpawnType[][] Boss4_2_3 = new SpawnType[][] {
		new SpawnType[] {SpawnType.R,SpawnType.R},
		new SpawnType[] {SpawnType.G, SpawnType.Bm, SpawnType.Bm,SpawnType.Vm,SpawnType.Vl},
		new SpawnType[] {SpawnType.R },
		new SpawnType[] {SpawnType.G, SpawnType.Bl, SpawnType.Vl, SpawnType.Bh},
		new SpawnType[] { SpawnType.Vl, SpawnType.Bl, SpawnType.Vh},
	};

	// Tower 1_1_1
	static SpawnType[][] Tower1_1_1_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.H,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H},
	};
	/// <summary>
	/// Tower1_1_2_Twilight keeps the 8-row count of Tower1_1_2, but its lengths are
	/// 2,2,2,4,2,2,4,3, for 21 slots against 15, with no default-valued rows. Rows 1 and 2, which
	/// are default slots in Tower1_1_2, are both H,M here.
	/// </summary>
	static SpawnType[][] Tower1_1_2_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L},
	};
	/// <summary>
	/// Tower1_1_3_Twilight uses the same 2,2,2,4,2,2,4,3 lengths. Its row 4 is new SpawnType[2],
	/// two default(SpawnType) slots at the same index as Tower1_1_3's default row. It is the only
	/// such row in the _Twilight set.
	/// </summary>
	static SpawnType[][] Tower1_1_3_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.H},
		new SpawnType[2],
		new SpawnType[] {SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L},
	};
	/// <summary>
	/// Tower1_2_1_Twilight is 5 rows of 4, 20 slots. Each row is the matching Tower1_2_1 row with
	/// its first entry repeated at the end: H,M,L becomes H,M,L,H, and L,H,H becomes L,H,H,L.
	/// </summary>
	static SpawnType[][] Tower1_2_1_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.H,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.H,SpawnType.H,SpawnType.L},
	};
	/// <summary>
	/// Tower1_2_2_Twilight follows the same rule over Tower1_2_2: each three-entry row gains a
	/// fourth entry equal to its first. For example, H,L,M becomes H,L,M,H, giving 20 slots.
	/// </summary>
	static SpawnType[][] Tower1_2_2_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.M,SpawnType.H},
	};
	/// <summary>
	/// Tower1_2_3_Twilight applies the same append-the-first-entry rule to Tower1_2_3. So M,M,H
	/// becomes M,M,H,M, and the three identical L,M,H rows become three identical L,M,H,L rows.
	/// </summary>
	static SpawnType[][] Tower1_2_3_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.L},
	};

	// Tower 2
	static SpawnType[][] Tower2_1_1_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H},
	};
	/// <summary>
	/// Tower2_1_2_Twilight has 7 rows of lengths 2,2,4,2,3,3,6, 22 slots with no defaults. Its last
	/// row, L,M,H,H,M,L, is the same mirrored row that closes Tower2_1_2.
	/// </summary>
	static SpawnType[][] Tower2_1_2_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.H,SpawnType.M,SpawnType.L},
	};

	/// <summary>
	/// Tower2_1_3_Twilight keeps the 2,2,4,2,3,3,6 layout. Rows 0 and 1 are both L,M, and its last
	/// row, L,M,H,L,M,H, repeats Tower2_1_3's last row exactly.
	/// </summary>
	static SpawnType[][] Tower2_1_3_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.H,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.M,SpawnType.H},
	};

	/// <summary>
	/// Tower2_2_1_Twilight has 4 rows of lengths 8,5,4,6, 23 slots. Its first row holds M six times
	/// among its eight entries.
	/// </summary>
	static SpawnType[][] Tower2_2_1_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.L},
	};
	/// <summary>
	/// Tower2_2_2_Twilight has 4 rows of lengths 7,5,4,6, 22 slots. Like the other Tower2_2
	/// _Twilight tables, its row 0 opens with four M entries.
	/// </summary>
	static SpawnType[][] Tower2_2_2_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.H,SpawnType.H,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.L},
	};
	/// <summary>
	/// Tower2_2_3_Twilight also has lengths 7,5,4,6. Its rows 1 and 2, H,L,L,M,M and L,H,M,M, are
	/// identical to rows 1 and 2 of Tower2_2_1_Twilight.
	/// </summary>
	static SpawnType[][] Tower2_2_3_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.H,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.H,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.L},
	};

	// Tower 4
	static SpawnType[][] Tower4_1_1_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm,SpawnType.A},
		new SpawnType[] {SpawnType.H,SpawnType.Xw},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.M,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.A,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.A,SpawnType.M,SpawnType.L},	
	};
	/// <summary>
	/// Tower4_1_2_Twilight has 6 rows of lengths 2,2,4,3,5,3, 19 slots. Every Tower4_1 _Twilight
	/// table opens with Xm,A and has Xw as the second entry of row 1.
	/// </summary>
	static SpawnType[][] Tower4_1_2_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm,SpawnType.A},
		new SpawnType[] {SpawnType.A,SpawnType.Xw},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.A},
		new SpawnType[] {SpawnType.L,SpawnType.H,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.A,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.A},
	};
	/// <summary>
	/// Tower4_1_3_Twilight keeps the 2,2,4,3,5,3 layout. Its rows 2 and 5 equal rows 2 and 5 of
	/// Tower4_1_3 unchanged, while each of its other rows gains one entry.
	/// </summary>
	static SpawnType[][] Tower4_1_3_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.Xw},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.A,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.A,SpawnType.M,SpawnType.L},
  	};

	/// <summary>
	/// Tower4_2_1_Twilight has 5 rows of lengths 5,2,5,4,4, 20 slots. Rows 0, 2, 3 and 4 are
	/// Tower4_2_1's rows with their first entry appended, and Tower4_2_1's default-valued row 1
	/// becomes H,Xm here.
	/// </summary>
	static SpawnType[][] Tower4_2_1_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.A,SpawnType.M,SpawnType.A,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.H,SpawnType.Xm},
		new SpawnType[] {SpawnType.H,SpawnType.A,SpawnType.L,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.M,SpawnType.H,SpawnType.A,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.Xw,SpawnType.M},	
	};

	/// <summary>
	/// Tower4_2_2_Twilight follows the same pattern over Tower4_2_2: row 4, L,M,Xw, becomes
	/// L,M,Xw,L, while row 1, M, becomes M,Xm.
	/// </summary>
	static SpawnType[][] Tower4_2_2_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.A,SpawnType.L,SpawnType.A,SpawnType.M,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.Xm},
		new SpawnType[] {SpawnType.A,SpawnType.H,SpawnType.L,SpawnType.M,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.A,SpawnType.H,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.Xw,SpawnType.L},	
	};
	/// <summary>
	/// Tower4_2_3_Twilight applies the same append-the-first-entry rule to rows 0, 2, 3 and 4 of
	/// Tower4_2_3; for example, H,H,M becomes H,H,M,H. It replaces the default row 1 with H,Xm.
	/// </summary>
	static SpawnType[][] Tower4_2_3_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.A,SpawnType.M,SpawnType.A,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.H,SpawnType.Xm},
		new SpawnType[] {SpawnType.H,SpawnType.A,SpawnType.L,SpawnType.H,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.H,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.Xw,SpawnType.H},	
	};

	// Tower 5
	static SpawnType[][] Tower5_1_1_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.L,SpawnType.A,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.A,SpawnType.Xm,SpawnType.Xm},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.Xm,SpawnType.Xm,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.A,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H},
	};
	/// <summary>
	/// Tower5_1_2_Twilight has 5 rows of lengths 6,4,3,7,8, 28 slots. Row 2 is A,Xm,Xm in each
	/// Tower5_1 _Twilight table. Here rows 1, 3 and 4 start with M,M.
	/// </summary>
	static SpawnType[][] Tower5_1_2_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.A,SpawnType.Xm,SpawnType.Xm},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.Xm,SpawnType.Xm,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L},
	};
	/// <summary>
	/// Tower5_1_3_Twilight has lengths 6,4,3,6,8, 27 slots. It is one slot shorter than
	/// Tower5_1_2_Twilight because its row 3 has six entries instead of seven.
	/// </summary>
	static SpawnType[][] Tower5_1_3_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.A,SpawnType.Xm,SpawnType.Xm},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.Xm,SpawnType.Xm,SpawnType.H},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.A,SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L},
	};

	/// <summary>
	/// Tower5_2_1_Twilight has 4 rows of lengths 6,7,6,4, 23 slots. Row 2 ends with Xw,Xm,Xm, a
	/// tail it shares with the other two Tower5_2 _Twilight tables.
	/// </summary>
	static SpawnType[][] Tower5_2_1_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.Xw,SpawnType.Xm,SpawnType.Xm},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.A},
	};

	/// <summary>
	/// Tower5_2_2_Twilight has lengths 6,6,6,4, 22 slots. Its last row, M,M,A,H, starts with M,M,
	/// as does the last row of every Tower5_2 _Twilight table.
	/// </summary>
	static SpawnType[][] Tower5_2_2_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.L,SpawnType.A,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.Xw,SpawnType.Xm,SpawnType.Xm},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.H},
	};
	/// <summary>
	/// Tower5_2_3_Twilight also has lengths 6,6,6,4. Its last row, M,M,H,H, is the only last row in
	/// this group that ends with H twice.
	/// </summary>
	static SpawnType[][] Tower5_2_3_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.A,SpawnType.H,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.A,SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.Xw,SpawnType.Xm,SpawnType.Xm},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.H},
	};


	// Tower 7 
	static SpawnType[][] Tower7_1_1_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Dm,SpawnType.H,SpawnType.H},
		new SpawnType[] {SpawnType.M,SpawnType.A,SpawnType.Xm,SpawnType.L,SpawnType.A,SpawnType.Xm,SpawnType.M},
		new SpawnType[] {SpawnType.Sm,SpawnType.H},
		new SpawnType[] {SpawnType.Xw,SpawnType.A,SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.Dw},
		new SpawnType[] {SpawnType.Xm,SpawnType.H,SpawnType.L},
	};
	/// <summary>
	/// Tower7_1_2_Twilight has 5 rows of lengths 3,7,2,6,3, 21 slots against Tower7_1_2's 13. Row 0
	/// keeps the lone Dm of Tower7_1_2 and appends L,L, and row 3 ends with Dw.
	/// </summary>
	static SpawnType[][] Tower7_1_2_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Dm,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.Xm,SpawnType.A,SpawnType.L,SpawnType.Xw,SpawnType.L},
		new SpawnType[] {SpawnType.Sm,SpawnType.H},
		new SpawnType[] {SpawnType.Xm,SpawnType.M,SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.Dw},
		new SpawnType[] {SpawnType.Xm,SpawnType.M,SpawnType.H},
	};
	/// <summary>
	/// Tower7_1_3_Twilight uses the same 3,7,2,6,3 layout. Row 1 holds Xw at indices 2 and 5, and
	/// row 2 is Sh,M.
	/// </summary>
	static SpawnType[][] Tower7_1_3_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Dm,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.Xw,SpawnType.L,SpawnType.A,SpawnType.Xw,SpawnType.M},
		new SpawnType[] {SpawnType.Sh,SpawnType.M},
		new SpawnType[] {SpawnType.Xw,SpawnType.A,SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.Dw},
		new SpawnType[] {SpawnType.Xm,SpawnType.L,SpawnType.H},
	};

	/// <summary>
	/// Tower7_2_1_Twilight has 4 rows, not the 6 of Tower7_2_1, with lengths 7,2,5,5 for 19 slots.
	/// Each Tower7_2 _Twilight table ends its last row with Dm.
	/// </summary>
	static SpawnType[][] Tower7_2_1_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm,SpawnType.L,SpawnType.M,SpawnType.A,SpawnType.H,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.Dm,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.H,SpawnType.Xm,SpawnType.H,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.Xw,SpawnType.H,SpawnType.Dm},
	};
	/// <summary>
	/// Tower7_2_2_Twilight keeps the 7,2,5,5 layout. Its row 1, Dm,M, is the same in all three
	/// Tower7_2 _Twilight tables.
	/// </summary>
	static SpawnType[][] Tower7_2_2_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.A,SpawnType.M,SpawnType.L,SpawnType.M,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.Dm,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.L,SpawnType.Xm,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.Xw,SpawnType.H,SpawnType.Dm},
	};
	/// <summary>
	/// Tower7_2_3_Twilight matches the 7,2,5,5 layout. Row 2 ends in a trailing comma that C#
	/// drops, leaving five entries: M,H,Xw,M,H.
	/// </summary>
	static SpawnType[][] Tower7_2_3_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.L,SpawnType.M,SpawnType.A,SpawnType.H,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.Dm,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.H,SpawnType.Xw,SpawnType.M,SpawnType.H,},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.Xm,SpawnType.H,SpawnType.Dm},
	};

	/// <summary>
	/// Tower8_1_1_Twilight has 5 rows of lengths 5,2,6,3,5, 21 slots. Its row 3, Dm,Xw,A, is
	/// unchanged from Tower8_1_1, while its row 2 no longer starts with the Sm that opens
	/// Tower8_1_1's row 2.
	/// </summary>
	static SpawnType[][] Tower8_1_1_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.A,SpawnType.Xm,SpawnType.Xm,SpawnType.H},
		new SpawnType[] {SpawnType.Sh,SpawnType.H},
		new SpawnType[] {SpawnType.A,SpawnType.L,SpawnType.Xm,SpawnType.Xm,SpawnType.H,SpawnType.Xw},
		new SpawnType[] {SpawnType.Dm,SpawnType.Xw,SpawnType.A},
		new SpawnType[] {SpawnType.Xm,SpawnType.Xm,SpawnType.L,SpawnType.M,SpawnType.M},
	};
	/// <summary>
	/// Tower8_1_2_Twilight keeps the 5,2,6,3,5 layout. Each row 0 in this group holds two Xm
	/// entries and ends in H. Each row 1 pairs an S-prefixed member with one more entry.
	/// </summary>
	static SpawnType[][] Tower8_1_2_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm,SpawnType.Xm,SpawnType.A,SpawnType.Xw,SpawnType.H},
		new SpawnType[] {SpawnType.Sh,SpawnType.L},
		new SpawnType[] {SpawnType.A,SpawnType.L,SpawnType.Xw,SpawnType.H,SpawnType.Xm,SpawnType.Xm},
		new SpawnType[] {SpawnType.Dm,SpawnType.Xm,SpawnType.H},
		new SpawnType[] {SpawnType.Xm,SpawnType.Xm,SpawnType.M,SpawnType.M,SpawnType.L},
	};
	/// <summary>
	/// Tower8_1_3_Twilight matches the same layout. Its row 0, Xw,A,Xm,Xm,H, is identical to row 0
	/// of Tower8_1_1_Twilight, and its row 2 ends with Xm,Xm.
	/// </summary>
	static SpawnType[][] Tower8_1_3_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.A,SpawnType.Xm,SpawnType.Xm,SpawnType.H},
		new SpawnType[] {SpawnType.Sw,SpawnType.A},
		new SpawnType[] {SpawnType.L,SpawnType.H,SpawnType.Xw,SpawnType.H,SpawnType.Xm,SpawnType.Xm},
		new SpawnType[] {SpawnType.Dm,SpawnType.Xw,SpawnType.L},
		new SpawnType[] {SpawnType.Xm,SpawnType.Xm,SpawnType.H,SpawnType.M,SpawnType.M},
	};

	/// <summary>
	/// Tower8_2_1_Twilight has 4 rows, one more than Tower8_2_1, with lengths 5,7,6,4 for 22 slots.
	/// The extra last row, Dm,Dm,Xm,Xm, appears unchanged in all three Tower8_2 _Twilight tables.
	/// </summary>
	static SpawnType[][] Tower8_2_1_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.Xm,SpawnType.Xm,SpawnType.Xw,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.Sh},
		new SpawnType[] {SpawnType.Xm,SpawnType.Xm,SpawnType.A,SpawnType.Xw,SpawnType.A,SpawnType.Dw},
		new SpawnType[] {SpawnType.Dm,SpawnType.Dm,SpawnType.Xm,SpawnType.Xm},
	};
	/// <summary>
	/// Tower8_2_2_Twilight keeps the 5,7,6,4 layout. Row 1 is M,M,L,L,M,M followed by an S-prefixed
	/// closer: Sw here, Sh in the other two tables.
	/// </summary>
	static SpawnType[][] Tower8_2_2_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.Xw,SpawnType.Xm,SpawnType.Xm,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.Sw},
		new SpawnType[] {SpawnType.Xw,SpawnType.A,SpawnType.Xm,SpawnType.Xm,SpawnType.A,SpawnType.Dw},
		new SpawnType[] {SpawnType.Dm,SpawnType.Dm,SpawnType.Xm,SpawnType.Xm},
	};
	/// <summary>
	/// Tower8_2_3_Twilight has a six-entry row 0: three Xw, then two Xm, then A. Its lengths are
	/// therefore 6,7,6,4, and its 23 slots are one more than each of its two siblings.
	/// </summary>
	static SpawnType[][] Tower8_2_3_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.Xw,SpawnType.Xw,SpawnType.Xm,SpawnType.Xm,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.Sh},
		new SpawnType[] {SpawnType.Xm,SpawnType.Xm,SpawnType.A,SpawnType.Xw,SpawnType.A,SpawnType.Dw},
		new SpawnType[] {SpawnType.Dm,SpawnType.Dm,SpawnType.Xm,SpawnType.Xm},
	};

	// Tower 10
	static SpawnType[][] Tower10_1_1_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm,SpawnType.H,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.Sm,SpawnType.Xw},
		new SpawnType[] {SpawnType.Sh,SpawnType.M,SpawnType.L,SpawnType.Dm,SpawnType.A},
		new SpawnType[] {SpawnType.Xw,SpawnType.H,SpawnType.A},
		new SpawnType[] {SpawnType.Dm,SpawnType.Xw},
	};
	/// <summary>
	/// Tower10_1_2_Twilight has 5 rows of lengths 5,2,5,3,2, 17 slots. It has one row fewer than
	/// Tower10_1_2 and no counterpart to that table's default-valued last row. Rows 1 and 2 both
	/// start with Sw.
	/// </summary>
	static SpawnType[][] Tower10_1_2_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm,SpawnType.L,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.Sw,SpawnType.Xw},
		new SpawnType[] {SpawnType.Sw,SpawnType.M,SpawnType.H,SpawnType.Dm,SpawnType.A},
		new SpawnType[] {SpawnType.Xw,SpawnType.H,SpawnType.A},
		new SpawnType[] {SpawnType.Dm,SpawnType.Xm},
	};
	/// <summary>
	/// Tower10_1_3_Twilight has lengths 5,2,5,4,2, 18 slots. It is one slot longer than
	/// Tower10_1_2_Twilight because its row 3, Sw,Xm,H,H, has four entries where that table's row 3
	/// has three.
	/// </summary>
	static SpawnType[][] Tower10_1_3_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm,SpawnType.H,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.Sm,SpawnType.Xw},
		new SpawnType[] {SpawnType.Sm,SpawnType.H,SpawnType.A,SpawnType.Dm,SpawnType.A},
		new SpawnType[] {SpawnType.Sw,SpawnType.Xm,SpawnType.H,SpawnType.H},
		new SpawnType[] {SpawnType.Dm,SpawnType.Xw},
	};

	/// <summary>
	/// Tower10_2_1_Twilight is 4 rows of exactly 4 entries, 16 slots. Its row 0, Xw,Sw,M,A, and its
	/// last row, Dm,Pm,Pm,L, are copied unchanged from Tower10_2_1.
	/// </summary>
	static SpawnType[][] Tower10_2_1_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.Sw,SpawnType.M,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.Sm,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.Sh,SpawnType.Xm,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.Dm,SpawnType.Pm,SpawnType.Pm,SpawnType.L},
	};
	/// <summary>
	/// Tower10_2_2_Twilight is another 4×4 table. Each of its rows 0 to 2 contains an S-prefixed
	/// member: Sm, Sm and Sw.
	/// </summary>
	static SpawnType[][] Tower10_2_2_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm,SpawnType.Sm,SpawnType.M,SpawnType.A},
		new SpawnType[] {SpawnType.L,SpawnType.Sm,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.Sw,SpawnType.Xm,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.Dm,SpawnType.Pm,SpawnType.Pm,SpawnType.L},
	};
	/// <summary>
	/// Tower10_2_3_Twilight completes the 4×4 group. Across all three tables, row 1 has Sm at index
	/// 1 and the last row is Dm,Pm,Pm,L.
	/// </summary>
	static SpawnType[][] Tower10_2_3_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm,SpawnType.Sw,SpawnType.M,SpawnType.A},
		new SpawnType[] {SpawnType.H,SpawnType.Sm,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.Sm,SpawnType.Xm,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.Dm,SpawnType.Pm,SpawnType.Pm,SpawnType.L},
	};

	// Tower 11
	static SpawnType[][] Tower11_1_1_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm,SpawnType.Pm,SpawnType.Pm,SpawnType.H},
		new SpawnType[] {SpawnType.Xm,SpawnType.Xm,SpawnType.Pm,SpawnType.Pm,SpawnType.Pm,SpawnType.Pm,SpawnType.A,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.Sm,SpawnType.Dm,SpawnType.Dm,SpawnType.A},
		new SpawnType[] {SpawnType.Dw,SpawnType.Dw,SpawnType.H,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.Sm,SpawnType.Sm,SpawnType.Xw},
	};
	/// <summary>
	/// Tower11_1_2_Twilight has 5 rows of lengths 5,9,5,5,3, 27 slots. Row 1 holds Pm four times
	/// between a leading Xm,Xm and a closing M,M,H. Its first row uses Pm where Tower11_1_2's uses
	/// Pw.
	/// </summary>
	static SpawnType[][] Tower11_1_2_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm,SpawnType.Pm,SpawnType.Pm,SpawnType.H},
		new SpawnType[] {SpawnType.Xm,SpawnType.Xm,SpawnType.Pm,SpawnType.Pm,SpawnType.Pm,SpawnType.Pm,SpawnType.M,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.A,SpawnType.Sm,SpawnType.Dm,SpawnType.Dm,SpawnType.A},
		new SpawnType[] {SpawnType.Dw,SpawnType.Dw,SpawnType.A,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.Sm,SpawnType.Sm,SpawnType.Xw},
	};
	/// <summary>
	/// Tower11_1_3_Twilight shares rows 0, 1 and 4 with Tower11_1_2_Twilight entry for entry. Only
	/// rows 2 and 3 differ: row 2 in its first entry and row 3 in its third.
	/// </summary>
	static SpawnType[][] Tower11_1_3_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm,SpawnType.Pm,SpawnType.Pm,SpawnType.H},
		new SpawnType[] {SpawnType.Xm,SpawnType.Xm,SpawnType.Pm,SpawnType.Pm,SpawnType.Pm,SpawnType.Pm,SpawnType.M,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.Sm,SpawnType.Dm,SpawnType.Dm,SpawnType.A},
		new SpawnType[] {SpawnType.Dw,SpawnType.Dw,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.Sm,SpawnType.Sm,SpawnType.Xw},
	};

	/// <summary>
	/// Tower11_2_1_Twilight has 4 rows of lengths 7,6,7,4, 24 slots. Row 1 starts with four Pm. Row
	/// 3 has Sm at indices 1 and 2, as in all three Tower11_2 _Twilight tables.
	/// </summary>
	static SpawnType[][] Tower11_2_1_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Dm,SpawnType.Dm,SpawnType.Dw,SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm,SpawnType.Pm,SpawnType.Pm,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.Dw,SpawnType.Xm,SpawnType.Xm,SpawnType.Dm,SpawnType.Dm,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.Sm,SpawnType.Sm,SpawnType.H},
	};
	/// <summary>
	/// Tower11_2_2_Twilight keeps the 7,6,7,4 layout and repeats rows 0 and 2 of
	/// Tower11_2_1_Twilight exactly. Its last row, L,Sm,Sm,L, reads the same backwards.
	/// </summary>
	static SpawnType[][] Tower11_2_2_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Dm,SpawnType.Dm,SpawnType.Dw,SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm,SpawnType.Pm,SpawnType.Pm,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.Dw,SpawnType.Xm,SpawnType.Xm,SpawnType.Dm,SpawnType.Dm,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.Sm,SpawnType.Sm,SpawnType.L},
	};
	/// <summary>
	/// Tower11_2_3_Twilight also has lengths 7,6,7,4. Its row 0 opens Dw,Dm,Dm, where its siblings
	/// open Dm,Dm,Dw.
	/// </summary>
	static SpawnType[][] Tower11_2_3_Twilight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Dw,SpawnType.Dm,SpawnType.Dm,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm,SpawnType.Pm,SpawnType.Pm,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.Dw,SpawnType.Xm,SpawnType.Xm,SpawnType.Dm,SpawnType.Dm,SpawnType.A,SpawnType.L},
		new SpawnType[] {SpawnType.A,SpawnType.Sm,SpawnType.Sm,SpawnType.H},
	};

	// Tower 1_1_1
	static SpawnType[][] Tower1_1_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.H},
	};
	/// <summary>
	/// Tower1_1_2_Darknight has 8 rows of lengths 5,5,5,6,5,5,6,4, 41 slots against 15 in
	/// Tower1_1_2. Rows 0, 1, 2 and 4 are all H,L,L,M,M, each a separate array. No row in the
	/// _Darknight set is built with new SpawnType[n].
	/// </summary>
	static SpawnType[][] Tower1_1_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.H},
	};
	/// <summary>
	/// Tower1_1_3_Darknight keeps the 5,5,5,6,5,5,6,4 layout shared by all three Tower1_1
	/// _Darknight tables. Rows 1 and 2 are both L,L,M,M,H, and row 4 holds L three times.
	/// </summary>
	static SpawnType[][] Tower1_1_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.H},
	};

	/// <summary>
	/// Tower1_2_1_Darknight has 5 rows of lengths 9,6,5,5,6, 31 slots. Its nine-entry row 0, along
	/// with row 0 of the other two Tower1_2 _Darknight tables, is the longest Tower1 row in any
	/// set.
	/// </summary>
	static SpawnType[][] Tower1_2_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.H,SpawnType.L,SpawnType.L},
	};
	/// <summary>
	/// Tower1_2_2_Darknight keeps the 9,6,5,5,6 layout. Its rows 0, 2 and 4 reappear unchanged in
	/// Tower1_2_3_Darknight.
	/// </summary>
	static SpawnType[][] Tower1_2_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.L,SpawnType.H,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.H,SpawnType.H},
		new SpawnType[] {SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L},
	};
	/// <summary>
	/// Tower1_2_3_Darknight matches the 9,6,5,5,6 layout. Its row 1, M,M,H,L,L,H, and row 3,
	/// L,L,M,L,H, are the only rows that differ from Tower1_2_2_Darknight.
	/// </summary>
	static SpawnType[][] Tower1_2_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.H,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L},
	};

	// Tower 2
	static SpawnType[][] Tower2_1_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H},
	};
	/// <summary>
	/// Tower2_1_2_Darknight has 7 rows of lengths 5,6,5,7,5,5,8, 41 slots. Row 3, M,M,M,M,L,L,H, is
	/// shared unchanged by all three Tower2_1 _Darknight tables.
	/// </summary>
	static SpawnType[][] Tower2_1_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.H},
	};
	/// <summary>
	/// Tower2_1_3_Darknight keeps the 5,6,5,7,5,5,8 layout. Its last row, L,L,M,H,M,M,L,L, opens
	/// and closes with L,L.
	/// </summary>
	static SpawnType[][] Tower2_1_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L},
	};

	/// <summary>
	/// Tower2_2_1_Darknight has 4 rows of lengths 8,6,5,8, 27 slots. Both eight-entry rows hold L
	/// four times.
	/// </summary>
	static SpawnType[][] Tower2_2_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L},
	};
	/// <summary>
	/// Tower2_2_2_Darknight keeps the 8,6,5,8 layout. Row 0 ends with a trailing comma after H,
	/// which C# ignores, so it still has eight entries.
	/// </summary>
	static SpawnType[][] Tower2_2_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.M,SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.H,},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L},
	};
	/// <summary>
	/// Tower2_2_3_Darknight matches the 8,6,5,8 layout and also has a trailing comma at the end of
	/// row 0. Its row 2, L,L,H,M,M, is the same as row 2 of Tower2_2_1_Darknight.
	/// </summary>
	static SpawnType[][] Tower2_2_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.H,},
		new SpawnType[] {SpawnType.H,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.M},
	};

	// Tower 3 
	static SpawnType[][] Tower3_1_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.A},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.A,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.A},
	};
	/// <summary>
	/// Tower3_1_2_Darknight has 6 rows of lengths 7,6,5,5,4,6, 33 slots. Tower3 tables exist only
	/// in the _Darknight set, with no unsuffixed or _Twilight counterparts.
	/// </summary>
	static SpawnType[][] Tower3_1_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.H,SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.H,SpawnType.A},
	};
	/// <summary>
	/// Tower3_1_3_Darknight keeps the 7,6,5,5,4,6 layout and shares rows 0, 1 and 4 with
	/// Tower3_1_2_Darknight. Its last row ends H,H,A.
	/// </summary>
	static SpawnType[][] Tower3_1_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.H,SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.A,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.H,SpawnType.A},
	};

	/// <summary>
	/// Tower3_2_1_Darknight has 4 rows of lengths 8,8,4,6, 26 slots. Its row 2, H,A,L,L, is the
	/// same short row as in Tower3_2_3_Darknight.
	/// </summary>
	static SpawnType[][] Tower3_2_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.H,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.A,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.L},
	};
	/// <summary>
	/// Tower3_2_2_Darknight keeps the 8,8,4,6 layout. Its row 1, H,A,L,M,M,H,H,A, holds A at
	/// indices 1 and 7.
	/// </summary>
	static SpawnType[][] Tower3_2_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.A},
		new SpawnType[] {SpawnType.H,SpawnType.A,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.H,SpawnType.A},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.A},
		new SpawnType[] {SpawnType.H,SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.M},
	};
	/// <summary>
	/// Tower3_2_3_Darknight matches the 8,8,4,6 layout. Its rows 0 and 1 share their last four
	/// entries, H,H,L,L.
	/// </summary>
	static SpawnType[][] Tower3_2_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.A,SpawnType.H,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.L,SpawnType.H,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.A,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M},
	};

	// Tower 4 
	static SpawnType[][] Tower4_1_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm,SpawnType.A,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.Xw},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.A,SpawnType.M,SpawnType.L,SpawnType.L},
	};
	/// <summary>
	/// Tower4_1_2_Darknight has 6 rows of lengths 4,4,6,4,6,4, 28 slots. In every row of each
	/// Tower4_1 _Darknight table, two L entries sit next to each other.
	/// </summary>
	static SpawnType[][] Tower4_1_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm,SpawnType.L,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.Xw},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.A,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.A,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.A},
	};
	/// <summary>
	/// Tower4_1_3_Darknight keeps the 4,4,6,4,6,4 layout. Its row 1, M,L,L,Xw, ends in Xw, as row 1
	/// does in the other two tables of this group.
	/// </summary>
	static SpawnType[][] Tower4_1_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm,SpawnType.A,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.Xw},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.A,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.A,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.A,SpawnType.M,SpawnType.L,SpawnType.L},
	};

	/// <summary>
	/// Tower4_2_1_Darknight has 5 rows of lengths 6,4,6,6,6, 28 slots. Every row contains an
	/// adjacent L,L pair, and row 1, H,Xm,L,L, extends the H,Xm of Tower4_2_1_Twilight.
	/// </summary>
	static SpawnType[][] Tower4_2_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.A,SpawnType.M,SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.H,SpawnType.Xm,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.M,SpawnType.H,SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.Xw,SpawnType.L,SpawnType.L,SpawnType.M},	
	};

	/// <summary>
	/// Tower4_2_2_Darknight keeps the 6,4,6,6,6 layout. Row 4, L,M,Xw,L,L,H, puts Xw at index 2
	/// followed by L,L, as row 4 does in every Tower4_2 _Darknight table.
	/// </summary>
	static SpawnType[][] Tower4_2_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.A,SpawnType.M,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.Xm,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.A,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.A,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.Xw,SpawnType.L,SpawnType.L,SpawnType.H},	
	};
	/// <summary>
	/// Tower4_2_3_Darknight matches the same layout. Its rows 0 and 1 are identical to rows 0 and 1
	/// of Tower4_2_1_Darknight.
	/// </summary>
	static SpawnType[][] Tower4_2_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.A,SpawnType.M,SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.H,SpawnType.Xm,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.Xw,SpawnType.L,SpawnType.L,SpawnType.H},	
	};

	// Tower 5
	static SpawnType[][] Tower5_1_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.A,SpawnType.Xm,SpawnType.Xm,SpawnType.Xw,SpawnType.Xw},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.Xm,SpawnType.Xm,SpawnType.L,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H},
	};
	/// <summary>
	/// Tower5_1_2_Darknight has 5 rows of lengths 7,5,5,8,10, 35 slots. Row 2, A,Xm,Xm,Xw,Xw, is
	/// the same in each Tower5_1 _Darknight table, and the ten-entry last row holds the pair L,L
	/// twice.
	/// </summary>
	static SpawnType[][] Tower5_1_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.A,SpawnType.Xm,SpawnType.Xm,SpawnType.Xw,SpawnType.Xw},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.Xm,SpawnType.Xm,SpawnType.M,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L},
	};
	/// <summary>
	/// Tower5_1_3_Darknight keeps the 7,5,5,8,10 layout. Its last row has M,M at indices 0-1 and
	/// 6-7 and L,L at indices 3-4 and 8-9.
	/// </summary>
	static SpawnType[][] Tower5_1_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.A,SpawnType.Xm,SpawnType.Xm,SpawnType.Xw,SpawnType.Xw},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.Xm,SpawnType.Xm,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L},
	};

	/// <summary>
	/// Tower5_2_1_Darknight has 4 rows of lengths 7,7,7,5, 26 slots. In every Tower5_2 _Darknight
	/// table, row 2 ends Xw,Xw,Xm,Xm and row 3 starts M,Xw,M.
	/// </summary>
	static SpawnType[][] Tower5_2_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.Xw,SpawnType.Xw,SpawnType.Xm,SpawnType.Xm},
		new SpawnType[] {SpawnType.M,SpawnType.Xw,SpawnType.M,SpawnType.H,SpawnType.A},
	};

	/// <summary>
	/// Tower5_2_2_Darknight keeps the 7,7,7,5 layout. Its row 1, L,L,A,L,M,M,A, has A at indices 2
	/// and 6.
	/// </summary>
	static SpawnType[][] Tower5_2_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.A,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.Xw,SpawnType.Xw,SpawnType.Xm,SpawnType.Xm},
		new SpawnType[] {SpawnType.M,SpawnType.Xw,SpawnType.M,SpawnType.A,SpawnType.H},
	};
	/// <summary>
	/// Tower5_2_3_Darknight matches that layout. Its row 1, H,A,M,M,H,L,L, is row 1 of
	/// Tower5_2_3_Twilight with one more L at the end.
	/// </summary>
	static SpawnType[][] Tower5_2_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.A,SpawnType.M,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.A,SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.Xw,SpawnType.Xw,SpawnType.Xm,SpawnType.Xm},
		new SpawnType[] {SpawnType.M,SpawnType.Xw,SpawnType.M,SpawnType.H,SpawnType.H},
	};

	// Tower 6
	static SpawnType[][] Tower6_1_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Sh,SpawnType.Xw,SpawnType.Xw,SpawnType.Sh},
		new SpawnType[] {SpawnType.Xw,SpawnType.L,SpawnType.A,SpawnType.M,SpawnType.Xm,SpawnType.M},
		new SpawnType[] {SpawnType.H,SpawnType.L,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.Xm,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.Xm,SpawnType.H,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.A,SpawnType.M,SpawnType.Xm,SpawnType.L,SpawnType.L,SpawnType.H},
	};
	/// <summary>
	/// Tower6_1_2_Darknight has 6 rows of lengths 4,6,6,6,6,7, 35 slots. Tower6 appears only in the
	/// _Darknight set. Row 0 here is Sm,Xw,Xw,Sm, where the other two tables use Sh at both ends.
	/// </summary>
	static SpawnType[][] Tower6_1_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Sm,SpawnType.Xw,SpawnType.Xw,SpawnType.Sm},
		new SpawnType[] {SpawnType.Xw,SpawnType.L,SpawnType.A,SpawnType.M,SpawnType.Xm,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.Xm,SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.Xm,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.Xm,SpawnType.A,SpawnType.M},
	};
	/// <summary>
	/// Tower6_1_3_Darknight keeps the 4,6,6,6,6,7 layout and copies row 0, Sh,Xw,Xw,Sh, from
	/// Tower6_1_1_Darknight. Its row 1 differs from the other two only at index 2, where it has H
	/// instead of A.
	/// </summary>
	static SpawnType[][] Tower6_1_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Sh,SpawnType.Xw,SpawnType.Xw,SpawnType.Sh},
		new SpawnType[] {SpawnType.Xw,SpawnType.L,SpawnType.H,SpawnType.M,SpawnType.Xm,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.A,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.Xm,SpawnType.A,SpawnType.M,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.Xm,SpawnType.L,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.A,SpawnType.H,SpawnType.L,SpawnType.Xm,SpawnType.L,SpawnType.M},
	};

	/// <summary>
	/// Tower6_2_1_Darknight has 4 rows of lengths 4,6,8,6, 24 slots. In all three Tower6_2
	/// _Darknight tables, row 0 has Sw at index 2, row 1 ends Xm,Xw, and row 3 ends with an
	/// S-prefixed member.
	/// </summary>
	static SpawnType[][] Tower6_2_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm,SpawnType.A,SpawnType.Sw,SpawnType.Xw},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.Xm,SpawnType.Xw},
		new SpawnType[] {SpawnType.H,SpawnType.H,SpawnType.M,SpawnType.Xm,SpawnType.Xw,SpawnType.A,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.Sm},
	};
	/// <summary>
	/// Tower6_2_2_Darknight keeps the 4,6,8,6 layout. Row 2 has Xm,Xw at indices 3 and 4, as row 2
	/// does in Tower6_2_1_Darknight and Tower6_2_3_Darknight.
	/// </summary>
	static SpawnType[][] Tower6_2_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm,SpawnType.H,SpawnType.Sw,SpawnType.Xw},
		new SpawnType[] {SpawnType.H,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.Xm,SpawnType.Xw},
		new SpawnType[] {SpawnType.L,SpawnType.A,SpawnType.M,SpawnType.Xm,SpawnType.Xw,SpawnType.H,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.A,SpawnType.Sm},
	};
	/// <summary>
	/// Tower6_2_3_Darknight matches the same layout. Row 0, Xw,H,Sw,Xw, has Xw at both ends, and
	/// row 3 closes with Sw where its siblings close with Sm.
	/// </summary>
	static SpawnType[][] Tower6_2_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.H,SpawnType.Sw,SpawnType.Xw},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.Xm,SpawnType.Xw},
		new SpawnType[] {SpawnType.M,SpawnType.A,SpawnType.H,SpawnType.Xm,SpawnType.Xw,SpawnType.L,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.Sw},
	};

	// Tower 7 
	static SpawnType[][] Tower7_1_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Dm,SpawnType.H,SpawnType.L,SpawnType.H,SpawnType.Dw,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.Xm,SpawnType.L,SpawnType.A,SpawnType.Xw,SpawnType.Xw,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.Sh,SpawnType.Sm,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.Xw,SpawnType.Xw,SpawnType.A,SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.Dw,SpawnType.Dw},
		new SpawnType[] {SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.Xm,SpawnType.H,SpawnType.L},
	};
	/// <summary>
	/// Tower7_1_2_Darknight has 5 rows of lengths 6,9,7,8,6, 36 slots. In each Tower7_1 _Darknight
	/// table, row 0 starts with Dm and has Dw at index 4, and row 3 ends Dw,Dw.
	/// </summary>
	static SpawnType[][] Tower7_1_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Dm,SpawnType.L,SpawnType.M,SpawnType.L,SpawnType.Dw,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.Xm,SpawnType.A,SpawnType.L,SpawnType.Xw,SpawnType.Xw,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.Sm,SpawnType.Sh,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.Xw,SpawnType.Xw,SpawnType.M,SpawnType.H,SpawnType.M,SpawnType.L,SpawnType.Dw,SpawnType.Dw},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.Xm,SpawnType.M,SpawnType.H},
	};
	/// <summary>
	/// Tower7_1_3_Darknight keeps the 6,9,7,8,6 layout. Row 2 opens with two S-prefixed members,
	/// Sh,Sw here, and ends L,M,M,L,H, as in the other two tables.
	/// </summary>
	static SpawnType[][] Tower7_1_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Dm,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.Dw,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.Xw,SpawnType.L,SpawnType.A,SpawnType.Xw,SpawnType.Xw,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.Sh,SpawnType.Sw,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.Xw,SpawnType.Xw,SpawnType.A,SpawnType.L,SpawnType.M,SpawnType.H,SpawnType.Dw,SpawnType.Dw},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.Xm,SpawnType.L,SpawnType.H},
	};

	/// <summary>
	/// Tower7_2_1_Darknight has 4 rows of lengths 11,4,6,7, 28 slots. Row 1, Dw,Dw,M,M, is the same
	/// in all three Tower7_2 _Darknight tables.
	/// </summary>
	static SpawnType[][] Tower7_2_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.Xw,SpawnType.L,SpawnType.M,SpawnType.A,SpawnType.Xw,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.Dw,SpawnType.Dw,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.Xm,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.Xw,SpawnType.H,SpawnType.Dm,SpawnType.H,SpawnType.Dw},
	};
	/// <summary>
	/// Tower7_2_2_Darknight keeps the 11,4,6,7 layout. Its 11-entry row 0 holds Xw at indices 0, 1
	/// and 5.
	/// </summary>
	static SpawnType[][] Tower7_2_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.Xw,SpawnType.A,SpawnType.M,SpawnType.L,SpawnType.Xw,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.Dw,SpawnType.Dw,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.Xm,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.M,SpawnType.Xw,SpawnType.H,SpawnType.Dm,SpawnType.L,SpawnType.Dw},
	};
	/// <summary>
	/// Tower7_2_3_Darknight matches the layout and copies row 0 from Tower7_2_1_Darknight entry for
	/// entry. Its last row differs from that table's at index 2, Xm for Xw, and at index 5, M for
	/// H.
	/// </summary>
	static SpawnType[][] Tower7_2_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.Xw,SpawnType.L,SpawnType.M,SpawnType.A,SpawnType.Xw,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.Dw,SpawnType.Dw,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.Xm,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.Xm,SpawnType.H,SpawnType.Dm,SpawnType.M,SpawnType.Dw},
	};


	// Tower 8 
	static SpawnType[][] Tower8_1_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.Xw,SpawnType.A,SpawnType.Xm,SpawnType.Xw,SpawnType.Xm,SpawnType.H},
		new SpawnType[] {SpawnType.Xm,SpawnType.Sh,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.Sm,SpawnType.Xw,SpawnType.Sm,SpawnType.A,SpawnType.L,SpawnType.Xm,SpawnType.Xw,SpawnType.Xm,SpawnType.H,SpawnType.Xw},
		new SpawnType[] {SpawnType.Dm,SpawnType.Dw,SpawnType.Dm,SpawnType.Xm,SpawnType.Xw,SpawnType.Xm,SpawnType.A},
		new SpawnType[] {SpawnType.Xm,SpawnType.Xm,SpawnType.L,SpawnType.M,SpawnType.Xw,SpawnType.M},
	};
	/// <summary>
	/// Tower8_1_2_Darknight has 5 rows of lengths 7,5,10,7,6, 35 slots. In every Tower8_1
	/// _Darknight table, row 3 starts Dm,Dw,Dm,Xm,Xw,Xm, and only its last entry varies.
	/// </summary>
	static SpawnType[][] Tower8_1_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm,SpawnType.Xw,SpawnType.Xm,SpawnType.A,SpawnType.Xw,SpawnType.Xw,SpawnType.H},
		new SpawnType[] {SpawnType.Xm,SpawnType.Sh,SpawnType.M,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.Sm,SpawnType.Xw,SpawnType.Sm,SpawnType.A,SpawnType.L,SpawnType.Xw,SpawnType.H,SpawnType.Xm,SpawnType.Xw,SpawnType.Xm},
		new SpawnType[] {SpawnType.Dm,SpawnType.Dw,SpawnType.Dm,SpawnType.Xm,SpawnType.Xw,SpawnType.Xm,SpawnType.H},
		new SpawnType[] {SpawnType.Xm,SpawnType.Xm,SpawnType.M,SpawnType.Xw,SpawnType.M,SpawnType.L},
	};
	/// <summary>
	/// Tower8_1_3_Darknight keeps the 7,5,10,7,6 layout. Its row 0 is identical to row 0 of
	/// Tower8_1_1_Darknight, and its row 2 starts Sm,Xw,Sm, as in its siblings.
	/// </summary>
	static SpawnType[][] Tower8_1_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.Xw,SpawnType.A,SpawnType.Xm,SpawnType.Xw,SpawnType.Xm,SpawnType.H},
		new SpawnType[] {SpawnType.Xm,SpawnType.Sw,SpawnType.A,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.Sm,SpawnType.Xw,SpawnType.Sm,SpawnType.L,SpawnType.H,SpawnType.Xw,SpawnType.H,SpawnType.Xm,SpawnType.Xw,SpawnType.Xm},
		new SpawnType[] {SpawnType.Dm,SpawnType.Dw,SpawnType.Dm,SpawnType.Xm,SpawnType.Xw,SpawnType.Xm,SpawnType.L},
		new SpawnType[] {SpawnType.Xm,SpawnType.Xm,SpawnType.H,SpawnType.M,SpawnType.Xw,SpawnType.M},
	};

	/// <summary>
	/// Tower8_2_1_Darknight has 4 rows of lengths 8,8,6,6, 28 slots. Row 3, Dm,M,Dm,Xm,L,Xm, is
	/// identical in all three Tower8_2 _Darknight tables.
	/// </summary>
	static SpawnType[][] Tower8_2_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.Xm,SpawnType.Xm,SpawnType.Xw,SpawnType.Xw,SpawnType.L,SpawnType.A,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.Dw,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.Sh},
		new SpawnType[] {SpawnType.Xm,SpawnType.Xm,SpawnType.A,SpawnType.Xw,SpawnType.A,SpawnType.Dw},
		new SpawnType[] {SpawnType.Dm,SpawnType.M,SpawnType.Dm,SpawnType.Xm,SpawnType.L,SpawnType.Xm},
	};
	/// <summary>
	/// Tower8_2_2_Darknight keeps the 8,8,6,6 layout. Its row 1 ends in Sw, while the other two
	/// tables end it in Sh.
	/// </summary>
	static SpawnType[][] Tower8_2_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.Xw,SpawnType.Xm,SpawnType.Xm,SpawnType.Xw,SpawnType.L,SpawnType.A,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.Dw,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.Sw},
		new SpawnType[] {SpawnType.Xw,SpawnType.A,SpawnType.Xm,SpawnType.Xm,SpawnType.A,SpawnType.Dw},
		new SpawnType[] {SpawnType.Dm,SpawnType.M,SpawnType.Dm,SpawnType.Xm,SpawnType.L,SpawnType.Xm},
	};
	/// <summary>
	/// Tower8_2_3_Darknight differs from Tower8_2_1_Darknight only in row 0, which begins
	/// Xw,Xw,Xw,Xm,Xm instead of Xw,Xm,Xm,Xw,Xw. Rows 1, 2 and 3 are the same entry for entry.
	/// </summary>
	static SpawnType[][] Tower8_2_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.Xw,SpawnType.Xw,SpawnType.Xm,SpawnType.Xm,SpawnType.L,SpawnType.A,SpawnType.L},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.Dw,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.Sh},
		new SpawnType[] {SpawnType.Xm,SpawnType.Xm,SpawnType.A,SpawnType.Xw,SpawnType.A,SpawnType.Dw},
		new SpawnType[] {SpawnType.Dm,SpawnType.M,SpawnType.Dm,SpawnType.Xm,SpawnType.L,SpawnType.Xm},
	};

	// Tower 9 
	static SpawnType[][] Tower9_1_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Sm,SpawnType.Xm,SpawnType.L,SpawnType.Xw,SpawnType.M},
		new SpawnType[] {SpawnType.Sh,SpawnType.Dw,SpawnType.L,SpawnType.L,SpawnType.Dm,SpawnType.H},
		new SpawnType[] {SpawnType.Xw,SpawnType.L,SpawnType.Xw,SpawnType.M,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.L,SpawnType.Dm,SpawnType.H},
		new SpawnType[] {SpawnType.M,SpawnType.M,SpawnType.A,SpawnType.Xw,SpawnType.H,SpawnType.Xw},
		new SpawnType[] {SpawnType.Xm,SpawnType.L,SpawnType.Xm,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.Dm,SpawnType.Dw,SpawnType.M,SpawnType.Xw,},
	};
	/// <summary>
	/// Tower9_1_2_Darknight has 6 rows of lengths 5,6,10,6,5,5, 37 slots. Tower9 exists only in the
	/// _Darknight set. The last row here ends with a trailing comma that C# ignores.
	/// </summary>
	static SpawnType[][] Tower9_1_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Sm,SpawnType.Xm,SpawnType.L,SpawnType.Xw,SpawnType.M},
		new SpawnType[] {SpawnType.Sm,SpawnType.Dm,SpawnType.L,SpawnType.L,SpawnType.Dw,SpawnType.H},
		new SpawnType[] {SpawnType.Xm,SpawnType.L,SpawnType.Xw,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.L,SpawnType.Dm,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.Xw,SpawnType.M,SpawnType.Xw},
		new SpawnType[] {SpawnType.Xm,SpawnType.L,SpawnType.Xm,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.Dm,SpawnType.Dw,SpawnType.M,SpawnType.Xw,},
	};
	/// <summary>
	/// Tower9_1_3_Darknight keeps the 5,6,10,6,5,5 layout. Rows 0 and 4 are identical in all three
	/// Tower9_1 _Darknight tables, and in each of them row 2 ends Dm,H.
	/// </summary>
	static SpawnType[][] Tower9_1_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Sm,SpawnType.Xm,SpawnType.L,SpawnType.Xw,SpawnType.M},
		new SpawnType[] {SpawnType.Sh,SpawnType.Dm,SpawnType.L,SpawnType.L,SpawnType.Dw,SpawnType.H},
		new SpawnType[] {SpawnType.Xw,SpawnType.M,SpawnType.Xw,SpawnType.H,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.L,SpawnType.Dm,SpawnType.H},
		new SpawnType[] {SpawnType.A,SpawnType.M,SpawnType.M,SpawnType.Xw,SpawnType.L,SpawnType.Xw},
		new SpawnType[] {SpawnType.Xm,SpawnType.L,SpawnType.Xm,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.M,SpawnType.Dm,SpawnType.Dw,SpawnType.L,SpawnType.Xw},
	};
	/// <summary>
	/// Tower9_2_1_Darknight has 5 rows of lengths 6,6,8,6,6, 32 slots. In every Tower9_2 _Darknight
	/// table, row 1 has L,L at indices 2 and 3, and row 4 starts Dw,Xw,Dm.
	/// </summary>
	static SpawnType[][] Tower9_2_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.M,SpawnType.Xw,SpawnType.A,SpawnType.Xm,SpawnType.Xw},
		new SpawnType[] {SpawnType.Sm,SpawnType.Dm,SpawnType.L,SpawnType.L,SpawnType.Dw,SpawnType.Xm},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.A,SpawnType.Xm,SpawnType.Xw,SpawnType.M,SpawnType.M,SpawnType.A},
		new SpawnType[] {SpawnType.Sh,SpawnType.L,SpawnType.L,SpawnType.Xm,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.Dw,SpawnType.Xw,SpawnType.Dm,SpawnType.L,SpawnType.M,SpawnType.M},
	};
	/// <summary>
	/// Tower9_2_2_Darknight keeps the 6,6,8,6,6 layout. Its row 0 has Xm at indices 0, 2 and 3.
	/// </summary>
	static SpawnType[][] Tower9_2_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm,SpawnType.L,SpawnType.Xm,SpawnType.Xm,SpawnType.Xw,SpawnType.H},
		new SpawnType[] {SpawnType.Sh,SpawnType.Dw,SpawnType.L,SpawnType.L,SpawnType.Dm,SpawnType.Xw},
		new SpawnType[] {SpawnType.Xw,SpawnType.A,SpawnType.Xw,SpawnType.Xm,SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.Sw,SpawnType.Xm,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.Dw,SpawnType.Xw,SpawnType.Dm,SpawnType.M,SpawnType.M,SpawnType.L},
	};
	/// <summary>
	/// Tower9_2_3_Darknight matches the layout. Row 2 has A at indices 1 and 4, both here and in
	/// Tower9_2_2_Darknight.
	/// </summary>
	static SpawnType[][] Tower9_2_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.L,SpawnType.Xw,SpawnType.Xm,SpawnType.Xw,SpawnType.H},
		new SpawnType[] {SpawnType.Sw,SpawnType.Dm,SpawnType.L,SpawnType.L,SpawnType.Dw,SpawnType.Xm},
		new SpawnType[] {SpawnType.Xw,SpawnType.A,SpawnType.Xm,SpawnType.Xw,SpawnType.A,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.Sm,SpawnType.Xw,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.Dw,SpawnType.Xw,SpawnType.Dm,SpawnType.M,SpawnType.L,SpawnType.M},
	};

	// Tower 10
	static SpawnType[][] Tower10_1_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm,SpawnType.H,SpawnType.Pw,SpawnType.M,SpawnType.M,SpawnType.Pw,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.Sm,SpawnType.Sw,SpawnType.Xw,SpawnType.Xm,SpawnType.L,SpawnType.Dm,SpawnType.L},
		new SpawnType[] {SpawnType.Sh,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.Pw,SpawnType.L,SpawnType.Sm,SpawnType.A},
		new SpawnType[] {SpawnType.Sm,SpawnType.L,SpawnType.Xw,SpawnType.L,SpawnType.H,SpawnType.A},
		new SpawnType[] {SpawnType.Dm,SpawnType.Dm,SpawnType.Xw,SpawnType.Xw},
	};
	/// <summary>
	/// Tower10_1_2_Darknight has 5 rows of lengths 10,7,8,6,4, 35 slots. The last row, Dm,Dm,Xw,Xw,
	/// is the same in all three Tower10_1 _Darknight tables. Row 0 here holds Pw three times.
	/// </summary>
	static SpawnType[][] Tower10_1_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm,SpawnType.Pw,SpawnType.M,SpawnType.H,SpawnType.Pw,SpawnType.M,SpawnType.M,SpawnType.Pw,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.Sw,SpawnType.Sm,SpawnType.Xw,SpawnType.Xm,SpawnType.L,SpawnType.Dm,SpawnType.L},
		new SpawnType[] {SpawnType.Sw,SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.Sm,SpawnType.A,SpawnType.Pw,SpawnType.Pm},
		new SpawnType[] {SpawnType.Sw,SpawnType.L,SpawnType.Xm,SpawnType.L,SpawnType.H,SpawnType.A},
		new SpawnType[] {SpawnType.Dm,SpawnType.Dm,SpawnType.Xw,SpawnType.Xw},
	};
	/// <summary>
	/// Tower10_1_3_Darknight keeps the 10,7,8,6,4 layout. Its row 1 is identical to row 1 of
	/// Tower10_1_1_Darknight, and its row 3, Sw,L,Xm,L,H,H, ends with two H.
	/// </summary>
	static SpawnType[][] Tower10_1_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm,SpawnType.Pw,SpawnType.H,SpawnType.M,SpawnType.Pw,SpawnType.M,SpawnType.M,SpawnType.Pw,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.Sm,SpawnType.Sw,SpawnType.Xw,SpawnType.Xm,SpawnType.L,SpawnType.Dm,SpawnType.L},
		new SpawnType[] {SpawnType.Sm,SpawnType.H,SpawnType.A,SpawnType.Sw,SpawnType.A,SpawnType.M,SpawnType.M,SpawnType.Pm},
		new SpawnType[] {SpawnType.Sw,SpawnType.L,SpawnType.Xm,SpawnType.L,SpawnType.H,SpawnType.H},
		new SpawnType[] {SpawnType.Dm,SpawnType.Dm,SpawnType.Xw,SpawnType.Xw},
	};

	/// <summary>
	/// Tower10_2_1_Darknight has 4 rows of lengths 7,8,5,7, 27 slots. Rows 1 and 3 are identical
	/// across the three Tower10_2 _Darknight tables, and their row 0 always ends A,L,L.
	/// </summary>
	static SpawnType[][] Tower10_2_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.Xw,SpawnType.Sw,SpawnType.Sm,SpawnType.A,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.Sm,SpawnType.A,SpawnType.Xm,SpawnType.H,SpawnType.Xw,SpawnType.H},
		new SpawnType[] {SpawnType.Sh,SpawnType.Xm,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.Dm,SpawnType.Pm,SpawnType.Xm,SpawnType.Xw,SpawnType.Pw,SpawnType.L,SpawnType.L},
	};
	/// <summary>
	/// Tower10_2_2_Darknight keeps the 7,8,5,7 layout. Its row 0 holds Sm and Sw at indices 2 and
	/// 3, the reverse of their order in the other two tables.
	/// </summary>
	static SpawnType[][] Tower10_2_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm,SpawnType.Xw,SpawnType.Sm,SpawnType.Sw,SpawnType.A,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.Sm,SpawnType.A,SpawnType.Xm,SpawnType.H,SpawnType.Xw,SpawnType.H},
		new SpawnType[] {SpawnType.Sw,SpawnType.Xm,SpawnType.H,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.Dm,SpawnType.Pm,SpawnType.Xm,SpawnType.Xw,SpawnType.Pw,SpawnType.L,SpawnType.L},
	};
	/// <summary>
	/// Tower10_2_3_Darknight matches the 7,8,5,7 layout. Its row 2, Sm,Xm,L,L,H, differs from
	/// Tower10_2_1_Darknight's row 2 only in its first entry.
	/// </summary>
	static SpawnType[][] Tower10_2_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm,SpawnType.Xw,SpawnType.Sw,SpawnType.Sm,SpawnType.A,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.Sm,SpawnType.A,SpawnType.Xm,SpawnType.H,SpawnType.Xw,SpawnType.H},
		new SpawnType[] {SpawnType.Sm,SpawnType.Xm,SpawnType.L,SpawnType.L,SpawnType.H},
		new SpawnType[] {SpawnType.Dm,SpawnType.Pm,SpawnType.Xm,SpawnType.Xw,SpawnType.Pw,SpawnType.L,SpawnType.L},
	};

	// Tower 11
	static SpawnType[][] Tower11_1_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm,SpawnType.Xw,SpawnType.Pw,SpawnType.Pw,SpawnType.Xm,SpawnType.Dm,SpawnType.H,SpawnType.L},
		new SpawnType[] {SpawnType.Xm,SpawnType.Xw,SpawnType.Pm,SpawnType.Pm,SpawnType.L,SpawnType.L,SpawnType.Pw,SpawnType.Dw,SpawnType.Dm,SpawnType.Pw,SpawnType.A,SpawnType.M,SpawnType.M},
		new SpawnType[] {SpawnType.L,SpawnType.L,SpawnType.Sm,SpawnType.Sm,SpawnType.Dm,SpawnType.Dm,SpawnType.A,SpawnType.M,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.Dw,SpawnType.Dw,SpawnType.H,SpawnType.L,SpawnType.M,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.Sm,SpawnType.Sm,SpawnType.Xw,SpawnType.Xw},
	};
	/// <summary>
	/// Tower11_1_2_Darknight has 5 rows of lengths 9,13,10,7,4, 43 slots. Its 13-entry row 1, like
	/// row 1 of Tower11_1_1_Darknight and Tower11_1_3_Darknight, is as long as any row here, so
	/// Tower11_1_2_Darknight[1][12] is its last valid slot.
	/// </summary>
	static SpawnType[][] Tower11_1_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm,SpawnType.Xw,SpawnType.Pm,SpawnType.Pm,SpawnType.Xm,SpawnType.Dm,SpawnType.H,SpawnType.M},
		new SpawnType[] {SpawnType.Xm,SpawnType.Xw,SpawnType.Pm,SpawnType.Pm,SpawnType.L,SpawnType.L,SpawnType.Pm,SpawnType.Pm,SpawnType.Dw,SpawnType.Dm,SpawnType.M,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.A,SpawnType.Sm,SpawnType.Sm,SpawnType.Dm,SpawnType.Dm,SpawnType.A,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.Dw,SpawnType.Dw,SpawnType.A,SpawnType.L,SpawnType.M,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.Sm,SpawnType.Sm,SpawnType.Xw,SpawnType.Xw},
	};
	/// <summary>
	/// Tower11_1_3_Darknight keeps the 9,13,10,7,4 layout. Its row 2 equals row 2 of
	/// Tower11_1_2_Darknight, and the last row, Sm,Sm,Xw,Xw, is identical in all three tables of
	/// this group.
	/// </summary>
	static SpawnType[][] Tower11_1_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm,SpawnType.Xw,SpawnType.Pm,SpawnType.Pm,SpawnType.Xm,SpawnType.H,SpawnType.Dm,SpawnType.H},
		new SpawnType[] {SpawnType.Xm,SpawnType.Xm,SpawnType.Pm,SpawnType.Pm,SpawnType.L,SpawnType.L,SpawnType.Pm,SpawnType.Pm,SpawnType.Dw,SpawnType.Dm,SpawnType.M,SpawnType.M,SpawnType.H},
		new SpawnType[] {SpawnType.A,SpawnType.Sm,SpawnType.Sm,SpawnType.Dm,SpawnType.Dm,SpawnType.A,SpawnType.M,SpawnType.M,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.Dw,SpawnType.Dw,SpawnType.L,SpawnType.M,SpawnType.L,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.Sm,SpawnType.Sm,SpawnType.Xw,SpawnType.Xw},
	};

	/// <summary>
	/// Tower11_2_1_Darknight has 5 rows of lengths 8,9,8,8,6, 39 slots. That is one row more than
	/// either of the 4-row tables Tower11_2_1 and Tower11_2_1_Twilight.
	/// </summary>
	static SpawnType[][] Tower11_2_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Dm,SpawnType.Dm,SpawnType.Dw,SpawnType.Xm,SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.Sh,SpawnType.Dw,SpawnType.H,SpawnType.Pm,SpawnType.M,SpawnType.Pw,SpawnType.M,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.Pm,SpawnType.Dm,SpawnType.Pw,SpawnType.Dw,SpawnType.Pm,SpawnType.Pw,SpawnType.L,SpawnType.A},
		new SpawnType[] {SpawnType.Dw,SpawnType.Dw,SpawnType.Xm,SpawnType.Xw,SpawnType.Dm,SpawnType.Dw,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.Sm,SpawnType.L,SpawnType.L,SpawnType.Sm,SpawnType.H},
	};
	/// <summary>
	/// Tower11_2_2_Darknight keeps the 8,9,8,8,6 layout and shares rows 0 and 3 with
	/// Tower11_2_1_Darknight entry for entry.
	/// </summary>
	static SpawnType[][] Tower11_2_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Dm,SpawnType.Dm,SpawnType.Dw,SpawnType.Xm,SpawnType.H,SpawnType.M,SpawnType.M,SpawnType.L},
		new SpawnType[] {SpawnType.Sm,SpawnType.Dw,SpawnType.Xw,SpawnType.H,SpawnType.Pw,SpawnType.M,SpawnType.Pm,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.Pm,SpawnType.Pm,SpawnType.Dw,SpawnType.Pw,SpawnType.Dw,SpawnType.Pw,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.Dw,SpawnType.Dw,SpawnType.Xm,SpawnType.Xw,SpawnType.Dm,SpawnType.Dw,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.H,SpawnType.Sm,SpawnType.L,SpawnType.L,SpawnType.Sm,SpawnType.L},
	};
	/// <summary>
	/// Tower11_2_3_Darknight matches that layout, and its row 0 ends in Xw instead of L. Its last
	/// row, H,Sm,L,L,Sm,H, reads the same backwards and equals the last row of
	/// Tower11_2_1_Darknight.
	/// </summary>
	static SpawnType[][] Tower11_2_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Dw,SpawnType.Dm,SpawnType.Dm,SpawnType.L,SpawnType.M,SpawnType.M,SpawnType.H,SpawnType.Xw},
		new SpawnType[] {SpawnType.Sh,SpawnType.Dw,SpawnType.Xw,SpawnType.H,SpawnType.Pw,SpawnType.M,SpawnType.Pm,SpawnType.L,SpawnType.M},
		new SpawnType[] {SpawnType.Pm,SpawnType.Dw,SpawnType.Pm,SpawnType.Dw,SpawnType.Pm,SpawnType.Pw,SpawnType.A,SpawnType.H},
		new SpawnType[] {SpawnType.Dw,SpawnType.Dw,SpawnType.Xm,SpawnType.Xw,SpawnType.Dm,SpawnType.Dw,SpawnType.A,SpawnType.L},
		new SpawnType[] {SpawnType.H,SpawnType.Sm,SpawnType.L,SpawnType.L,SpawnType.Sm,SpawnType.H},
	};
	// Tower 12	
	static SpawnType[][] Tower12_1_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.Xw,SpawnType.H,SpawnType.H,SpawnType.Pm,SpawnType.Pm,SpawnType.Pw,SpawnType.Pw,SpawnType.H,SpawnType.H},
		new SpawnType[] {SpawnType.Sw,SpawnType.Sh,SpawnType.H,SpawnType.Xm,SpawnType.Xm,SpawnType.L,SpawnType.L,SpawnType.Xw,SpawnType.H},
		new SpawnType[] {SpawnType.Sm,SpawnType.Pw,SpawnType.Dm,SpawnType.H,SpawnType.H,SpawnType.Pm,SpawnType.Dw,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.Sw,SpawnType.Pm,SpawnType.Pw,SpawnType.H,SpawnType.H,SpawnType.Xw,SpawnType.Dm,SpawnType.Xw},
	};
	/// <summary>
	/// Tower12_1_2_Darknight has 4 rows of lengths 10,9,9,8, 36 slots. Tower12 exists only in the
	/// _Darknight set. Row 3 ends H,H,Xw,Dm,Xw in all three Tower12_1 tables.
	/// </summary>
	static SpawnType[][] Tower12_1_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xm,SpawnType.L,SpawnType.Pw,SpawnType.L,SpawnType.L,SpawnType.Pm,SpawnType.Pm,SpawnType.Pw,SpawnType.H,SpawnType.H},
		new SpawnType[] {SpawnType.Sm,SpawnType.Sh,SpawnType.L,SpawnType.Xm,SpawnType.Xm,SpawnType.L,SpawnType.L,SpawnType.Xw,SpawnType.H},
		new SpawnType[] {SpawnType.Sh,SpawnType.Pw,SpawnType.Dm,SpawnType.H,SpawnType.H,SpawnType.Pm,SpawnType.Dw,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.Sm,SpawnType.Pm,SpawnType.L,SpawnType.H,SpawnType.H,SpawnType.Xw,SpawnType.Dm,SpawnType.Xw},
	};
	/// <summary>
	/// Tower12_1_3_Darknight keeps the 10,9,9,8 layout. Its row 1 is identical to row 1 of
	/// Tower12_1_2_Darknight, and its row 0 ends H,H, as in its siblings.
	/// </summary>
	static SpawnType[][] Tower12_1_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Xw,SpawnType.M,SpawnType.Pw,SpawnType.M,SpawnType.M,SpawnType.Pm,SpawnType.Pm,SpawnType.Pw,SpawnType.H,SpawnType.H},
		new SpawnType[] {SpawnType.Sm,SpawnType.Sh,SpawnType.L,SpawnType.Xm,SpawnType.Xm,SpawnType.L,SpawnType.L,SpawnType.Xw,SpawnType.H},
		new SpawnType[] {SpawnType.Sw,SpawnType.Pw,SpawnType.Dm,SpawnType.H,SpawnType.H,SpawnType.Pm,SpawnType.Dw,SpawnType.L,SpawnType.L},
		new SpawnType[] {SpawnType.Sw,SpawnType.Pw,SpawnType.M,SpawnType.H,SpawnType.H,SpawnType.Xw,SpawnType.Dm,SpawnType.Xw},
	};

	/// <summary>
	/// Tower12_2_1_Darknight has 3 rows of lengths 10,10,6, 26 slots. Row 1 is identical in all
	/// three Tower12_2 _Darknight tables, and row 2 always starts Xw,Xw,L,L.
	/// </summary>
	static SpawnType[][] Tower12_2_1_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pw,SpawnType.Pm,SpawnType.Pw,SpawnType.Pm,SpawnType.Xm,SpawnType.Xw,SpawnType.Sw,SpawnType.Pm,SpawnType.Pw,SpawnType.H},
		new SpawnType[] {SpawnType.Dw,SpawnType.Xm,SpawnType.Xw,SpawnType.Dm,SpawnType.Dw,SpawnType.H,SpawnType.H,SpawnType.Dm,SpawnType.A,SpawnType.Pm},
		new SpawnType[] {SpawnType.Xw,SpawnType.Xw,SpawnType.L,SpawnType.L,SpawnType.H,SpawnType.M},
	};
	/// <summary>
	/// Tower12_2_2_Darknight keeps the 10,10,6 layout. Its row 0 alternates Pm and Pw over indices
	/// 0 to 3 and has Sh at index 6.
	/// </summary>
	static SpawnType[][] Tower12_2_2_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm,SpawnType.Pw,SpawnType.Pm,SpawnType.Pw,SpawnType.Xw,SpawnType.Xm,SpawnType.Sh,SpawnType.Pw,SpawnType.Pm,SpawnType.H},
		new SpawnType[] {SpawnType.Dw,SpawnType.Xm,SpawnType.Xw,SpawnType.Dm,SpawnType.Dw,SpawnType.H,SpawnType.H,SpawnType.Dm,SpawnType.A,SpawnType.Pm},
		new SpawnType[] {SpawnType.Xw,SpawnType.Xw,SpawnType.L,SpawnType.L,SpawnType.M,SpawnType.H},
	};
	/// <summary>
	/// Tower12_2_3_Darknight, the last table, repeats rows 0 and 1 of Tower12_2_2_Darknight entry
	/// for entry. It differs only in row 2, which ends A,H instead of M,H.
	/// </summary>
	static SpawnType[][] Tower12_2_3_Darknight = new SpawnType[][] {
		new SpawnType[] {SpawnType.Pm,SpawnType.Pw,SpawnType.Pm,SpawnType.Pw,SpawnType.Xw,SpawnType.Xm,SpawnType.Sh,SpawnType.Pw,SpawnType.Pm,SpawnType.H},
		new SpawnType[] {SpawnType.Dw,SpawnType.Xm,SpawnType.Xw,SpawnType.Dm,SpawnType.Dw,SpawnType.H,SpawnType.H,SpawnType.Dm,SpawnType.A,SpawnType.Pm},
		new SpawnType[] {SpawnType.Xw,SpawnType.Xw,SpawnType.L,SpawnType.L,SpawnType.A,SpawnType.H},
	};
}
