/*
 * Spawns an unrotated Truckobjects copy at this object's position each time a "Wheel"-tagged
 * collider enters its trigger.
 */
using UnityEngine;

public class truckbrokeneffect : MonoBehaviour
{
   public GameObject Truckobjects;
   public GameObject Truckoriginal;


	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Wheel"))
		{

			Instantiate(Truckobjects,transform.position,Quaternion.identity);
			
		}

		
	}
}
