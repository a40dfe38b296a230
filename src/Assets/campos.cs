using UnityEngine;

public class campos : MonoBehaviour
{
	public GameObject ball;
	// Start is called before the first frame update
	void Start()
	{
		
	}

	// Update is called once per frame
	void Update()
	{
		// Only position is copied, so this object's rotation stays unchanged.
		transform.position = ball.transform.position;
	}
}
