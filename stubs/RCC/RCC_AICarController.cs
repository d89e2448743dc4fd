// Stand-in for Realistic Car Controller's RCC_AICarController (the bot driver): only the speed
// limit fields the race scripts set. The host's physics moves the bot.
using UnityEngine;

public class RCC_AICarController : MonoBehaviour
{
	public bool limitSpeed;
	public float maximumSpeed;
}
