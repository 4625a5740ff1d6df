using UnityEngine;
using SplineUtilities;

/// <summary>
/// A computer rider: follows the track spline at its speed, in spline parameter per second, for as long
/// as it is enabled. Start_timer holds it at the start and sets its speed per level.
/// </summary>
public class AIAnimator : MonoBehaviour
{
	public Spline spline;
	public float speed = 0.02f;
	public float passedTime = 0;
	public WrapMode wrapMode = WrapMode.Once;

	void FixedUpdate()
	{
		passedTime += Time.deltaTime * speed;
		float wrappedTime = SplineUtils.WrapValue(passedTime, 0, 1, wrapMode);
		transform.rotation = spline.GetOrientationOnSpline(wrappedTime);
		transform.position = spline.GetPositionOnSpline(wrappedTime);
	}
}
