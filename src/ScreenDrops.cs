using UnityEngine;

/// <summary>
/// At local distance 1 the view spans 2*tan(fov/2) vertically, so a 60° FOV gives a scale of about
/// 1.155. The scale is uniform, so it must cover the larger screen side. At 16:9 landscape that
/// side is multiplied by the aspect, giving about 2.05.
/// </summary>
public class ScreenDrops : MonoBehaviour {
	
	/// <summary>
	/// Falls back to Camera.main. If neither exists, the component is disabled so Update never
	/// reads a null camera.
	/// </summary>
	public Camera cam;
	
	// Use this for initialization
	public void Start () {
		// If there's no direct camera reference, try the main camera
		if( cam == null )
			cam = Camera.main;
		
		// If the camera STILL could not be found (no reference and no main camera), disable this component
		if( cam == null )
			enabled = false;
		// Warn if the near clipping plane is greater or equal to 1
		// The plane sits at distance 1, so a near plane at or beyond 1 would clip it.
		else if( cam.nearClipPlane >= 1.0f )
			Debug.LogWarning( "ScreenDrops::Start() Camera nearClipPlane should be lower than 1.0" );
		
		// Move this transform so that it lays over the near clipping plane
		transform.localPosition = Vector3.forward;
		// Lock the rotation to have zero rotation
		transform.localEulerAngles = Vector3.zero;
	}
	
	
	// Update is called once per frame
	public void Update () {
		// Scale the drop plane up until the near clipping plane's borders are completely covered
		// Use trigonometry to fully cover the near plane no matter what FOV (both vertically and horizontally)
		if( cam.pixelHeight >= cam.pixelWidth ) {
			// If height is the bigger one, then use the vertical FOV to calculate the drop scale
			transform.localScale =  2.0f * Mathf.Tan( cam.fieldOfView * 0.5f * Mathf.Deg2Rad ) * Vector3.one;
		}
		else {
			// If width is the bigger one, use the vertical FOV scaled by the aspect ratio
			transform.localScale =  2.0f * Mathf.Tan( cam.fieldOfView * 0.5f * Mathf.Deg2Rad ) * cam.aspect * Vector3.one;
		}
	}
}
