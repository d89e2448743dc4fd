/*
 * Collects a nickname and age, shows the continue button once both fields hold text, then saves
 * the nickname with a flag and loads scene 1; the flag skips this scene later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class SignUpPlayer : MonoBehaviour
{
	public string playerNick;
	public string playerAge;

	public InputField playerNameField;
	public InputField playerAgeField;
	public GameObject continueButton,loadingScreen;
	bool playerBool;

    void Awake()
    {
        if(PlayerPrefs.GetInt("PlayerNickVar")==1)
         SceneManager.LoadScene(1);
    }
    void LateUpdate()
    {
        if(!string.IsNullOrEmpty(playerNameField.text) && !string.IsNullOrEmpty(playerAgeField.text) && !playerBool)
        {
            // Activates the button only once; emptying a field afterwards does not hide it.
            playerBool=true;
            continueButton.SetActive(true);
        }
    }
    public void continueNextScene()
    {
		playerNick = playerNameField.text;
		PlayerPrefs.SetString("PlayerNick",playerNick);
        PlayerPrefs.SetInt("PlayerNickVar",1);
        loadingScreen.SetActive(true);
         SceneManager.LoadScene(1);
    }



}
