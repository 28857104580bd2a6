/*
 * Drags this object along one axis, x when horizontal is set and y otherwise. Input only moves a
 * target value, which is clamped to _min.._max, and each frame the object eases toward that
 * target.
 */
using UnityEngine;

public class SwipeScript : MonoBehaviour {
	private GameObject _target;
	public float kk_speed = 2.0f;
	public float _min, _max;
	private Vector3 _targetVal;
	private bool forMobile;
	public bool horizontal;
	
	
	// Use this for initialization
	void Start () {
		forMobile = true;
		_target = gameObject;
		// The target starts at _max, so on load the object glides from its placed position to the
		// _max end.
		_targetVal = transform.position;
		if (horizontal) {
			_targetVal.x = _max;
		}
		else {
			_targetVal.y = _max;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		if (forMobile) {
			foreach(Touch touch in Input.touches) {
				
				
				
				
				if (touch.phase == TouchPhase.Began) {
					
					
				}
				if (touch.phase == TouchPhase.Moved) {
					if (horizontal) {
						// For example, a touch that moved 20 pixels in a 0.016 s frame at speed 2
						// adds 0.64. Every moving touch adds its own delta.
						_targetVal.x += touch.deltaPosition.x*Time.deltaTime*kk_speed;
					}
					else {
						_targetVal.y += touch.deltaPosition.y*Time.deltaTime*kk_speed;
					}
					
					}
				
				
				if (touch.phase == TouchPhase.Ended) {
					
					
				}
				
			}
		}
		else {
			if (Input.GetMouseButtonDown(0)) {
				
			}
			if (Input.GetMouseButton(0)) {
				if (horizontal) {
					_targetVal.x += Input.GetAxis("Mouse X")*Time.deltaTime*kk_speed;
				}
				else {
					_targetVal.y += Input.GetAxis("Mouse Y")*Time.deltaTime*kk_speed;
					
				}
				
			}
			if (Input.GetMouseButtonUp(0)) {
				
			}
		}
		
		if (horizontal) {
			_targetVal.x = Mathf.Clamp(_targetVal.x, _min, _max);
		}
		else {
			_targetVal.y = Mathf.Clamp(_targetVal.y, _min, _max);
		}
		// Covers 4 * deltaTime of the remaining gap per frame, about 6.7% at 60 fps.
		transform.position = Vector3.Lerp(transform.position, _targetVal, Time.deltaTime*4);
	}
}
