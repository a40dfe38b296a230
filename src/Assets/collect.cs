/*
 * Spins a pickup every frame, and when the object named Sphere hits it, gives that object's
 * controlman one more jump and destroys the pickup.
 */
using UnityEngine;
public class collect : MonoBehaviour
{
	public Vector3 RotateAmount;  
	private controlman playerControl;

	void Update()
	{
		transform.Rotate(RotateAmount * Time.deltaTime);  
	}

	void OnCollisionEnter(Collision collision)  
	{
		if (collision.gameObject.name == "Sphere")  
		{	
			var playerControl = collision.gameObject.GetComponent<controlman>();  
			if (playerControl != null) {
				playerControl.jumpsRemaining++;  
			}
			Destroy(this.gameObject);  
		}
	}	

}
