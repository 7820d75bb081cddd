// Stand-in for FingerGestures: the drag gesture and finger-down event the host sends as messages.
using UnityEngine;

public enum GestureRecognitionState { Ready, Started, InProgress, Failed, Ended, Recognized = Ended }

public class DragGesture
{
	public Vector2 StartPosition;
	public Vector2 Position;
	public Vector2 DeltaMove;
	public GestureRecognitionState State;
	public float ElapsedTime;
}

public class FingerDownEvent
{
	public Vector2 Position;
}
