/*
 * Scrolls the object 0.1 units left each frame. When x drops below 0 it jumps back to 40, for
 * example from -0.05 to 40, which loops it endlessly.
 */
using UnityEngine;

[System.Serializable]
public class NeecheKaMove : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.position = new Vector3(transform.position.x - 0.1f, transform.position.y, transform.position.z);
		if (transform.position.x < 0)
		{
			transform.position = new Vector3(40, transform.position.y, transform.position.z);
		}
	}
}
