/*
 * Draws a picture picked from a list through a Selectfeld. FillArray appends textures and keeps
 * the selector's count and maximum in step with the list. Paint lets the selector return an index,
 * then draws the optional background and the chosen picture inset 20 pixels on every side.
 */
using UnityEngine;
using System.Collections.Generic;

public class BildSelectfeld
{		
	public List<Texture2D> m_Bild;
	public Rect m_BildPos;
	public Texture2D m_Hintergrund;
	public int m_Auswahl;
	public Selectfeld m_sFeld;
	
	private GUI_Token guiToken;
	
	public BildSelectfeld(){
	guiToken = GUI_Token.instance;
	m_Bild = new List<Texture2D>();
	
	m_sFeld = new Selectfeld();
	
	}
	
	public void FillArray(Texture2D Bild){
	
	m_Bild.Add(Bild);
	
	m_sFeld.m_TextAnzahl = m_Bild.Count;
	m_sFeld.m_MaxWert = m_Bild.Count -1;
	
	}
	public void Nullstellen(){
	
	m_Bild.Clear();
	
	}
	
	public int Paint(){
	
	
	int returnWert = 0;	
	returnWert = m_sFeld.Paint();
	
	m_Auswahl = returnWert;
	
	if(m_Hintergrund != null){
		GUI.DrawTexture(m_BildPos, m_Hintergrund);
		}
	
	Rect tempPos = m_BildPos;
	tempPos.xMin += 20;
	tempPos.xMax += -20;
	tempPos.yMin += 20;
	tempPos.yMax += -20;
	
	GUI.DrawTexture(tempPos, m_Bild[m_Auswahl]);
	
	return returnWert;
	
	
	}
	
	
}
