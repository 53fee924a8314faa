/*
 * Moves the object 0.1 units left each frame and destroys it once no camera renders it.
 */
using UnityEngine;

[System.Serializable]
public class MovingPipes : MonoBehaviour
{
	public virtual void OnBecameInvisible()
	{
		Destroy(gameObject);
	}

	public virtual void Update()
	{
		transform.position = new Vector3(transform.position.x - 0.1f, transform.position.y, transform.position.z);
	}
}
