using UnityEngine;

/// <summary>
/// Base of the touch buttons: each frame it hands every touch on the screen to the overrides.
/// currTouch is the finger of the touch at hand; a button keeps the finger that began on it in
/// touch2Watch, which starts at -1, a value no touch has.
/// </summary>
public class TouchClass : MonoBehaviour
{
	protected int currTouch;
	protected int touch2Watch = -1;

	void Update()
	{
		foreach (Touch touch in Input.touches)
		{
			currTouch = touch.fingerId;
			if (guiTexture.HitTest(touch.position))
			{
				switch (touch.phase)
				{
					case TouchPhase.Began:
						OnTouchBeganTouch();
						break;
					case TouchPhase.Moved:
					case TouchPhase.Stationary:
						OnTouchStayed();
						break;
					case TouchPhase.Ended:
						OnTouchEnded();
						break;
				}
			}
			// A touch that ends anywhere, on this button or not.
			if (touch.phase == TouchPhase.Ended)
			{
				OnTouchEndedAnywhere();
			}
		}
	}

	public virtual void OnTouchBeganTouch() {}
	public virtual void OnTouchStayed() {}
	public virtual void OnTouchEnded() {}
	public virtual void OnTouchEndedAnywhere() {}
}
