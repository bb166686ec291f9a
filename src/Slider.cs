/*
 * A labeled horizontal bar built on a Klickleiste and four Labels. lab[0] is the title, lab[1] the
 * current value, lab[2] the minimum shown left of the bar and lab[3] the maximum shown right of
 * it. SetPos lays out the labels and SetWert clamps a value and pushes it into the bar. Paint
 * draws the labels and the bar in the bottom 30 pixels of m_Pos, and returns true on the frame the
 * left mouse button is released over m_Pos. Type 3 drives the bar as type 2 with fixed 0 to 10
 * captions.
 */
using UnityEngine;
public class Slider{
	public Rect m_Pos;
	private int fontGr=20;
	public int m_Fontgr{
				get{return fontGr;}
				set{fontGr=value;
					// Skips null entries, while the m_Farbe setter below does not, so all four
					// labels must stay assigned for a color change.
					for(int i=0;i<4;i++){
					if(lab[i]!=null)
						lab[i].m_Fontgr=fontGr;}
				}
			}
	public Enums.Farbe m_Farbe {
			set{
				for(int i=0;i<4;i++)
					lab[i].m_Farbe=value;
				}
			}
	public Label[] lab=new Label[4];
	public bool m_selektiert;

	public int m_Intervall=1;
	public float m_KlickIntervall=0.02f;
	protected GUI_Token guiToken;
	public int m_Typ=0;
	public Klickleiste Leiste;
	public DragElement Knob;
	
	private float m_Klicktime;
	
	public bool m_istEuroBetrag=false;
	public bool mitWertanzeige=false;
	public Slider(){
		m_Typ=0;
		m_KlickIntervall=0.02f;
		m_Intervall=1;
		m_Pos=new Rect(100,100,240,50);
		guiToken=GUI_Token.instance;
		
		lab[0]=new Label();lab[1]=new Label();lab[2]=new Label();lab[3]=new Label();
		lab[0].m_Farbe=Enums.Farbe.schwarz; lab[0].m_Alligment=TextAnchor.UpperLeft;
		lab[1].m_Farbe=Enums.Farbe.schwarz; lab[1].m_Alligment=TextAnchor.UpperRight;
		
		Leiste=new Klickleiste();
		Leiste.m_Wert=0;Leiste.m_MinWert=0;Leiste.m_MaxWert=100;Leiste.m_Typ=0;
		
		lab[2].m_Farbe=Enums.Farbe.grau; lab[2].m_Alligment=TextAnchor.LowerRight;
		lab[2].m_Text=Leiste.m_MinWert.ToString();
		
		lab[3].m_Farbe=Enums.Farbe.grau; lab[3].m_Alligment=TextAnchor.LowerLeft;
		lab[3].m_Text=Leiste.m_MaxWert.ToString();
		// Set after the labels exist, so the property setter passes the size to all four.
		m_Fontgr=20;
	}
	public void UpdateLeistenbeschriftung(){
		// Type 3 shows fixed captions 0 and 10, ignoring the limits of Leiste.
		if(m_Typ==3){//einfach null bis zehn
			lab[2].m_Text=("0");
			lab[3].m_Text=("10");
			return;
		}
		if(m_istEuroBetrag){
			// A negative limit shows its amount with a minus sign in front.
			lab[2].m_Text=HF.FormatGTZKurz(Leiste.m_MinWert)+" €";
			lab[3].m_Text=HF.FormatGTZKurz(Leiste.m_MaxWert)+" €";
		}else {
				lab[2].m_Text=Leiste.m_MinWert.ToString();
				lab[3].m_Text=Leiste.m_MaxWert.ToString();
			}
	}
	
