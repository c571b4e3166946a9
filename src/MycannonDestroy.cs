/*
 * When this object enters a trigger on a Terrain-tagged object, it spawns the Ballon prefab at
 * SpawnPoint, removes that copy after two seconds and destroys itself.
 */
using UnityEngine;

public class MycannonDestroy : MonoBehaviour
{
	public GameObject SpawnPoint;
	public GameObject Ballon;
	private GameObject temp;
	
    void Start()
    {
        
    }

    void Update()
    {
        
    }
    

	 void OnTriggerEnter(Collider other)
	{

		if(other.gameObject.tag == "Terrain"){
			temp = Instantiate(Ballon, SpawnPoint.transform.position, SpawnPoint.transform.rotation);
			Destroy(temp, 2f);
			Destroy(gameObject);			
		}
		

	}
}
