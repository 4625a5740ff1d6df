using UnityEngine;
using System;

/// <summary>
/// Turns touch input into tap, drag, swipe and pinch callbacks: Update classifies one-finger and
/// two-finger movement each frame, and LateUpdate counts taps.
/// </summary>
public class EasyGesture: MonoBehaviour {
	public enum Gesture{
		SWIPE_UP,
		SWIPE_DOWN,
		SWIPE_RIGHT,
		SWIPE_LEFT,
		DRAG_UP,
		DRAG_DOWN,
		DRAG_RIGHT,
		DRAG_LEFT,
		ZOOM_IN,
		ZOOM_OUT
	};

	public delegate void Swipe(Gesture dir, float speed);
	public delegate void Zoom(Gesture dir, float value, float speed);
	public delegate void Tap(int tapCount);
	/// <summary>
	/// Handlers are static, so subscribers receive gestures from every active instance; the custom
	/// event accessors combine into and remove from these fields.
	/// </summary>
	private static Swipe swipeHandler;
	private static Swipe dragHandler;
	private static Zoom zoomHandler;
	private static Tap tapHandler;

	private static Vector2 delPosition;
	private static float speed;

	private Vector2 lastPosition;
	private Vector2 beginPosition;
	private float touchTime;
	private float prevDis;
	private int taps=0;

	public static event Swipe onSwipe{
		add { swipeHandler = (Swipe) Delegate.Combine (swipeHandler, value);}
		remove { swipeHandler = (Swipe) Delegate.Remove (swipeHandler, value);}
	}
	public static event Swipe onDrag{
		add { dragHandler = (Swipe) Delegate.Combine (dragHandler, value);}
		remove { dragHandler = (Swipe) Delegate.Remove (dragHandler, value);}
	}

	public static event Zoom  onZoom{
		add { zoomHandler = (Zoom) Delegate.Combine (zoomHandler, value);}
		remove { zoomHandler = (Zoom) Delegate.Remove (zoomHandler, value);}
	}
	public static event Tap  onTap{
		add { tapHandler = (Tap) Delegate.Combine (tapHandler, value);}
		remove { tapHandler = (Tap) Delegate.Remove (tapHandler, value);}
	}

	/// <summary>
	/// Runs through Invoke once 0.4 seconds pass with no new tap, reports the final tap count, then
	/// clears it so the next tap starts a fresh count.
	/// </summary>
	void OnTap()
	{
		if (tapHandler != null)
			tapHandler (taps);
		
		taps=0;
	}

	void LateUpdate()
	{
		if (Input.touchCount == 0)
			return;

		// A double tap fires Began with tapCount 1 (taps=1, timer starts), then with tapCount 2
		// inside 0.4s, which cancels the pending report and restarts it with taps=2, so
		// subscribers get one call with 2.
		if(Input.GetTouch(0).phase == TouchPhase.Began && taps != Input.GetTouch(0).tapCount)
		{
			if(IsInvoking("OnTap"))
				CancelInvoke("OnTap");
				
			taps = Input.GetTouch(0).tapCount;

			Invoke("OnTap",0.4f);
		}
	}
	void Update () {
		
		int count = Input.touchCount;

		if (count == 0) return;
		
		if (count == 1) {

			Touch touch = Input.GetTouch (0);
			delPosition = touch.deltaPosition;

			// Per-frame finger movement in pixels, passed to drag handlers as their speed.
			speed = delPosition.magnitude;

			// MULTIPLE DRAG

			if (touch.phase == TouchPhase.Began) {
				lastPosition = touch.position;
				beginPosition = touch.position;
				touchTime = Time.time;
			} else if (dragHandler != null && touch.phase == TouchPhase.Moved && lastPosition != Vector2.zero) {
				Vector2 v = touch.position - lastPosition;
				lastPosition = touch.position;


				// The larger axis decides direction and ties go vertical: v=(3,-5) gives
				// DRAG_DOWN.
				if (Mathf.Abs (v.x) > Mathf.Abs (v.y)) {
					if (v.x > 0)
						dragHandler (Gesture.DRAG_RIGHT, speed);
					else
						dragHandler (Gesture.DRAG_LEFT, speed);
				} else {
					if (v.y > 0)
						dragHandler (Gesture.DRAG_UP, speed);
					else
						dragHandler (Gesture.DRAG_DOWN, speed);
				}
			}

			// SINGLE SWIPE
			else if (swipeHandler != null && (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)) {
				// Touches held longer than half a second are not swipes; returning here also
				// leaves lastPosition unchanged.
				if (Time.time - touchTime > 0.5f)
					return;
				lastPosition = Vector2.zero;
				// Swipes measure the whole stroke from the begin point, and its length is what
				// handlers receive as speed.
				Vector2 v = touch.position - beginPosition;

				if (Mathf.Abs (v.x) > Mathf.Abs (v.y)) {
					if (v.x > 0)
						swipeHandler (Gesture.SWIPE_RIGHT, v.magnitude);
					else
						swipeHandler (Gesture.SWIPE_LEFT, v.magnitude);
				} else {
					if (v.y > 0)	swipeHandler (Gesture.SWIPE_UP, v.magnitude);
					else	swipeHandler (Gesture.SWIPE_DOWN, v.magnitude);
				}
			}
		} else if (count == 2 && zoomHandler != null) {

		// MULTIPLE PINCH

			Touch touchZero = Input.GetTouch (0);
			Touch touchOne = Input.GetTouch (1);

			float mag0 = touchZero.deltaPosition.magnitude;
			float mag1 = touchOne.deltaPosition.magnitude;

			float zoomSpeed = mag0 > mag1 ? mag0 : mag1;

			// Either finger starting sets the baseline distance and clears lastPosition, so a
			// finger left behind does not drag.
			if (touchZero.phase == TouchPhase.Began || touchOne.phase == TouchPhase.Began) {
				prevDis = Vector2.Distance (touchZero.position, touchOne.position);
				lastPosition = Vector2.zero;
			}else if (touchZero.phase == TouchPhase.Moved || touchOne.phase == TouchPhase.Moved) {
				// If the distance increases, then it is a zoom-in gesture. Otherwise, it is a
				// zoom-out gesture instead.
				float delta = Vector2.Distance (touchZero.position, touchOne.position) - prevDis;

				if (delta > 0)
				{
					zoomHandler (Gesture.ZOOM_IN, delta, zoomSpeed);
				} else
				{
					zoomHandler (Gesture.ZOOM_OUT, -delta, zoomSpeed);
				}

				// Resetting the baseline each move makes every reported value a per-frame change,
				// not a total.
				prevDis = Vector2.Distance (touchZero.position, touchOne.position);
			} else if (touchZero.phase == TouchPhase.Ended || touchOne.phase == TouchPhase.Ended || touchZero.phase == TouchPhase.Canceled || touchOne.phase == TouchPhase.Canceled) {
				prevDis = 0;
			}
		}
	}
}
