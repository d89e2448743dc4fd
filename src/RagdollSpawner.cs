/*
 * Swaps Myplayer for a RagDoll copy at its position and rotation when a Terrain collider enters
 * this trigger, then restores the player after four seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RagdollSpawner : MonoBehaviour
{
    public GameObject Myplayer,RagDoll;
    bool once;
    GameObject spawnRagdol;
    private void OnTriggerEnter(Collider other) {
        if(other.GetComponent<Terrain>() && once==false)
        {
            // Blocks further spawns until delayedRagdol resets it.
            once=true;
            spawnRagdol=Instantiate(RagDoll,Myplayer.transform.position,Myplayer.transform.rotation);
            Myplayer.SetActive(false);
            StartCoroutine(delayedRagdol());
        }
    }
    IEnumerator delayedRagdol()
    {
        yield return new WaitForSeconds(4);
        Destroy(spawnRagdol);
        Myplayer.SetActive(true);
        once=false;
    }
}
