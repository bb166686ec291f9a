/*
 * Draws one texture in a rect: stretched for m_scaleMode 0, fitted for 1 and cropped for 2. Any
 * other value draws nothing.
 */
using UnityEngine;

public class Box 
{
	
	public Rect m_Pos;
	public Texture2D m_Bild;
	
	
	public int m_scaleMode;
	
	public Box(){
	
	m_scaleMode = 0;
	
	}
	
	
	public void Paint(){
		
		switch(m_scaleMode){
		
		case 0:
			GUI.DrawTexture(m_Pos, m_Bild);
			break;
		case 1:
			GUI.DrawTexture(m_Pos, m_Bild, ScaleMode.ScaleToFit);
			break;
		case 2:
			GUI.DrawTexture(m_Pos, m_Bild, ScaleMode.ScaleAndCrop);
			break;
			
		}
		
		
	}
	
}
