/*
 * Draws a rotated image and a rotated text through GedrehtElement, positioned from a CSV file, and
 * fires animator triggers. OnGUI waits two seconds after Awake, then reapplies positions every
 * frame and reloads the CSV whenever a Paint call returns true. P triggers Sieg.
 */
using UnityEngine;

public class TestScript : MonoBehaviour
{
	public GedrehtElement DrehBild;
	public GedrehtElement Drehtext;
	public Rect[] Positions = new Rect[0];
	private float StartVerz;
	public Animator anim;

	private void Awake()
	{
		LoadPositons();
		Drehtext = new GedrehtElement();
		DrehBild = new GedrehtElement();
		StartVerz = Time.time + 2f;
	}

	public void SetSchirm()
	{
		// Needs at least four rectangles: 0 and 1 for the image, 2 and 3 for the text.
		DrehBild.m_Pos = Positions[0];
		DrehBild.m_PosGedreht = Positions[1];
		DrehBild.m_Typ = 1;

		Drehtext.m_Pos = Positions[2];
		Drehtext.m_PosGedreht = Positions[3];
		Drehtext.m_Typ = 0;
		Drehtext.m_Farbe = Enums.Farbe.schwarz;
		Drehtext.m_HoverFarbe = Enums.Farbe.dunkelgrau;
		Drehtext.m_Text = "Ailton Test";
        Drehtext.m_Fontgr = 40;
	}

	private void OnGUI ()
	{

		GUI.depth = 0;
		if (Time.time < StartVerz){ return; }
		GUI_Token.PMatrix(true);
		SetSchirm();

		if(Drehtext.Paint()){ LoadPositons(); }
		if(DrehBild.Paint()){ LoadPositons(); }
			
	}

	public void LoadPositons()
	{
		Positions = PosReader.readPositionsmitHead(Application.dataPath + "/../welt/Layout/TestPositions.csv");
	}

	private void Update()
	{
		if(Input.GetKeyUp(KeyCode.P)) { PlayAnimation(); }
	}

	public void PlayAnimation()
	{
		anim.SetTrigger("Sieg");
	}

	public void EndAnimation()
	{
		anim.SetTrigger("keine"); 
	}
}
