/*
 * Fills a duel panel that compares the user's attacking player with the opposing defender or
 * goalkeeper of the current chance. PrepareSzene or SetTorwartalsGegner picks the opponent and
 * sets names and portraits. DarstellungWerteAngriff then fills the "me" power bars from the user's
 * match values, and DarstellungWerteAbwehr or DarstellungSpielerWerteTW fills the "other" bars
 * from the opponent's training values; each of these also colours the character-trait lines. Skill
 * lists and trait lists all come from the shared SC_SpielszeneSim instance. SetSonderSkill offers
 * special-skill slots and SonderFahButtonKlick uses them up, zeroing the slot's Booster entry and
 * redrawing the attack side so the slot stays hidden.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class SpielerInfoWerte : MonoBehaviour

{

    public Image imageMe;
    public Image imageMe2;
    public Image imageOther;
    public Text textMe;
    public Text textOther;
    /// <summary>
    /// Indexes 0 to 5 are used: every redraw resets and hides six bars, then shows one bar per
    /// entry of the current skill list.
    /// </summary>
    public Powerbar[] powerbarsMe;
    public Powerbar[] powerbarsOther;
    public Text mySonder1;
    public Text mySonder2;
    public Text mySonder3;
    public Image mySonder1Image;
    public Image mySonder2Image;
    public Image mySonder3Image;
    public UnityEngine.UI.Button mySonder1Button;
    public UnityEngine.UI.Button mySonder2Button;
    public UnityEngine.UI.Button mySonder3Button;
    /// <summary>
    /// One entry per special-skill slot: a slot is offered only while its entry is non-zero, and a
    /// click on it sets the entry to 0; the array starts as all zeros.
    /// </summary>
    public int[] Booster = new int[3];
    /// <summary>
    /// Skill shown in slot 1, or keiner when the slot is empty; this value is passed to Boost when
    /// slot 1 is clicked.
    /// </summary>
    public Enums.SpecialSkill mySpecialSkill1;
    public Enums.SpecialSkill mySpecialSkill2;
    public Enums.SpecialSkill mySpecialSkill3;
    /// <summary>
    /// Trait lines: positive traits fill the first slots and negative traits follow directly after
    /// them.
    /// </summary>
    public Text[] myEigenschaft;
    public Text[] otherEigenschaft;
    public SzenenManager szenenManager;
    /// <summary>
    /// User whose match values fill the attack bars and whose skill training is reset when a boost
    /// is used; it must be set before DarstellungWerteAngriff runs.
    /// </summary>
    public Nutzer pNutzer;


	void Start()
	{
		
	}

    /// <summary>
    /// Shows the user's player against the first defender, or against the goalkeeper when the
    /// simulation says the defender is the goalkeeper.
    /// </summary>
    public void PrepareSzene(SC_LiveSpiel_SM sc_live, Nutzer Ich)
    {
        if (Ich != null)
        {
            // Taken from the simulation, not from Ich, and needed before DarstellungWerteAngriff,
            // which reads its values.
            pNutzer = SC_SpielszeneSim.instance.pNutzer;
            textMe.text = Ich.m_NutzerSpieler.GetNameGekuerzt(25, false);

            imageMe.sprite = SetSpielerSprite(Ich);         
            DarstellungWerteAngriff(Ich.m_NutzerSpieler);

            if (!SC_SpielszeneSim.instance.AbwehristTW)
            {
                // Only the first entry of AbwehrSp is shown, even when the chance has several
                // defenders.
                textOther.text = sc_live.chance_SM.currentChance.AbwehrSp[0].GetNameGekuerzt(20, false);
                imageOther.sprite = SetGegnerSprite(sc_live.chance_SM.currentChance.AbwehrSp[0]);
                DarstellungWerteAbwehr(sc_live.chance_SM.currentChance.AbwehrSp[0]);
            }
            else
            {
                textOther.text = sc_live.chance_SM.currentChance.TW.GetNameGekuerzt(20, false);
                imageOther.sprite = SetGegnerSprite(sc_live.chance_SM.currentChance.TW);
                DarstellungSpielerWerteTW(sc_live.chance_SM.currentChance.TW);
            }
        }
        else
        {
            // Without a user only placeholder labels are set; bars, portraits and trait lines keep
            // their previous content.
            textMe.text= "TestSpieler";
            textOther.text = sc_live.chance_SM.currentChance.GetChanceArtString();
        }
    }

    /// <summary>
    /// Attack bars come from pNutzer, not from dSpieler; dSpieler only supplies the trait lines and
    /// the special skills.
    /// </summary>
    public void DarstellungWerteAngriff(Spieler dSpieler)
    {
        int[] Wert = new int[6];
        for (int i = 0; i < 6; i++)
        {
            powerbarsMe[i].SetValue(0);
            powerbarsMe[i].Hide();
        }

        // One bar per entry of RSkillAng, in list order; the same index is used for the value, the
        // label and the bar.
        for (int i = 0; i < SC_SpielszeneSim.instance.RSkillAng.Count; i++)
        {
            // Index 11 reads the strength from the current match event instead of the match
            // values.
            if (i != 11)
            {
                Wert[i] = pNutzer.GetSpielWerte(SC_SpielszeneSim.instance.RSkillAng[i]);
            }
            else   // Kraft Spieler
            {
                Wert[i] = pNutzer.nutzerMatchEvent.GetKraft();
            }

            SetPowerbarsLabels(i, Training_Text.getTrainingswertTypAsString(SC_SpielszeneSim.instance.RSkillAng[i]), true);
            powerbarsMe[i].SetValue(Wert[i]);
            powerbarsMe[i].Show();
        }

        DarstellungEigenschaften(dSpieler, SC_SpielszeneSim.instance.EigenschaftPosAng, SC_SpielszeneSim.instance.EigenschaftNegAng, myEigenschaft);
        SetSonderSkill(dSpieler);
    }

    /// <summary>
    /// Same as PrepareSzene with the goalkeeper forced as opponent, but pNutzer is not reassigned
    /// here, so it must already hold the user.
    /// </summary>
    public void SetTorwartalsGegner(SC_LiveSpiel_SM sc_live, Nutzer Ich)
    {
        if (Ich != null)
        {
            textMe.text= Ich.m_NutzerSpieler.GetNameGekuerzt(25, false);
            imageMe.sprite = SetSpielerSprite(Ich);
            DarstellungWerteAngriff(Ich.m_NutzerSpieler);
            textOther.text = sc_live.chance_SM.currentChance.TW.GetNameGekuerzt(20, false);
            imageOther.sprite = SetGegnerSprite(sc_live.chance_SM.currentChance.TW); 
            DarstellungSpielerWerteTW(sc_live.chance_SM.currentChance.TW);
        }
        else
        {
            textMe.text = "TestSpieler";
            // With no user, the chance type plus " TW " marks the goalkeeper case in the
            // placeholder label.
            textOther.text = sc_live.chance_SM.currentChance.GetChanceArtString()+" TW ";
        }
    }

    /// <summary>
    /// Returns null when Ich is null; otherwise builds a sprite from the user's portrait texture.
    /// </summary>
    private Sprite SetSpielerSprite(Nutzer Ich)
    {        
        Sprite tempsprite = null;  
        Texture2D tempTex = null;

        // Foto setzen 
        if (Ich != null)
        {

            // Falls back to the first portrait when the ID is out of range, e.g. 10 portraits and
            // m_Foto_ID 12 give index 0.
            if (GUI_Token.instance.Potraits.Count > Ich.m_Foto_ID)
                tempTex = GUI_Token.instance.Potraits[(int)Ich.m_Foto_ID];
            else
                tempTex = GUI_Token.instance.Potraits[0];
        }
      

        Rect rect;
        Vector2 pivot = new Vector2(0.5f, 0.5f);

        if (Ich != null)
        {
            // The sprite covers the whole texture with a centred pivot.
            rect = new Rect(0f, 0f, tempTex.width, tempTex.height);
            tempsprite = Sprite.Create(tempTex, rect, pivot);          
        }     
   

        return (tempsprite);
    }

    /// <summary>
    /// Static so other classes can build an opponent portrait; the flag set through ref pKI is not
    /// used here.
    /// </summary>
    public static Sprite SetGegnerSprite(Spieler Gegner)
    {
        Sprite tempsprite = null;
        Texture2D tempTex = null;

        bool pKI = false;
        // Foto setzen 
        if (Gegner != null)
        {
            tempTex = Spieler_H.getSpielerFoto(Gegner, ref pKI, false);
        }

        Rect rect;
        Vector2 pivot = new Vector2(0.5f, 0.5f);

        if (Gegner != null)
        {
            rect = new Rect(0f, 0f, tempTex.width, tempTex.height);
            tempsprite = Sprite.Create(tempTex, rect, pivot);
        }
        return (tempsprite);
    }

    /// <summary>
    /// Fills the three special-skill slots, each matched to the same index of SpSkillAng.
    /// </summary>
    private void SetSonderSkill(Spieler dSpieler)
    {
        // All slots are cleared first, so a slot whose list entry is missing or not earned stays
        // empty and reads keiner.
        mySonder1.text = "";
        mySonder2.text = "";
        mySonder3.text = "";
        mySonder1Image.enabled = false;
        mySonder1Button.enabled = false;
        mySonder2Image.enabled = false;
        mySonder2Button.enabled = false;
        mySonder3Image.enabled = false;
        mySonder3Button.enabled = false;
        mySpecialSkill1 = Enums.SpecialSkill.keiner;
        mySpecialSkill2 = Enums.SpecialSkill.keiner;
        mySpecialSkill3 = Enums.SpecialSkill.keiner;

        if (SC_SpielszeneSim.instance.SpSkillAng.Count > 0)
        {
            // Per slot the order is the player's first skill, then the second skill, then a skill
            // the user has trained; the first match wins, and every case also needs a non-zero
            // Booster entry.
            if ((dSpieler.m_SPSkill == (int)SC_SpielszeneSim.instance.SpSkillAng[0])&&(Booster[0]!=0))
            {
                mySonder1.text = Spieler_H.SpecialSkillText(dSpieler.m_SPSkill);
                mySpecialSkill1 = (Enums.SpecialSkill)dSpieler.m_SPSkill;
                mySonder1Image.enabled = true;
                mySonder1Button.enabled = true;
            }
            else if ((dSpieler.m_SPSkill2 == (int)SC_SpielszeneSim.instance.SpSkillAng[0])&&(Booster[0] != 0))
            {
                mySonder1.text = Spieler_H.SpecialSkillText(dSpieler.m_SPSkill2);
                mySpecialSkill1 = (Enums.SpecialSkill)dSpieler.m_SPSkill2;
                mySonder1Image.enabled = true;
                mySonder1Button.enabled = true;
            }
            else if (pNutzer.NutzerSkilAntrainiert((int)SC_SpielszeneSim.instance.SpSkillAng[0]) && (Booster[0] != 0))
            {
                mySonder1.text = Spieler_H.SpecialSkillText((int)SC_SpielszeneSim.instance.SpSkillAng[0]);
                mySpecialSkill1 = SC_SpielszeneSim.instance.SpSkillAng[0];
                mySonder1Image.enabled = true;
                mySonder1Button.enabled = true;
            }
            else
                mySonder1.text = "";            
        }
        
        if (SC_SpielszeneSim.instance.SpSkillAng.Count > 1)
        {
            if ((dSpieler.m_SPSkill == (int)SC_SpielszeneSim.instance.SpSkillAng[1])&&(Booster[1] != 0))
            {
                mySonder2.text = Spieler_H.SpecialSkillText(dSpieler.m_SPSkill);
                mySpecialSkill2 = (Enums.SpecialSkill)dSpieler.m_SPSkill;
                mySonder2Image.enabled = true;
                mySonder2Button.enabled = true;
            }
            else if ((dSpieler.m_SPSkill2 == (int)SC_SpielszeneSim.instance.SpSkillAng[1])&&(Booster[1] != 0))
            {
                mySonder2.text = Spieler_H.SpecialSkillText(dSpieler.m_SPSkill2);
                mySpecialSkill2 = (Enums.SpecialSkill)dSpieler.m_SPSkill2;
                mySonder2Image.enabled = true;
                mySonder2Button.enabled = true;
            }
            else if (pNutzer.NutzerSkilAntrainiert((int)SC_SpielszeneSim.instance.SpSkillAng[1])&& (Booster[1] != 0))
            {
                mySonder2.text = Spieler_H.SpecialSkillText((int)SC_SpielszeneSim.instance.SpSkillAng[1]);
                mySpecialSkill2 = SC_SpielszeneSim.instance.SpSkillAng[1];
                mySonder2Image.enabled = true;
                mySonder2Button.enabled = true;
            }
            else
                mySonder2.text = "";
        }

        if (SC_SpielszeneSim.instance.SpSkillAng.Count > 2)
        {
            if ((dSpieler.m_SPSkill == (int)SC_SpielszeneSim.instance.SpSkillAng[2])&&(Booster[2] != 0))
            {
                mySonder3.text = Spieler_H.SpecialSkillText(dSpieler.m_SPSkill);
                mySpecialSkill3 = (Enums.SpecialSkill)dSpieler.m_SPSkill;
                mySonder3Image.enabled = true;
                mySonder3Button.enabled = true;
            }
            else   if ((dSpieler.m_SPSkill2 == (int)SC_SpielszeneSim.instance.SpSkillAng[2])&&(Booster[2] != 0))
            {
                mySonder3.text = Spieler_H.SpecialSkillText(dSpieler.m_SPSkill2);
                mySpecialSkill3 = (Enums.SpecialSkill)dSpieler.m_SPSkill2;
                mySonder3Image.enabled = true;
                mySonder3Button.enabled = true;
            }
            else if (pNutzer.NutzerSkilAntrainiert((int)SC_SpielszeneSim.instance.SpSkillAng[2])&&(Booster[2] != 0))
            {
                mySonder3.text = Spieler_H.SpecialSkillText((int)SC_SpielszeneSim.instance.SpSkillAng[2]);
                mySpecialSkill3 = SC_SpielszeneSim.instance.SpSkillAng[2];
                mySonder3Image.enabled = true;
                mySonder3Button.enabled = true;
            }
            else
                mySonder3.text = "";

        }
    }

    /// <summary>
    /// Writes the trait labels into dText: grey when the trait does not apply, green when it helps,
    /// dark red when a negative trait applies.
    /// </summary>
    private void DarstellungEigenschaften( Spieler dSpieler, List<Enums.Charakter> EigenschaftPos, List<Enums.Charakter> EigenschaftNeg, Text[] dText)
    {
        Color Farbe_NichtHabe = new Color(0.7f, 0.7f, 0.7f);
        Color Farbe_Hat = new Color(0f, 0.55f, 0.01f);
        Color Farbe_hatNicht = new Color(0.55f, 0.05f, 0.01f); 
        int tempx;
        // All slots are reset first, so slots beyond the two lists stay empty.
        for (int i = 0; i < dText.Length; i++)
        {
            dText[i].text = "";
            dText[i].color = Farbe_NichtHabe;
        }
      
        // Offset of the negative traits: with 2 positive and 1 negative, the positives go to slots
        // 0 and 1 and the negative to slot 2; dText needs at least as many slots as both lists
        // together.
        tempx = EigenschaftPos.Count;

        for (int i = 0; i < EigenschaftPos.Count; i++)
        {
            if (EigenschaftPos[i] == Enums.Charakter.grossKlein)
            {
                dText[i].text = "+ " + Training_Text.getEigenschaft((int)EigenschaftPos[i],true);
                // For the size trait the body height is appended only when obGrossKlein is
                // positive; the negative branch uses a negative result.
                if (dSpieler.obGrossKlein() > 0)  // Nutzer.Spieler ist Groß  +  Plus Groß 
                {
                    dText[i].text += " " + dSpieler.m_Koerpergroesse.ToString();
                    dText[i].color = Farbe_Hat;
                }
                else
                    dText[i].color = Farbe_NichtHabe;
            
            }
            else
            {
                dText[i].text = "+ " + Training_Text.getEigenschaft((int)EigenschaftPos[i], true);
                // For a player that belongs to a user, the user's usable traits decide the colour;
                // otherwise the player's own traits do.
                Nutzer tempNutzer = Game.getNutzerFuerSpieler(dSpieler);
                if (tempNutzer == null)
                {
                    if (dSpieler.hatCharaktereigenschaft(EigenschaftPos[i]))
                        dText[i].color = Farbe_Hat;
                    else
                        dText[i].color = Farbe_NichtHabe;
                }
                else
                {
                    if (tempNutzer.hatNutzbareCharaktereigenschaft(EigenschaftPos[i], true)) 
                        dText[i].color = Farbe_Hat;
                    else
                        dText[i].color = Farbe_NichtHabe;
                }
            }
        }

        for (int i = 0; i < EigenschaftNeg.Count; i++)
        {
            // The label is written before the colour is chosen, so every negative trait is listed
            // even when it does not apply.
            dText[tempx + i].text = "- "+ Training_Text.getEigenschaft((int)EigenschaftNeg[i],false);
            if (EigenschaftNeg[i] == Enums.Charakter.grossKlein)
            {
                if (dSpieler.obGrossKlein() < 0) // Nutzer.Spieler ist Klein
                {
                    dText[tempx + i].text += " " + dSpieler.m_Koerpergroesse.ToString();
                    dText[tempx + i].color = Farbe_hatNicht;
                }
                else
                    dText[tempx + i].color = Farbe_NichtHabe;
             
            }
            else
            {
                // Same lookup as for the positives, but the user check passes false for the
                // negative side.
                Nutzer tempNutzer = Game.getNutzerFuerSpieler(dSpieler);
                if (tempNutzer == null)
                {
                    if (dSpieler.hatCharaktereigenschaft(EigenschaftNeg[i]))
                        dText[tempx + i].color = Farbe_hatNicht;
                    else
                        dText[tempx + i].color = Farbe_NichtHabe;
                }
                else
                {
                    if (tempNutzer.hatNutzbareCharaktereigenschaft(EigenschaftNeg[i], false))
                        dText[tempx + i].color = Farbe_Hat;
                    else
                        dText[tempx + i].color = Farbe_NichtHabe;
                }
            }
        }
    }

    /// <summary>
    /// Fills the opponent bars from the defender's training values with defence labels, then the
    /// defender trait lines.
    /// </summary>
    public void DarstellungWerteAbwehr(Spieler dSpieler)
    {
        int[] Wert = new int[6];
        for (int i = 0; i < 6; i++)
        {
            powerbarsOther[i].SetValue(0);
            powerbarsOther[i].Hide();
        }

        for (int i = 0; i < SC_SpielszeneSim.instance.RSkillAbw.Count; i++)
        {
            Wert[i] = dSpieler.getTrainingswert(SC_SpielszeneSim.instance.RSkillAbw[i]);
            SetPowerbarsLabels(i, Training_Text.getTrainingswertTypAbwehrAsString(SC_SpielszeneSim.instance.RSkillAbw[i]), false);
            powerbarsOther[i].SetValue(Wert[i]);
            powerbarsOther[i].Show();
        }
        DarstellungEigenschaften(dSpieler, SC_SpielszeneSim.instance.EigenschaftPosAbw, SC_SpielszeneSim.instance.EigenschaftNegAbw, otherEigenschaft);
    }

    /// <summary>
    /// Goalkeeper version of DarstellungWerteAbwehr: same bar handling, with the goalkeeper skill
    /// list, labels and trait lists.
    /// </summary>
    public void DarstellungSpielerWerteTW(Spieler dSpieler)
    {
        int[] Wert = new int[6];
        for (int i = 0; i < 6; i++)
        {
            powerbarsOther[i].SetValue(0);
            powerbarsOther[i].Hide();
        }

        for (int i = 0; i < SC_SpielszeneSim.instance.RSkillTW.Count; i++)
        {
            Wert[i] = dSpieler.getTrainingswert(SC_SpielszeneSim.instance.RSkillTW[i]);

            SetPowerbarsLabels(i, Training_Text.getTrainingswertTypTWAsString(SC_SpielszeneSim.instance.RSkillTW[i]), false);
            powerbarsOther[i].SetValue(Wert[i]);
            powerbarsOther[i].Show();
        }
        DarstellungEigenschaften(dSpieler, SC_SpielszeneSim.instance.EigenschaftPosTW, SC_SpielszeneSim.instance.EigenschaftNegTW, otherEigenschaft);


    }

    /// <summary>
    /// Looks up a bar by its label, ignoring case, and returns the value of the first match, or 0
    /// when no label matches.
    /// </summary>
    public int GetValueMe(string was)
    {
        int Wert = 0;
        foreach (Powerbar item in powerbarsMe)
        {
            if (item.textEigenschaft.text.ToLower() == was.ToLower())
            {
                Wert = item.GetValue(); break;
            }
        }
        return (Wert);
    }

    /// <summary>
    /// Same lookup as GetValueMe, on the opponent bars.
    /// </summary>
    public int GetValueOther(string was)
    {
        int Wert = 0;
        foreach (Powerbar item in powerbarsOther)
        {
            if (item.textEigenschaft.text.ToLower() == was.ToLower())
            {
                Wert = item.GetValue(); break;
            }
        }
        return (Wert);
    }

    /// <summary>
    /// ich chooses the user's bars when true and the opponent's bars when false.
    /// </summary>
    void SetPowerbarsLabels(int welcher, string Wert, bool ich)
    {
        if (ich)
            powerbarsMe[welcher].SetLabel(Wert);
        else
            powerbarsOther[welcher].SetLabel(Wert);
    }

    /// <summary>
    /// Random.Range with int bounds excludes the upper bound, so values lie between 30 and 98; bars
    /// are not shown or hidden here.
    /// </summary>
    public void SetRandomValues()
    {
        for (int i = 0; i < 6; i++)
        {
            powerbarsMe[i].SetValue(UnityEngine.Random.Range(30, 99));
            powerbarsOther[i].SetValue(UnityEngine.Random.Range(30, 99));
        }
    }

    /// <summary>
    /// Welcher is the slot index 0 to 2; any other value throws when Booster is indexed, before any
    /// branch runs.
    /// </summary>
    public void SonderFahButtonKlick(int Welcher)
    {
        // Clicks are ignored while the player-info popup is open.
        if(DlgSpielerEntscheidung.SpielerInfoPopda==true)
                return;
        // Zeroing first makes the redraw at the end keep this slot hidden.
        Booster[Welcher] = 0;

        if (Welcher==0)
        {
            SC_SpielszeneSim.instance.Boost(mySpecialSkill1);
            mySonder1Image.enabled = false;
            mySonder1Button.enabled = false;
            // The trained skill of this slot is reset, so the trained-skill path no longer offers
            // it.
            pNutzer.NutzerSkillTrainingNullstellen((int)SC_SpielszeneSim.instance.SpSkillAng[0]);
        }
        else if (Welcher == 1)
        {
            SC_SpielszeneSim.instance.Boost(mySpecialSkill2);
            mySonder2Image.enabled = false;
            mySonder2Button.enabled = false;
            pNutzer.NutzerSkillTrainingNullstellen((int)SC_SpielszeneSim.instance.SpSkillAng[1]);

        }
        else if (Welcher == 2)
        {
            SC_SpielszeneSim.instance.Boost(mySpecialSkill3);
            mySonder3Image.enabled = false;
            mySonder3Button.enabled = false;
            pNutzer.NutzerSkillTrainingNullstellen((int)SC_SpielszeneSim.instance.SpSkillAng[2]);
        }

        // The redraw runs SetSonderSkill again and refreshes the bars after the boost.
        DarstellungWerteAngriff(pNutzer.m_NutzerSpieler);
    }

}
