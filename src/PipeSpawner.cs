/*
 * Starting after one second, clones a random battery prefab each second at x 20, at a random
 * height from -2.3 to 3.6.
 */
using UnityEngine;

[System.Serializable]
public class PipeSpawner : MonoBehaviour
{
	public GameObject[] battery;
	public virtual void Spawn()
	{
		Instantiate(battery[Random.Range(0, battery.Length)], new Vector3(20, Random.Range(-2.3f, 3.6f), 0), Quaternion.identity);
	}

	public virtual void Start()
	{
		InvokeRepeating("Spawn", 1, 1);
	}
}
