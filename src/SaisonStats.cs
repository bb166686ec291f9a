/*
 * Keeps one player's league game stats for a season and saves or loads them as coroutines: a byte
 * count first, then each game in order, with every loaded game tied to the same Spieler.
 */
using System.Collections.Generic;
using System;
using System.Collections;

public class SaisonStats 
{
public List<SpielStats> LigaSpiele = new List<SpielStats>();
public Spieler pSpieler;

public SaisonStats(Spieler dSpieler)
{
pSpieler=dSpieler;


}


public void Saisonstart()
{
LigaSpiele.Clear();
}

public IEnumerator Save(int vers=0)
{
byte anzahl =0;
// Only up to 255 games fit in the byte count; the loop writes as many as SaveByteAnzahl returns.
anzahl=LoadClass.SaveByteAnzahl((byte) LigaSpiele.Count);
for(int i=0; i<anzahl; i++)
 {
	yield return LigaSpiele[i].Save(vers);
 }
yield return null;
}



public IEnumerator Load(int vers=0)
{
byte anzahl=0;
anzahl=LoadClass.LadeByte("Lade LigaSpiele:");
for(int i=0; i<anzahl; i++)
{
	SpielStats tempStat=new SpielStats();
	// Links the new entry to this season's player before its data is loaded.
	tempStat.FilldSpieler(pSpieler);
	yield return tempStat.Load(vers);
	LigaSpiele.Add(tempStat);
}

yield return null;
}






public void AddLigaSpiel(SpielStats nSpiel)
{
LigaSpiele.Add(nSpiel);
}


}
