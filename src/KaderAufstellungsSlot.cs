/*
 * One position slot in a lineup holds the field position it stands for, the player placed there
 * and a flag for a sending-off. From these it derives labels, strength, rating and area checks.
 * Callers assign the player through m_spieler so that belegt follows. Each reader checks both
 * belegt and a non-null player before touching it.
 */
using Enums;
using UnityEngine;

public class KaderAufstellungsSlot
{
    private Spieler spieler;

    public Spieler m_spieler //get und set überschreiben.
    {
        get
        {
            return this.spieler;
        }
        set
        {
            this.spieler = value;
            // Any assignment marks the slot occupied, even a null value, which is why the readers
            // below also test spieler for null.
            this.belegt = true;
        }
    }

    public Spielfeldposition m_Position;
    public bool belegt;
    public bool Hinausstellung;
    
    public KaderAufstellungsSlot(Spielfeldposition newPosition)
    {
        m_Position = newPosition;
        // A new slot starts empty, and m_spieler stays null until it is set.
        belegt = false;
    }

    public string getKaderSlotInfoString(bool mitWunschposAnzeige = true)
    {
        string gibStr = "";

        if (belegt && (spieler != null))
        {
            if (mitWunschposAnzeige)
            {
                // When the player's own position differs from the slot, both are shown in short
                // form: the slot's position, then the player's in brackets, as "A (B)".
                if (m_Position != spieler.GetPosEnum())
                {
                    gibStr += AufstellungsText.getFeldPositionAsString(m_Position,true) + " (" + AufstellungsText.getFeldPositionAsString(spieler.GetPosEnum(), true) + ")";
                }
                else
                {
                    gibStr += AufstellungsText.getFeldPositionAsString(m_Position,true);
                }
            }
            else
            {
                // Without the preferred-position display, only the player's own position is shown,
                // not the slot's.
                gibStr += AufstellungsText.getFeldPositionAsString(spieler.GetPosEnum(),true);
            }
        }
        else
        {
            gibStr += Sprache.Text(292);
        }

        return gibStr;
    }

    public bool einsatzbereit()
    {
        // A sent-off player makes the slot unavailable even though it is still occupied.
        if (belegt == false || spieler == null || Hinausstellung == true) { return false; } else { return true; }
    }

    public string getZeitungsSlotInfoString()
    {
        string gibStr = "";

        if (belegt && (spieler != null))
        {
            gibStr += Sprache.Text(969) + "\n" + spieler.spielStats.m_Note.ToString();
        }
        else
        {
            gibStr += Sprache.Text(1103);
        }

        return gibStr;
    }

    public byte getSlotStaerke()
    {
        byte gibBYT = 0;

        if (belegt && (spieler != null))
        {
            gibBYT = Spieler_H.getStaerkeAufPos(spieler,m_Position);
        }

        return gibBYT;
    }

    public float getNote()
    {
        // 6.0 is returned for an empty slot.
        float gibFL = 6.0f;

        if (belegt && (spieler != null))
        {
            gibFL = spieler.spielStats.m_Note;
        }

        return gibFL;
    }

    public bool istAbwehr()
    {
        if (m_Position == Spielfeldposition.Innenverteidiger || m_Position == Spielfeldposition.AussenverteidigerLinks
                   || m_Position == Spielfeldposition.AussenverteidigerRechts || m_Position == Spielfeldposition.Verteidiger)
        {
            return true;
        }
        return false;
    }

    public bool istMittelfeld()
    {
        if (m_Position == Spielfeldposition.Mittelfeld)
        {
            return true;
        }
        return false;
    }

    public bool istSturm()
    {
        if (m_Position == Spielfeldposition.HaengendeSpitze || m_Position == Spielfeldposition.Stuermer || m_Position == Spielfeldposition.ZentralerStuermer
                   || m_Position == Spielfeldposition.AussenStuermerLinks || m_Position == Spielfeldposition.AussenStuermerRechts)
        {
            return true; ;
        }
        return false;
    }

    public bool istSturm_Position()
    {
        // Unlike istSturm, this checks the player's main and secondary position numbers, not the
        // slot's position, and a match on either is enough.
        if (spieler.m_HauptPosition == 7 || spieler.m_HauptPosition == 10 || spieler.m_HauptPosition == 8 || spieler.m_HauptPosition == 6
                   || spieler.m_HauptPosition == 5 )
        {
            return true;
        }
        if (spieler.m_NebenPosition == 7 || spieler.m_NebenPosition == 10 || spieler.m_NebenPosition == 8 || spieler.m_NebenPosition == 6
                   || spieler.m_NebenPosition == 5)
        {
            return true;
        }
        return false;
    }

    public bool istTorwart()
    {
        if (m_Position == Spielfeldposition.Torwart)
        {
            return true;
        }
        return false;
    }

    public bool istNutzerSpielerCurrent()
    {
        // Compares by reference against the current user's player, so an empty slot matches only
        // if that player is also null.
        if (m_spieler == Game.getcurrentPlayer().m_NutzerSpieler)
        {
            return true;
        }
        return false;
    }
}
