/*
 * Shows only the check mark at the chosen index and saves that index to PlayerPrefs as
 * playerAvatar.
 */
using UnityEngine;

public class SetPlayerAvatar : MonoBehaviour
{
    //for player avatar
    public GameObject [] checkMarks;

    



    public void setPlayerAvatar(int temp)
    {
        for(int a=0;a<checkMarks.Length;a++)
        {
            checkMarks[a].SetActive(false);
        }
        checkMarks[temp].SetActive(true);
        PlayerPrefs.SetInt("playerAvatar", temp);
    }


}
