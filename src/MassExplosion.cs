using UnityEngine;

/// <summary>
/// Pushes every nearby 2D rigidbody away from boomPos when the middle mouse button is released,
/// weaker with distance, plus a fixed upward push.
/// </summary>
public class MassExplosion : MonoBehaviour
{
	public float boomForce;		
	public float boomRadius;
	public Transform boomPos;
	public float upBoom;
	private Rigidbody2D body;
	
	void Start()
	{Debug.Log("MassExplosion is on " + gameObject.name);
	 }
	
	void Update()
	{if (Input.GetMouseButtonUp(2))
		{	
			//Find all 2D colliders around the object with a radius of "boomRadius"
			Collider2D[] objects = Physics2D.OverlapCircleAll(boomPos.position, boomRadius);
			
			foreach (Collider2D thisObject in objects)
			{
			Debug.Log("1" + thisObject);
				//Check that it has a rigidbody2D component
				if (thisObject.rigidbody2D != null)
				{					
				Vector2 distance = thisObject.transform.position - boomPos.position;
					
					//Calculate based on how close the object is to the center of the explosion
				float invertedExplosionDistance = 1.0f - (distance.magnitude / boomRadius);
				
					//Calculate the explosion's force, with the inverted distance 
					//multiplied in so that it is more forceful the closer it is to 
					//the explosion's center
				Vector3 finalForce = distance.normalized * boomForce * invertedExplosionDistance;
				
					//Add the force to this object's rigidbody, using ForceMode2D.Impulse to
					//make it happen all at once
				thisObject.rigidbody2D.AddForce(finalForce,ForceMode2D.Impulse);
					
				Debug.Log("5"+ distance.normalized);
				
				// Depends only on upBoom and boomRadius, so every object gets the same upward
				// impulse. Example: upBoom 1, boomRadius 4 gives 0.75.
				float invertedUpDistance = 1.0f - (upBoom / boomRadius);
					
				Vector3 finalForce2 = Vector2.up * boomForce * invertedUpDistance;
				thisObject.rigidbody2D.AddForce (finalForce2,ForceMode2D.Impulse);
				}
			}
			
		}
	}
		
		void addBoomForce()
		{
		}
		
		/// <summary>
		/// Uses body, which nothing shown assigns, so it must be set before this is called.
		/// </summary>
		void AddExplosionForce()
		{
			Vector2 distance = transform.position - boomPos.position;
			
			/*
			A linear decay: the strength of the field decreases in direct proportion to 
			the distance from the explosion
			*/
			float invertedExplosionDistance = 1.0f - (distance.magnitude / boomRadius);
			
			Vector3 finalForce = distance.normalized * boomForce * invertedExplosionDistance;
			
			// Default ForceMode2D.Force, so the push is spread over a physics step rather than
			// applied at once.
			body.AddForce(finalForce);
		}
		
			void AddExplosionForceWithUp()
		{
			Vector2 distance = transform.position - boomPos.position;
			float invertedExplosionDistance = 1.0f - (distance.magnitude / boomRadius);
			Vector3 finalForce = distance.normalized * boomForce * invertedExplosionDistance;
			
			body.AddForce(finalForce);
			
					float invertedUpDistance = 1.0f - (upBoom / boomRadius);
				Vector3 finalForce2 = Vector2.up * boomForce * invertedUpDistance;
			
			body.AddForce(finalForce2);

		}

}
