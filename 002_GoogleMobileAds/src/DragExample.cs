/*
 * Moves this object by drag gestures. OnEnable subscribes OnDrag to EasyGesture.onDrag and
 * OnDisable removes it, so the handler runs only while the component is enabled. OnDrag translates
 * along one unit direction per gesture, scaled by the gesture speed and the frame time. OnGUI
 * draws a button that loads scene index 1 and an instruction label.
 */
using UnityEngine;
public class DragExample : MonoBehaviour
{
    void OnGUI()
    {
        if (GUI.Button(new Rect(10, 10, 200, 50), "Example"))
        {
            Application.LoadLevel(1);
        }
        GUI.Label(new Rect(10, 70, 250, 50), "Drag your finger on screen to move cube.");
    }
    void OnEnable()
    {
        EasyGesture.onDrag += OnDrag;
    }
    void OnDisable()
    {
        EasyGesture.onDrag -= OnDrag;
    }
    /// <summary>
    /// Gesture types without a case here leave the object unmoved.
    /// </summary>
    void OnDrag(EasyGesture.Gesture type, float speed)
    {
        switch (type)
        {
            case EasyGesture.Gesture.DRAG_DOWN:
                transform.Translate(Vector3.down * speed * Time.deltaTime);                
                break;
            case EasyGesture.Gesture.DRAG_UP:
                transform.Translate(Vector3.up * speed * Time.deltaTime);
                break;
            case EasyGesture.Gesture.DRAG_LEFT:
                transform.Translate(Vector3.left * speed * Time.deltaTime);
                break;
            case EasyGesture.Gesture.DRAG_RIGHT:
                transform.Translate(Vector3.right * speed * Time.deltaTime);
                break;
        }
    }
}
