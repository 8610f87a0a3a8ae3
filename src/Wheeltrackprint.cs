using UnityEngine;

/// <summary>
/// This turns each coloured wheel track on the first time the wheel sits in paste of that colour.
/// </summary>
public class Wheeltrackprint : MonoBehaviour
{
	public GameObject WheeltrackBlue;
	public GameObject WheeltrackRed;
	public GameObject WheeltrackWhite;
    void Start()
    {
		// All tracks start hidden; nothing turns them off again, so once a colour is
		// touched its track stays visible.
		WheeltrackBlue.SetActive(false);
		WheeltrackRed.SetActive(false);
		WheeltrackWhite.SetActive(false);
    }

	/// <summary>
	/// Stay fires on every physics step while overlapping; setting an already active object active
	/// again has no further effect.
	/// </summary>
	private void OnTriggerStay(Collider other)
	{
		if (other.gameObject.CompareTag("Bluepaste"))
		{
			WheeltrackBlue.SetActive(true);


		}

		if (other.gameObject.CompareTag("Redpaste"))
		{
			WheeltrackRed.SetActive(true);
		

		}

		if (other.gameObject.CompareTag("Whitepaste"))
		{
			WheeltrackWhite.SetActive(true);
			
		}
	}
}
