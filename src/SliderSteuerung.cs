/*
 * Keeps a group of skill sliders within a shared point budget. StartSliderList must run first: it
 * sets the budget and start value from tournament mode and difficulty 0 to 2, and applies the
 * start value to the user's player. It also clears the list and sets the static instance used by
 * CalSliderValue. The last slider in sl only displays the total, so every sum skips it.
 */
using System.Collections.Generic;
using UnityEngine;

public class SliderSteuerung
{
    public int zuVerteilen=300; // Text[3] Punkte zu verteilen
    public byte StartjeSlider=20;
    public int CurrentMax = 20;
    public List<Slider> sl = new List<Slider>();

    public static SliderSteuerung instance;
    public void StartSliderList()
    {
        // Difficulties other than 0, 1 or 2 keep the previous values, initially 300 points and 20
        // per slider.
        if (Game.IstTurnier())
        {
            if (Game.Schwierigkeitsgrad == 0)
            {
                zuVerteilen = 1100;
                StartjeSlider = 40;
            }
            else if (Game.Schwierigkeitsgrad == 1)
            {
                zuVerteilen = 1000;
                StartjeSlider = 40;
            }
            else if (Game.Schwierigkeitsgrad == 2)
            {
                zuVerteilen = 800;
                StartjeSlider = 40;
            }
        }
        else
        {
            if (Game.Schwierigkeitsgrad == 0)
            {
                zuVerteilen = 450;
                StartjeSlider = 20;
            }
            else if (Game.Schwierigkeitsgrad == 1)
            {
                zuVerteilen = 350;
                StartjeSlider = 20;
            }
            else if (Game.Schwierigkeitsgrad == 2)
            {
                zuVerteilen = 300;
                StartjeSlider = 20;
            }
        }
        Game.getNutzer().m_NutzerSpieler.SetAlleSkills(StartjeSlider);
        sl.RemoveAll();

        instance = this;
    }
    public void AddSliderList(Slider s)
    {
        sl.Add(s);
    }

    /// <summary>
    /// Limits a requested slider value to what the budget allows. With a budget of 300, 290 points
    /// in use and the slider at 20, a request for 40 gives 310. So 20 + (300 - 290) = 30 is
    /// returned.
    /// </summary>
    public static int CalSliderValue(int altWert, int neuWert)  // der aktuelle sliderwert kann an neuwert angepaßt werden
    {
        int gesamtPunkte = 0;
        for (int i = 0; i < instance.sl.Count - 1; i++)
        {
            gesamtPunkte += instance.sl[i].Leiste.m_Wert;
        }
        int aktuPunkte = gesamtPunkte + neuWert - altWert;

        if (instance.zuVerteilen - aktuPunkte >= 0) return neuWert;
        else return altWert + (instance.zuVerteilen - gesamtPunkte);
    }
    public void  SetSliderText()
    {
        int gesamtPunkte = 0;
        for (int i = 0; i < sl.Count - 1; i++)
        {
            gesamtPunkte += sl[i].Leiste.m_Wert;
        }
        sl[sl.Count - 1].SetWert(gesamtPunkte);
        // CurrentMax is the unspent remainder, handed to each real slider.
        CurrentMax = zuVerteilen - gesamtPunkte;
        for (int i = 0; i < sl.Count - 1; i++) // -1 weil letzter slider kein echter slider ist 
        {
            sl[i].Leiste.m_CurrentMax = CurrentMax;
        }
    }

    public void RandomVerteilung()
    {
        for (int i = 0; i < sl.Count - 1; i++) // -1 weil letzter slider kein echter slider ist 
        {
            instance.sl[i].Leiste.m_Wert =  RandN.GetZufall(50);
        }
        int gesamtPunkte = 0;
        for (int i = 0; i < sl.Count - 1; i++) // -1 weil letzter slider kein echter slider ist 
        {
            gesamtPunkte += sl[i].Leiste.m_Wert;
        }
        // The random values are then adjusted one point at a time, round-robin, until the sum
        // equals the budget; lowering skips sliders at 5 or less. The break leaves only the inner
        // loop, and the while then ends because the sum matches.
        if (gesamtPunkte > zuVerteilen)
        {
            while (gesamtPunkte > zuVerteilen)
            {
                    for (int i = 0; i < sl.Count - 1; i++) // -1 weil letzter slider kein echter slider ist 
                    {
                    if (instance.sl[i].Leiste.m_Wert > 5)
                    {
                        instance.sl[i].Leiste.m_Wert--;
                        gesamtPunkte--;
                        if (gesamtPunkte == zuVerteilen) break;
                    }
                }
            }
        }
        else
        {
            while (gesamtPunkte < zuVerteilen)
            {
                for (int i = 0; i < sl.Count - 1; i++) // -1 weil letzter slider kein echter slider ist 
                {
                    instance.sl[i].Leiste.m_Wert++;
                    gesamtPunkte++;
                    if (gesamtPunkte == zuVerteilen) break;
                }
            }
        }   
    }
}
