using UnityEngine;

public class CameraSetting : MonoBehaviour {

	
	public float xMargin = 1f;		
	public float yMargin = 1f;
	public float xSmooth = 8f;		
	public float ySmooth = 8f;	
	public Vector2 maxXAndY;
	public Vector2 minXAndY;	
	
	
	private Transform player;
	
	
	void Awake ()
	{
        // An object tagged Follow must exist when this wakes, or this line throws.
        player = GameObject.FindGameObjectWithTag("Follow").transform;

	}
	
	
	bool CheckXMargin ()
	{
		// Returns true if the distance between the camera and the player in the x axis is greater than the x margin.
		return Mathf.Abs(transform.position.x - player.position.x) > xMargin;
	}
	
	
	bool CheckYMargin ()
	{
		// Returns true if the distance between the camera and the player in the y axis is greater than the y margin.
		return Mathf.Abs(transform.position.y - player.position.y) > yMargin;
	}

	void FixedUpdate ()
	{
		// Runs in FixedUpdate, so deltaTime here is the fixed step.
		TrackPlayer ();

	}

    void TrackPlayer()
    {
        float targetX = transform.position.x;
        float targetY = transform.position.y;
        

        if (CheckXMargin())
            targetX = Mathf.Lerp(transform.position.x, player.position.x, xSmooth * Time.deltaTime);

        if (CheckYMargin())
            targetY = Mathf.Lerp(transform.position.y, player.position.y, ySmooth * Time.deltaTime);

        // Clamped after smoothing, so the camera stays in bounds even if the player leaves them.
        targetX = Mathf.Clamp(targetX, minXAndY.x, maxXAndY.x);
        targetY = Mathf.Clamp(targetY, minXAndY.y, maxXAndY.y);
        transform.position = new Vector3(targetX, targetY, transform.position.z);
    
    }
}
