// Stand-in for the Cardboard SDK's camera rig: only the switch between the headset's split view and a plain view.
using UnityEngine;

public class Cardboard : MonoBehaviour {
	public bool VRModeEnabled = true;
}
