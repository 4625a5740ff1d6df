/*
 * Represents a point on a spline. Position and Rotation read and write this component's transform
 * directly. posInSpline and length are stored as doubles, exposed as floats through PosInSpline
 * and Length, and set back to zero by Reset.
 */
using UnityEngine;

public class SplineNode : MonoBehaviour {
	public Transform Transform {
		get { return transform; }
	}
	
	public Vector3 Position {
		get { return Transform.position; }
		set { Transform.position = value; }
	}
	
	public Quaternion Rotation {
		get { return Transform.rotation; }
		set { Transform.rotation = value; }
	}
	
	public double posInSpline = 0;
	public double length = 0;
	
	public float customValue = 0.0f;
	
	public Spline spline = null;
	
	public float PosInSpline {
		get { return (float)posInSpline; }
	}
	
	public float Length {
		get { return (float)length; }
	}
	
	public void Reset() {
		posInSpline = 0;
		length = 0;
	}
}
