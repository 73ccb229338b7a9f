using UnityEngine;
using UnityEngine.UI;

// InnerMap class
//
// - Holds the relevant rect transform for use by other mini map classes
// - Finds the map radius based on the size of the rect transform


[AddComponentMenu("MiniMap/Inner map")]
[RequireComponent(typeof(Image))]
public class InnerMap : MonoBehaviour
{
	private RectTransform _innerMapRect;

	public RectTransform InnerMapRect {
		get { 
			// The RectTransform is fetched once and cached. Unity's null test also catches a
			// destroyed component.
			if (!_innerMapRect) 
				_innerMapRect = GetComponent<RectTransform>();
			return _innerMapRect; 
		}
	}

	// Method to obtain and return the map radius 
	// (based on the narrowest dimension of the associated rect structure)
	public float getMapRadius()
	{
		Vector3[] localCorners = new Vector3[4];
		InnerMapRect.GetLocalCorners(localCorners);
		float mapRadius;
		// localCorners holds the local space coordinates of the four corners
		//		
		//		 [1] P ---------------------- P [2]
		//		     |                      |
		//		     |                      |
		//		     |                      |
		//		     |                      |
		//		 [0] P ---------------------- P [3]
		
		if (Mathf.Abs(localCorners[0].x) < Mathf.Abs(localCorners[0].y))
			mapRadius = Mathf.Abs(localCorners[0].x);
		else
			mapRadius = Mathf.Abs(localCorners[0].y);
		
		return mapRadius;
	}
}
