// Stand-in for the car-controller package's Photon sync component: it tells whether this
// client owns the car.
public class RCC_PhotonNetwork : Photon.MonoBehaviour
{
	public bool isMine { get { return photonView.isMine; } }
}
