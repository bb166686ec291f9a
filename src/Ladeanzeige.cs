/*
 * Each frame, imLaden stays true while any of the three holders reports working. On the first
 * frame after all of them finish, it clears the flag and makes LadeSpeicher reset its used groups
 * and the registration status.
 */
using UnityEngine;

public class Ladeanzeige : MonoBehaviour
{
	public static bool imLaden;

	private void Start()
	{
	}

	private void Update()
	{
		if (WappenHolder.working || SponsorHolder.working || TrikotHolderFeld.working)
		{
			imLaden = true;
			return;
		}
		if (imLaden)
		{
			imLaden = false;
			LadeSpeicher.instance.AufStartSponsor();
			LadeSpeicher.instance.AufStartSpieler();
			LadeSpeicher.instance.AufStartDarstellung();
			LadeSpeicher.instance.AufStartSzene();
			LadeSpeicher.instance.AufStartRegStatus();
		}
	}
}
