/*
 * Keeps this component's GameObject alive across later scene loads.
 */
using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour 
{	
	void Awake()
	{
		DontDestroyOnLoad(transform.gameObject);
	}
}
