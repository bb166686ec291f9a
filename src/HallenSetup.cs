/*
 * Component with empty Start and Update hooks, so it performs no work on start or per frame.
 */
using UnityEngine;

public class HallenSetup : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
