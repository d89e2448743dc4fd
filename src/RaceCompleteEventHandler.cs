/*
 * Raises triggerEnter when a collider whose root object is tagged Player enters this trigger.
 */
using UnityEngine.Events;
using UnityEngine;

public class RaceCompleteEventHandler : MonoBehaviour
{
	public UnityEvent triggerEnter;

	private void OnTriggerEnter(Collider col)
	{
		if (col.transform.root.CompareTag("Player"))
		{
			triggerEnter.Invoke();
		}
	}
}
