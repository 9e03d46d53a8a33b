/*
 * An empty MonoBehaviour that holds no state and runs no code.
 */
using UnityEngine;

public class MissionUnlocker : MonoBehaviour {

}
