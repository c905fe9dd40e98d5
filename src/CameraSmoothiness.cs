/*
 * Moves the camera in two ways: a slow automatic sideways drift along x, and mouse-driven
 * rotation, panning and zoom applied as physics forces on a Rigidbody that the script adds to
 * itself. Update reads the mouse buttons and records where a drag started, and FixedUpdate turns
 * the pointer's offset from that point into torque or force on each physics step. A repeating
 * timer started in Start flips the drift direction through isPositionChanged.
 */
using UnityEngine;

public class CameraSmoothiness : MonoBehaviour 
{
	
	/// <summary>
	/// Screen position where the current drag began; every mode measures its input from here, so
	/// force keeps acting while the button is held still away from this point.
	/// </summary>
	private Vector3 mouseOrigin;
	
	private bool isPanning;
	private bool isRotating;
	private bool isZooming;
	
	private bool isPositionChanged;
	
	public float turnSpeed = 35;		
	public float panSpeed = 360;			
	public float zoomSpeed = 500;		
					
	public float turnDrag = 5;				
	public float panDrag = 3.5f;				
	public float zoomDrag = 3.3f;	
	
	void Awake () 
	{
		// Gravity is off so the added body moves only under the forces applied in FixedUpdate.
		gameObject.AddComponent<Rigidbody>();
		rigidbody.useGravity = false;
	}
	
	// Use this for initialization
	void Start ()
	{
		isPositionChanged = false;
		
		// The first flip comes after 25 seconds and later flips every 35 seconds, so the drift
		// keeps changing direction.
		InvokeRepeating("PositionChangedMethod", 25.0f, 35.0f);
	}//.........START.............
	
	// Update is called once per frame
	void Update ()
	{
		if(isPositionChanged == false)
		{
			// The drift step is 0.02 per frame along x, so its speed follows the frame rate; each
			// direction stops at its x bound.
			if(transform.position.x >= -60.0f)
			{
				Vector3 posVector = new Vector3(-0.02f, 0, 0);
				transform.position = transform.position + posVector;
			}
		}//....if .....
		else if(isPositionChanged == true)
		{
			if(transform.position.x <= 210.0f)
			{
				Vector3 posVector = new Vector3(0.02f, 0, 0);
				transform.position = transform.position + posVector;
			}//....if
		}//....else if....
		
		// Left button rotates, right button pans and middle button zooms; each press resets the
		// shared origin.
		if (Input.GetMouseButtonDown(0))
		{
			mouseOrigin = Input.mousePosition;
			isRotating = true;
		}
		
		if (Input.GetMouseButtonDown(1))
		{
			mouseOrigin = Input.mousePosition;
			isPanning = true;
		}
		
		if (Input.GetMouseButtonDown(2))
		{
			mouseOrigin = Input.mousePosition;
			isZooming = true;
		}
		
		// disable movements on button release
		if (!Input.GetMouseButton(0)) isRotating=false;
		if (!Input.GetMouseButton(1)) isPanning=false;
		if (!Input.GetMouseButton(2)) isZooming=false;
		
		
	}//.....Update().........
	
	
	void FixedUpdate ()
	{
		// rotate camera
		if( isRotating==true )
		{
			// Example: dragging right by half the screen width gives pos0.x 0.5, so the torque
			// about the camera's up axis is 0.5 × 35 = 17.5; Acceleration mode ignores mass.
			Vector3 pos0 = Camera.main.ScreenToViewportPoint(Input.mousePosition - mouseOrigin);

			rigidbody.angularDrag = turnDrag;
			rigidbody.AddTorque(pos0.x * turnSpeed * transform.up, ForceMode.Acceleration);
		}
		
		if(isPanning==true)
		{
			Vector3 pos1 = Camera.main.ScreenToViewportPoint(Input.mousePosition - mouseOrigin);

			Vector3 v1 = new Vector3(pos1.x * panSpeed, pos1.y * panSpeed, 0);
			// A LookRotation built from the camera's own forward and up reproduces its
			// orientation, so the x/y offset becomes a force along the camera's right and up axes.
			Quaternion q1 = Quaternion.LookRotation( transform.forward, transform.up );
			v1 = q1 * v1;
			
			// Pan and zoom both write rigidbody.drag; with both buttons held, zoomDrag is written
			// later and wins. The last value written stays after release.
			rigidbody.drag = panDrag;
			rigidbody.AddForce( v1 , ForceMode.Acceleration);
		}
		
		if(isZooming==true)
		{
			Vector3 pos2 = Camera.main.ScreenToViewportPoint(Input.mousePosition - mouseOrigin);

			// Only the vertical offset counts: dragging up pushes along forward, dragging down
			// pushes backward.
			Vector3 v = pos2.y * zoomSpeed * transform.forward; 
			rigidbody.drag = zoomDrag;
			rigidbody.AddForce( v , ForceMode.Acceleration);
		}
	}//.....FixedUpdate().........
	
	
	void PositionChangedMethod()
	{
		// Reversing the flag sends the Update drift the other way; the InvokeRepeating timer set
		// up in Start calls this.
		isPositionChanged = !(isPositionChanged);
	}//.......PositionChangedMethod() ends.....
	
}//---------CLASS-------------
