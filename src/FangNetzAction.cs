/*
 * When any collider enters this object's trigger, the parent's Animation component gets anim as
 * its clip and plays it.
 */
using UnityEngine;

public class FangNetzAction : MonoBehaviour
{
	public AnimationClip anim;

	private void OnTriggerEnter()
	{
		Debug.Log("OnTriggerEnter: " + base.gameObject.name);
		base.transform.parent.gameObject.GetComponent<Animation>().clip = anim;
		base.transform.parent.gameObject.GetComponent<Animation>().Play();
	}
}
