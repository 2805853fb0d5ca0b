using UnityEngine;




/// <summary>
/// Moves a car along the waypoints point1, point2 and point3, then destroys it. Start finds them by
/// name and sets the speed from the static CreateCar level counters. Each Update steers and moves
/// toward the current target, then runs arrival checks that switch legs. The three booleans keep
/// exactly one leg active until the end or until Stop clears them.
/// </summary>
public class RightToLeftMovement : MonoBehaviour
{

	GameObject position1;
	GameObject position2;
	GameObject position3;

	bool P1;
	bool P2;
	bool P3;

	int speed=60;
	// Use this for initialization
	void Start ()
	{
		position1= GameObject.Find("point1");
		position2= GameObject.Find("point2");
		position3= GameObject.Find("point3");
		
		P1= true;
		P2=false;
		P3= false;
		
		// Speed is 60 whenever either counter is 1 or 2; only if neither is, for example both at
		// 4, is it 70.
		if(CreateCar.Citylevel==1||CreateCar.Desertlevel==1||CreateCar.Citylevel==2||CreateCar.Desertlevel==2)
		{
			speed=60;
		}
		else
		{
			speed=70;
		}
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		
		if(P1)
		{
			// Only the first leg snaps with LookAt; later legs turn gradually at a Slerp factor of
			// deltaTime times 2.
			transform.LookAt(position1.transform);
			var targetRotation1 = Quaternion.LookRotation(position1.transform.position - transform.position,Vector3.up);	
			transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation1,Time.deltaTime *2);
			
			// MoveTowards caps the step at deltaTime times speed and never passes the waypoint.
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
		
		// The four nested comparisons test a square of 3 units on each side of the waypoint in x
		// and z.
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
		
		// Evaluated in the same frame as the first square, so overlapping squares can jump the car
		// straight to the third leg.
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
		
		
		// At the last waypoint the legs clear and the car is destroyed.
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
