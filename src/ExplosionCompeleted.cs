using UnityEngine;

public class ExplosionCompeleted : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		// The spawned explosion removes itself 3 seconds after it starts.
		Invoke("Remove",3);
	}
	
	private void Remove()
	{
		DestroyObject(gameObject);
	}
}
