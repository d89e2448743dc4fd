/*
 * Turns on up to two particle objects when a collider whose root has RCC_CarControllerV3 enters
 * this trigger; nothing here turns them off.
 */
using UnityEngine;

public class ParticleDetectorHandler : MonoBehaviour {

	public GameObject particle1;
	public GameObject particle2;

	void OnTriggerEnter(Collider col) {
	
		if (col.transform.root.GetComponent<RCC_CarControllerV3> ()) {
			if (particle1) {
				particle1.SetActive (true);
			}
			if (particle2) {
				particle2.SetActive (true);
			}

		}
	}
}
