// Stand-in for the iTween animation package: only MoveTo(object, point, seconds). The tween is a
// small behaviour on the object that moves it a step each frame and removes itself when there.
using System.Globalization;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public Vector3 from;
	public Vector3 to;
	public float duration;
	public float elapsed;
	bool done;

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		Debug.Log("iTween.MoveTo: " + target.name + " from " + target.transform.position + " to " + position
			+ " over " + time.ToString(CultureInfo.InvariantCulture) + " s");

		// A new move replaces one still running on the object.
		iTween tween = target.GetComponent<iTween>();
		if (tween == null || tween.done)
			tween = target.AddComponent<iTween>();
		tween.from = target.transform.position;
		tween.to = position;
		tween.duration = time;
		tween.elapsed = 0f;
	}

	void Update()
	{
		if (done)
			return;
		elapsed += Time.deltaTime;
		if (duration <= 0f || elapsed >= duration)
		{
			transform.position = to;
			done = true;
			Destroy(this);
		}
		else
		{
			transform.position = Vector3.Lerp(from, to, elapsed / duration);
		}
	}
}