	/// <summary>
	/// Clamps in order to the minimum, the maximum, then m_CurrentMax unless it is -1. Example:
	/// limits 0 to 100 with m_CurrentMax 60 turn 80 into 60. Type 1 does not move the knob and
	/// shows the value as "value/max" in gray.
	/// </summary>
	public void SetWert(int dWert){
		if(dWert<Leiste.m_MinWert)dWert=Leiste.m_MinWert;
		if(dWert>Leiste.m_MaxWert)dWert=Leiste.m_MaxWert;
		if(dWert>Leiste.m_CurrentMax && Leiste.m_CurrentMax!=-1)dWert=Leiste.m_CurrentMax;
		Leiste.m_Wert=dWert;
		if(Leiste.m_Typ==0){
			lab[0].m_Farbe=Enums.Farbe.schwarz;lab[1].m_Farbe=Enums.Farbe.schwarz;
			lab[1].m_Text=Leiste.m_Wert.ToString();
			Leiste.SetKnobPos((int)Leiste.m_Wert);
			return;
		}
		if(Leiste.m_Typ==1){
			lab[1].m_Farbe=Enums.Farbe.grau;	lab[0].m_Farbe=Enums.Farbe.grau;
			lab[1].m_Text=Leiste.m_Wert.ToString()+"/"+Leiste.m_MaxWert.ToString();
			lab[3].m_Text=Leiste.m_MaxWert.ToString();
			return;
		}
		if(Leiste.m_Typ==2){
			lab[0].m_Farbe=Enums.Farbe.schwarz;lab[1].m_Farbe=Enums.Farbe.schwarz;
			lab[1].m_Text=Leiste.m_Wert.ToString();
			Leiste.SetKnobPos((int)Leiste.m_Wert);
		}
	}
	public void SetPos(Rect Pos, bool grosseLabel=false){
		m_Pos = Pos;
		// The 25-pixel inset only changes m_Pos. Leiste and the labels here use the full Pos, but
		// Paint later rebuilds the bar rect from the inset m_Pos.
		if (grosseLabel) {
			m_Pos.xMin = Pos.xMin + 25;
			m_Pos.xMax = Pos.xMax - 25;
		}
		Leiste.SetPos(Pos);
		
		//Label 1 (Überschrift)
		lab[0].m_Pos=Pos;
		lab[1].m_Pos=Pos;//Label 1 Aktuller wert
		
		//label 2 und 3 immer links bzw rechts vor der Leiste
		lab[2].m_Pos=Pos;lab[2].m_Pos.xMax=Pos.xMin-5;
		if(!grosseLabel)
			lab[2].m_Pos.xMin=lab[2].m_Pos.xMax-50;
		else
			lab[2].m_Pos.xMin=lab[2].m_Pos.xMax-75;
			
		lab[3].m_Pos=Pos;lab[3].m_Pos.xMin=Pos.xMax+5;
		if(!grosseLabel)
			lab[3].m_Pos.xMax=lab[3].m_Pos.xMin+50;
		else
			lab[3].m_Pos.xMax=lab[3].m_Pos.xMin+95;
		if(mitWertanzeige){
			//lab[1] nach rechts vor label 3
			lab[1].m_Pos.x=lab[3].m_Pos.x-lab[3].m_Pos.width;
			lab[1].m_Pos.xMax=lab[3].m_Pos.x;
			lab[1].m_Pos.y=lab[3].m_Pos.y-(lab[3].m_Pos.height/1.4f);
			lab[1].m_Pos.yMax=lab[1].m_Pos.y+(lab[3].m_Pos.height/1.4f);
			}
	}	
	
	// elements to repaint the grid
	public bool Paint(){
		Rect wR=m_Pos;		
		Rect wLR=wR;
		//Texte malen
		if(m_Typ==3)		//Typ 3=0-10
			Leiste.m_Typ=2;
			else Leiste.m_Typ=m_Typ;
			
		// Min and max captions are drawn for types 0 and 2 or with mitWertanzeige; otherwise the
		// value label reads "value/max".
		if(Leiste.m_Typ==0 || Leiste.m_Typ==2 || mitWertanzeige==true){
			lab[1].m_Text=Leiste.m_Wert.ToString();
			lab[2].Paint();
			lab[3].Paint();
		}
			else lab[1].m_Text=Leiste.m_Wert.ToString()+"/"+Leiste.m_MaxWert.ToString();
		lab[0].Paint();
		if(Leiste.m_Typ==0 || Leiste.m_Typ==1 || mitWertanzeige==true){
				lab[1].Paint();	
				}
		//leiste malen		
		wLR=wR;
		// The bar always takes the bottom 30 pixels of m_Pos, replacing whatever rect SetPos gave
		// it.
		wLR.yMin=wLR.yMax-30;		
		Leiste.SetPos(wLR);
		Leiste.Paint();
		Configuration();
		
		//wenn Leiste geclickt wird bzw wert angeklickt
			if(HF.MausRect(m_Pos))
				 if(Input.GetMouseButtonUp(0))
					return true;
		return false;
	}
	private void Configuration(){

     }
}
