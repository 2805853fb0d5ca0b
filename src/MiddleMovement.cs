using UnityEngine;




/// <summary>
/// Moves a car along the waypoints point7, point8 and point9 at a fixed speed, then destroys it.
/// Start finds the waypoints by name. Each Update steers and moves toward the active leg's target,
/// then checks arrival squares that advance the leg. The three booleans act as a one-hot leg state;
/// Stop clears them all to freeze the car.
/// </summary>
public class MiddleMovement : MonoBehaviour
{

	GameObject position1;
	GameObject position2;
	GameObject position3;

	bool P1;
	bool P2;
	bool P3;

	int speed=60;

	void Start ()
	{
		position1= GameObject.Find("point7");
		position2= GameObject.Find("point8");
		position3= GameObject.Find("point9");
		
		P1= true;
		P2=false;
		P3= false;

		// Unlike the level-dependent speed in the side-lane scripts, this one always uses 60.
		speed=60;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		
		if(P1)
		{
			// LookAt turns the car toward the first target at once; the Slerp then eases by
			// deltaTime times 2 each frame.
			transform.LookAt(position1.transform);
			var targetRotation1 = Quaternion.LookRotation(position1.transform.position - transform.position,Vector3.up);	
			transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation1,Time.deltaTime *2);
			
			// MoveTowards stops at the target: at 60 units per second and a 0.02 second frame it
			// moves at most 1.2 units.
			transform.position = Vector3.MoveTowards(transform.position, position1.transform.position, Time.deltaTime *speed);
		}
		else if(P2)
		{
			var targetRotation2 = Quaternion.LookRotation(position2.transform.position - transform.position,Vector3.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation2, Time.deltaTime *2);
			
			transform.position = Vector3.MoveTowards(transform.position, position2.transform.position, Time.deltaTime *speed);
		}
		else if(P3)
		{
			var targetRotation3 = Quaternion.LookRotation(position3.transform.position - transform.position,Vector3.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation3, Time.deltaTime *2);
			
			transform.position = Vector3.MoveTowards(transform.position, position3.transform.position, Time.deltaTime *speed);
		}
		else
		{
			// Stop cleared every leg: the car stays put and skips the arrival checks below.
			return;
		}
		
		// Arrival means x and z each within 3 units of the waypoint, whatever the height.
		if(transform.position.x<= position1.transform.position.x+3  )
		{
			if(transform.position.x>= position1.transform.position.x-3 )
			{
				if(transform.position.z<= position1.transform.position.z+3  )
				{
					if(transform.position.z>= position1.transform.position.z-3 )
					{
						P2= true;
						P1=false;
						P3=false;
					}
				}
			}
		}
		
		// Checked in the same frame right after the first square, so overlapping squares let the
		// car pass two legs at once.
		if(transform.position.x<= position2.transform.position.x+3  )
		{
			if(transform.position.x>= position2.transform.position.x-3 )
			{
				if(transform.position.z<= position2.transform.position.z+3  )
				{
					if(transform.position.z>= position2.transform.position.z-3 )
					{
						P2= false;
						P1=false;
						P3=true;
					}
				}
			}
		}
		
		
		// The final waypoint ends the route by clearing the legs and destroying the car.
		if(transform.position.x<= position3.transform.position.x+3  )
		{
			if(transform.position.x>= position3.transform.position.x-3 )
			{
				if(transform.position.z<= position3.transform.position.z+3  )
				{
					if(transform.position.z>= position3.transform.position.z-3 )
					{
						P2= false;
						P1=false;
						P3=false;
						Destroy(gameObject);
					}
				}
			}
		}
		
	}
	
	/// <summary>
	/// Stopping clears every leg, so Update neither moves the car nor runs the arrival checks.
	/// </summary>
	public void Stop()
	{
		P1=false;
		P2=false;
		P3=false;
	}
}
