using UnityEngine;

/// <summary>
/// The track: a line through its SplineNode points, read with a parameter that runs from 0 at the
/// first node to 1 at the last, in proportion to the length travelled.
/// </summary>
public class Spline : MonoBehaviour
{
	public SplineNode[] splineNodes;

	void Awake()
	{
		double total = 0;
		for (int i = 0; i < splineNodes.Length - 1; i++)
		{
			total += Vector3.Distance(splineNodes[i].Position, splineNodes[i + 1].Position);
		}
		// Each node keeps where it lies on the track and its share of the track's length up to the
		// next node.
		double pos = 0;
		for (int i = 0; i < splineNodes.Length; i++)
		{
			splineNodes[i].Reset();
			splineNodes[i].spline = this;
			splineNodes[i].posInSpline = pos;
			if (i < splineNodes.Length - 1)
			{
				splineNodes[i].length = Vector3.Distance(splineNodes[i].Position, splineNodes[i + 1].Position) / total;
			}
			pos += splineNodes[i].length;
		}
	}

	public Vector3 GetPositionOnSpline(float param)
	{
		int i = Segment(param);
		return Vector3.Lerp(splineNodes[i].Position, splineNodes[i + 1].Position, Fraction(i, param));
	}

	public Quaternion GetOrientationOnSpline(float param)
	{
		int i = Segment(param);
		return Quaternion.LookRotation(splineNodes[i + 1].Position - splineNodes[i].Position);
	}

	public float GetCustomValueOnSpline(float param)
	{
		int i = Segment(param);
		return splineNodes[i].customValue + (splineNodes[i + 1].customValue - splineNodes[i].customValue) * Fraction(i, param);
	}

	/// <summary>
	/// The node that starts the stretch of track holding param.
	/// </summary>
	int Segment(float param)
	{
		int i = 0;
		while (i < splineNodes.Length - 2 && param > splineNodes[i + 1].PosInSpline)
		{
			i++;
		}
		return i;
	}

	float Fraction(int i, float param)
	{
		return splineNodes[i].Length > 0 ? (param - splineNodes[i].PosInSpline) / splineNodes[i].Length : 0;
	}
}
