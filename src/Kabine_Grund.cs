/*
 * Background screen for the Kabine scene: a singleton Schirm whose flags decide which standard
 * parts are drawn. GetInstance creates it once and subscribes it to four EventManager events. On
 * every call it re-runs SetSchirm and turns the continue button on and the other parts off. Paint
 * turns the HUD, portrait, club and both menus on outside vorspiel and nachspiel. Repaint,
 * value-repaint and reset events all lead back to SetSchirm.
 */
using UnityEngine;

public class Kabine_Grund : Schirm
{
	/// <summary>
	/// Turns every part off, including the continue button that GetInstance switches on right
	/// after.
	/// </summary>
	public Kabine_Grund()
	{
		this.mit_Portrait = false;
		this.mit_HUD = false;
		this.mit_WeiterButton = false;
		this.mit_Verein = false;
		this.mit_QuickMenue = false;
		this.mitIconMenue = false;
		this.mit_Logo = false;
	}

	public static Kabine_Grund GetInstance()
	{
		if (Kabine_Grund.instance == null)
		{
			Kabine_Grund.instance = new Kabine_Grund();
			Kabine_Grund.instance.SetSchirm();
			Kabine_Grund.instance.CheckInEvents();
		}
		else
		{
			Kabine_Grund.instance.SetSchirm();
		}
		Kabine_Grund.instance.mit_Portrait = false;
		Kabine_Grund.instance.mit_HUD = false;
		Kabine_Grund.instance.mit_WeiterButton = true;
		Kabine_Grund.instance.mit_Verein = false;
		Kabine_Grund.instance.mit_QuickMenue = false;
		Kabine_Grund.instance.mitIconMenue = false;
		Kabine_Grund.instance.mit_Logo = false;
		return Kabine_Grund.instance;
	}

	/// <summary>
	/// Fills guiToken and grafik only when they are unset, picks BGMenu while Main_Grafik is
	/// loading and BG3D otherwise, re-applies the flags and has Main_Grafik adopt the screen. It
	/// writes through the static instance, which GetInstance assigns before calling it.
	/// </summary>
	public void SetSchirm()
	{
		if (this.guiToken == null)
		{
			this.guiToken = GUI_Token.instance;
		}
		if (this.grafik == null)
		{
			this.grafik = Grafik_Kabine.GetInstance();
		}
		if (Main_Grafik.Status == Main_Grafik.Grafik_Status.Loading)
		{
			this.SwichtSchirmart(Schirm.Schirmtyp.BGMenu);
		}
		else
		{
			this.SwichtSchirmart(Schirm.Schirmtyp.BG3D);
		}
		Kabine_Grund.instance.mit_Portrait = false;
		Kabine_Grund.instance.mit_HUD = false;
		Kabine_Grund.instance.mit_WeiterButton = true;
		Kabine_Grund.instance.mit_Verein = false;
		Kabine_Grund.instance.mit_QuickMenue = false;
		Kabine_Grund.instance.mitIconMenue = false;
		Kabine_Grund.instance.mit_Logo = false;
		Main_Grafik.instance.SetSchirm();
		this.SetTexte();
	}

	public void CheckInEvents()
	{
		EventManager.RePaint += this.RePaint;
		EventManager.Reset += this.Reset;
		EventManager.RePaintValue += this.RePaintValue;
		EventManager.ReStart += this.ReStart;
	}

	private void CheckOutEvents()
	{
		EventManager.RePaint -= this.RePaint;
		EventManager.Reset -= this.Reset;
		EventManager.RePaintValue -= this.RePaintValue;
		EventManager.ReStart -= this.ReStart;
	}

	private void SetTexte()
	{
	}

	public void Paint(bool SpecialPopSchirm = false)
	{
		// Switches to BG3D on every paint, even when SetSchirm chose BGMenu during loading.
		this.SwichtSchirmart(Schirm.Schirmtyp.BG3D);
		if (Main_Grafik.BlockObjekteMenue)
		{
			Main_Grafik.BlockObjekteMenue = false;
		}
		SpielerTagStatemachine.SpielerTagState spielerSubState = Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState();
		// Before and after the match, the screen shows no HUD, portrait,
		// club or menus.
		if (spielerSubState == SpielerTagStatemachine.SpielerTagState.vorspiel || spielerSubState == SpielerTagStatemachine.SpielerTagState.nachspiel)
		{
			Kabine_Grund.instance.mit_HUD = false;
			Kabine_Grund.instance.mit_Portrait = false;
			Kabine_Grund.instance.mit_Verein = false;
			Kabine_Grund.instance.mit_QuickMenue = false;
			Kabine_Grund.instance.mitIconMenue = false;
		}
		else
		{
			Kabine_Grund.instance.mit_HUD = true;
			Kabine_Grund.instance.mit_Portrait = true;
			Kabine_Grund.instance.mit_Verein = true;
			Kabine_Grund.instance.mit_QuickMenue = true;
			Kabine_Grund.instance.mitIconMenue = true;
		}
		Kabine_Grund.instance.mit_Logo = false;
		Kabine_Grund.instance.mit_WeiterButton = true;
		// A blank layer is drawn only when SpecialPopSchirm is true.
		this.PaintBGBlank(SpecialPopSchirm);
		this.PaintBG();
		GUI_Token.PMatrix(true);
		this.PaintStretchBG();
	}

	public void PaintBGBlank(bool SpecialPopSchirm = false)
	{
		if (SpecialPopSchirm)
		{
			this.guiToken.PaintBlank(2);
		}
	}

	private void ReStart()
	{
		Debug.Log("ReStart Kabine");
		Main_Grafik.instance.StartDarstellung();
	}

	private void RePaint()
	{
		Kabine_Grund.instance.SetSchirm();
	}

	private void RePaintValue()
	{
		Kabine_Grund.instance.SetSchirm();
	}

	public void Reset()
	{
		// Goes through GetInstance, which re-runs SetSchirm and resets the flags without
		// subscribing to the events a second time.
		Kabine_Grund.GetInstance();
	}

	/// <summary>
	/// Only code 0 is handled, and only while main-screen input is not blocked.
	/// </summary>
	private void KlickEvent(int welches)
	{
		if (Main_Grafik.BlockMainScreenInput)
		{
			return;
		}
		if (welches == 0)
		{
			this.SetTexte();
		}
	}

	public static Kabine_Grund instance;

	private Grafik_Kabine grafik;

	private Wappen vWappen;

	private Portrait portrait;

	private Label[] lab = new Label[2];
}
