using UnityEngine;

namespace SplineUtilities
{
	public static class SplineUtils
	{
		/// <summary>
		/// Brings value into the range from start to end: Loop starts over at start, PingPong runs
		/// back and forth, and Once holds it at the ends.
		/// </summary>
		public static float WrapValue(float value, float start, float end, WrapMode wrapMode)
		{
			float range = end - start;
			float offset = value - start;
			switch (wrapMode)
			{
				case WrapMode.Loop:
					return start + offset - Mathf.Floor(offset / range) * range;
				case WrapMode.PingPong:
					offset -= Mathf.Floor(offset / (2 * range)) * 2 * range;
					return start + (offset > range ? 2 * range - offset : offset);
				default:
					return value < start ? start : (value > end ? end : value);
			}
		}
	}
}
