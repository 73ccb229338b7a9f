using UnityEngine;
using UnityEngine.UI;

// MapArrow class
//
// Provides an easy mechansim to rotate the map arrow
// (normally used in conjunction with a minimap system)

[AddComponentMenu("MiniMap/Map arrow")]
public class MapArrow : MonoBehaviour 
{
	private RectTransform _arrowRect;
	
	public RectTransform ArrowRect {
		get {
			if (!_arrowRect)
			{
				_arrowRect = GetComponent<RectTransform>();
				
				// If the lookup fails, the getter logs, returns null and tries again on every
				// access.
				if (!_arrowRect)
					Debug.LogError("RectTransform not found. MapArrow script must by attached to an Image.");
			}
			return _arrowRect; 
		}
	}

	// Rotate the map arrow
	public void rotate(Quaternion quat)
	{
		// This sets the world rotation, so any rotation on a parent is replaced rather than added
		// to.
		ArrowRect.rotation = quat;
	}
}
