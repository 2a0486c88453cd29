// Small working replacement for the FingerGestures drag types that PuzzleGame.OnDrag uses
// (DragGesture, FingerGestures.Finger, ContinuousGesturePhase), with a drag recognizer that turns
// the mouse into drags. Not the FingerGestures package.
using UnityEngine;

public enum ContinuousGesturePhase { None, Started, Updated, Ended }

public class FingerGestures
{
    public class Finger
    {
        public int Index;
    }
}

public class DragGesture
{
    public FingerGestures.Finger[] Fingers = { new FingerGestures.Finger() };
    public ContinuousGesturePhase Phase;
    public Vector2 Position;
    public GameObject Selection;
}

/// <summary>A press sends OnDrag (Started) to the object under the pointer, moves while held send Updated, the release Ended.</summary>
public class DragRecognizer : MonoBehaviour
{
    private DragGesture gesture;

    void Update()
    {
        Vector2 position = Input.mousePosition;
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            gesture = new DragGesture { Position = position };
            if (Physics.Raycast(Camera.main.ScreenPointToRay(position), out hit, 500f))
                gesture.Selection = hit.transform.gameObject;
            Send(ContinuousGesturePhase.Started);
        }
        else if (gesture != null && Input.GetMouseButtonUp(0))
        {
            gesture.Position = position;
            Send(ContinuousGesturePhase.Ended);
            gesture = null;
        }
        else if (gesture != null && (position.x != gesture.Position.x || position.y != gesture.Position.y))
        {
            gesture.Position = position;
            Send(ContinuousGesturePhase.Updated);
        }
    }

    private void Send(ContinuousGesturePhase phase)
    {
        gesture.Phase = phase;
        if (gesture.Selection != null)
            gesture.Selection.SendMessage("OnDrag", gesture);
    }
}
