using UnityEngine;

public partial class EnemyWave : MonoBehaviour {

}
