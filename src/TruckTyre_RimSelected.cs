/*
 * On start, reads five saved tyre and rim index pairs from PlayerPrefs and picks one pair by the
 * saved "currentSelectedPlayer" value, 0 to 4. It hides every tyre object and all four rim sets on
 * each, then shows only the chosen tyre and its rims at the chosen index on all four corners.
 * Every PlayerPrefs read defaults to 0, so a fresh install shows tyre 0 with rim 0. Any other
 * selection value matches no branch and leaves every object as the scene set it.
 */
using UnityEngine;

public class TruckTyre_RimSelected : MonoBehaviour {

	/// <summary>
	/// Indexed by the saved tyre numbers; every element needs an OnEnableAssignRef component, since
	/// each branch fetches it from every tyre.
	/// </summary>
	public GameObject[] tires;

	/// <summary>
	/// Pairs numbered 1 to 5 serve selection values 0 to 4; they are public but overwritten in
	/// Start from PlayerPrefs.
	/// </summary>
	public int tireNumber1;
	public int rimNumber1;

	public int tireNumber2;
	public int rimNumber2;

	public int tireNumber3;
	public int rimNumber3;

	public int tireNumber4;
	public int rimNumber4;

	public int tireNumber5;
	public int rimNumber5;

	// Use this for initialization
	void Start () {
		 
		// Tyre keys follow "tireVariationNumberN" while rim keys follow "rimNumberN"; both default
		// to 0 when absent.
		tireNumber1 = PlayerPrefs.GetInt ("tireVariationNumber1", 0);
		rimNumber1 = PlayerPrefs.GetInt ("rimNumber1", 0);

		tireNumber2 = PlayerPrefs.GetInt ("tireVariationNumber2", 0);
		rimNumber2 = PlayerPrefs.GetInt ("rimNumber2", 0);


		tireNumber3 = PlayerPrefs.GetInt ("tireVariationNumber3", 0);
		rimNumber3 = PlayerPrefs.GetInt ("rimNumber3", 0);

		tireNumber4 = PlayerPrefs.GetInt ("tireVariationNumber4", 0);
		rimNumber4 = PlayerPrefs.GetInt ("rimNumber4", 0);


		tireNumber5 = PlayerPrefs.GetInt ("tireVariationNumber5", 0);
		rimNumber5 = PlayerPrefs.GetInt ("rimNumber5", 0);
		  

		// Each branch reads the pref again and uses the pair one above the value; for example,
		// value 2 with tireVariationNumber3 = 1 and rimNumber3 = 4 shows tires[1] with rim 4 at
		// every corner.
		if (PlayerPrefs.GetInt ("currentSelectedPlayer", 0) == 0) {

			for (int i = 0; i < tires.Length; i++) {

				tires [i].SetActive (false);

				// This loop runs over the tyre's front-left rims, so the other three rim arrays on
				// OnEnableAssignRef must hold as many entries. Every tyre also needs that
				// component.
				for (int j = 0; j < tires [i].GetComponent<OnEnableAssignRef> ().fLRims.Length; j++) {

					tires [i].GetComponent<OnEnableAssignRef> ().fLRims [j].SetActive (false);
					tires [i].GetComponent<OnEnableAssignRef> ().frRims [j].SetActive (false);
					tires [i].GetComponent<OnEnableAssignRef> ().rLRims [j].SetActive (false);
					tires [i].GetComponent<OnEnableAssignRef> ().rRRims [j].SetActive (false);
				}
			}

			// Enabling runs only after every object has been hidden, so exactly one tyre stays
			// visible; an index at or past tires.Length throws IndexOutOfRangeException.
			tires [tireNumber1].SetActive (true);

			// The same rim index is used for all four corner arrays, so each must be longer than
			// the saved rim number.
			tires [tireNumber1].GetComponent<OnEnableAssignRef> ().fLRims [rimNumber1].SetActive (true);
			tires [tireNumber1].GetComponent<OnEnableAssignRef> ().frRims [rimNumber1].SetActive (true);
			tires [tireNumber1].GetComponent<OnEnableAssignRef> ().rLRims [rimNumber1].SetActive (true);
			tires [tireNumber1].GetComponent<OnEnableAssignRef> ().rRRims [rimNumber1].SetActive (true);
		
		} else if (PlayerPrefs.GetInt ("currentSelectedPlayer", 0) == 1) {

			for (int i = 0; i < tires.Length; i++) {

				tires [i].SetActive (false);

				for (int j = 0; j < tires [i].GetComponent<OnEnableAssignRef> ().fLRims.Length; j++) {

					tires [i].GetComponent<OnEnableAssignRef> ().fLRims [j].SetActive (false);
					tires [i].GetComponent<OnEnableAssignRef> ().frRims [j].SetActive (false);
					tires [i].GetComponent<OnEnableAssignRef> ().rLRims [j].SetActive (false);
					tires [i].GetComponent<OnEnableAssignRef> ().rRRims [j].SetActive (false);
				}
			}

			tires [tireNumber2].SetActive (true);

			tires [tireNumber2].GetComponent<OnEnableAssignRef> ().fLRims [rimNumber2].SetActive (true);
			tires [tireNumber2].GetComponent<OnEnableAssignRef> ().frRims [rimNumber2].SetActive (true);
			tires [tireNumber2].GetComponent<OnEnableAssignRef> ().rLRims [rimNumber2].SetActive (true);
			tires [tireNumber2].GetComponent<OnEnableAssignRef> ().rRRims [rimNumber2].SetActive (true);
		
		} else if (PlayerPrefs.GetInt ("currentSelectedPlayer", 0) == 2) {

			for (int i = 0; i < tires.Length; i++) {

				tires [i].SetActive (false);

				for (int j = 0; j < tires [i].GetComponent<OnEnableAssignRef> ().fLRims.Length; j++) {

					tires [i].GetComponent<OnEnableAssignRef> ().fLRims [j].SetActive (false);
					tires [i].GetComponent<OnEnableAssignRef> ().frRims [j].SetActive (false);
					tires [i].GetComponent<OnEnableAssignRef> ().rLRims [j].SetActive (false);
					tires [i].GetComponent<OnEnableAssignRef> ().rRRims [j].SetActive (false);
				}
			}

			tires [tireNumber3].SetActive (true);

			tires [tireNumber3].GetComponent<OnEnableAssignRef> ().fLRims [rimNumber3].SetActive (true);
			tires [tireNumber3].GetComponent<OnEnableAssignRef> ().frRims [rimNumber3].SetActive (true);
			tires [tireNumber3].GetComponent<OnEnableAssignRef> ().rLRims [rimNumber3].SetActive (true);
			tires [tireNumber3].GetComponent<OnEnableAssignRef> ().rRRims [rimNumber3].SetActive (true);
		
		} else if (PlayerPrefs.GetInt ("currentSelectedPlayer", 0) == 3) {

			for (int i = 0; i < tires.Length; i++) {

				tires [i].SetActive (false);

				for (int j = 0; j < tires [i].GetComponent<OnEnableAssignRef> ().fLRims.Length; j++) {

					tires [i].GetComponent<OnEnableAssignRef> ().fLRims [j].SetActive (false);
					tires [i].GetComponent<OnEnableAssignRef> ().frRims [j].SetActive (false);
					tires [i].GetComponent<OnEnableAssignRef> ().rLRims [j].SetActive (false);
					tires [i].GetComponent<OnEnableAssignRef> ().rRRims [j].SetActive (false);
				}
			}

			tires [tireNumber4].SetActive (true);

			tires [tireNumber4].GetComponent<OnEnableAssignRef> ().fLRims [rimNumber4].SetActive (true);
			tires [tireNumber4].GetComponent<OnEnableAssignRef> ().frRims [rimNumber4].SetActive (true);
			tires [tireNumber4].GetComponent<OnEnableAssignRef> ().rLRims [rimNumber4].SetActive (true);
			tires [tireNumber4].GetComponent<OnEnableAssignRef> ().rRRims [rimNumber4].SetActive (true);
		
		} else if (PlayerPrefs.GetInt ("currentSelectedPlayer", 0) == 4) {

			for (int i = 0; i < tires.Length; i++) {

				tires [i].SetActive (false);

				for (int j = 0; j < tires [i].GetComponent<OnEnableAssignRef> ().fLRims.Length; j++) {

					tires [i].GetComponent<OnEnableAssignRef> ().fLRims [j].SetActive (false);
					tires [i].GetComponent<OnEnableAssignRef> ().frRims [j].SetActive (false);
					tires [i].GetComponent<OnEnableAssignRef> ().rLRims [j].SetActive (false);
					tires [i].GetComponent<OnEnableAssignRef> ().rRRims [j].SetActive (false);
				}
			}

			tires [tireNumber5].SetActive (true);

			tires [tireNumber5].GetComponent<OnEnableAssignRef> ().fLRims [rimNumber5].SetActive (true);
			tires [tireNumber5].GetComponent<OnEnableAssignRef> ().frRims [rimNumber5].SetActive (true);
			tires [tireNumber5].GetComponent<OnEnableAssignRef> ().rLRims [rimNumber5].SetActive (true);
			tires [tireNumber5].GetComponent<OnEnableAssignRef> ().rRRims [rimNumber5].SetActive (true);	
		
		}
  }
}
