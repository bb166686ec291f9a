/*
 * Provides the first pre-match sub-page: a headline over two panels with the lineup drawn by
 * AufstellungsDialog. It depends on VorspielDialog, since Aufruf pulls the next match into that
 * dialog and prepares the lineup for it, and positions come from VorspielDialog.Positions, which
 * must be loaded before this singleton is built.
 */
using System;
using UnityEngine;

[Serializable]
public class VorspielSpiel : PopDialog
{
	private static VorspielSpiel instance;

	private Label Headline;

	public void Nullstellen()
	{
		instance = null;
	}

	/// <summary>
	/// VorspielDialog.instance and its pNutzer must be set before this runs; GetFromNextSpiel fills
	/// Nationalspiel, which the lineup preparation then reads.
	/// </summary>
	public void Aufruf()
	{
		AufstellungsDialog.GetInstance().wahlFarbe = Enums.Farbe.schwarz;
		VorspielDialog.instance.GetFromNextSpiel(VorspielDialog.instance.pNutzer);
		AufstellungsDialog.GetInstance().PrepareAufstellung(VorspielDialog.GetInstance().Nationalspiel, 2);
	}

	/// <summary>
	/// A new instance lays out the headline once; later calls only refresh its text.
	/// </summary>
	public static VorspielSpiel GetInstance()
	{
		if (instance == null)
		{
			instance = new VorspielSpiel();
			instance.CheckInEvents();
			instance.SetSchirm();
		}
		else
		{
			instance.SetTexte();
		}
		instance.mit_Portrait = false;
		instance.mit_HUD = false;
		instance.mit_WeiterButton = false;
		instance.mit_Verein = false;
		instance.mit_QuickMenue = false;
		instance.mitIconMenue = false;
		instance.mit_Logo = false;
		return instance;
	}

	public override void SetSchirm()
	{
		if (Headline == null)
		{
			Headline = new Label();
		}
		Headline.m_Fontgr = 28;
		Headline.m_Farbe = Enums.Farbe.schwarz;
		Headline.m_Pos = VorspielDialog.Positions[4];
		Headline.m_Alligment = TextAnchor.MiddleCenter;
		SetTexte();
	}

	/// <summary>
	/// The headline is shown in upper case.
	/// </summary>
	private void SetTexte()
	{
		Headline.m_Text = Sprache.Text(573);
		Headline.m_Text = Headline.m_Text.ToUpper();
	}

	public override bool Paint()
	{
		PaintMainScreen();
		return false;
	}

	public void PaintMainScreen()
	{
		Headline.Paint();
		PaintInfoSchirm();
	}

	private void PaintInfoSchirm()
	{
		GUI.DrawTexture(VorspielDialog.Positions[17], GUI_Token_Elemente.instance.BackgroundsVorSpiel[3]);
		GUI.DrawTexture(VorspielDialog.Positions[18], GUI_Token_Elemente.instance.BackgroundsVorSpiel[4]);
		AufstellungsDialog.GetInstance().Paint();
	}

	public override void KlickEvent(int welches)
	{
	}

	public void CheckInEvents()
	{
		EventManager.RePaint += RePaint;
	}

	private void CheckOutEvents()
	{
		EventManager.RePaint -= RePaint;
	}

	public static void RePaint()
	{
		GetInstance();
	}
}
