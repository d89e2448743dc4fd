/*
 * Holds rim objects, rim meshes, rim materials and a rim index.
 */
using UnityEngine;

public class SetTruckRims : MonoBehaviour
{
    public GameObject[]rims;
    public Mesh[] allRims;
    public Material[] rimsMaterials;

    public int truckRim;

    


}
