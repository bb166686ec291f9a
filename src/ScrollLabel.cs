/*
 * Draws a block of wrapped text, with an optional square image above it, inside an IMGUI scroll
 * view, and adds up and down image buttons that move the view. Paint calls Config first, which
 * measures the text and sizes the content rects. Paint then draws the background, the clipped
 * content and the buttons. The buttons appear only when the content is taller than m_Pos, and each
 * click shifts scrollPosition by 20 pixels. UpdatePadText is a separate per-frame hook that
 * scrolls from the gamepad axis and reports a rate-limited press of the A button.
 */
using UnityEngine;
public class ScrollLabel{
	public Vector2 scrollPosition;
	public Rect m_Pos;
	public Rect m_InnerGroesse;
	/// <summary>
	/// Config replaces this every frame with a rect of m_Pos width and text-plus-image height, so
	/// that height sets the scroll range.
	/// </summary>
	protected Rect scrollViewRect=new Rect(0,0,10,600);
	public string m_Text="";	
	public Label dLabel;
	protected Bildbutton hoch;
	protected Bildbutton runter;
	protected Button zButton;
	protected GUI_Token guiToken;
	
	public Texture2D m_Bild;
	public int m_Hoehe;
	public int m_Bildhohe;
	public int m_Fontgr;
	public Enums.Farbe m_Farbe=Enums.Farbe.schwarz;
	public int m_Typ;
	public float PadKlickTime=0;
	public bool schmalScroll=false;
	public string longString="";
	
	public ScrollLabel(){
		PadKlickTime=0;
		guiToken=GUI_Token.instance;
		
		dLabel=new Label();
		m_Fontgr=16;
		hoch=new Bildbutton();
		hoch.m_Bild=guiToken.ScrollhochButton;
		hoch.m_Bild_h=guiToken.ScrollhochButton_h;
		
		runter=new Bildbutton();
		runter.m_Bild=guiToken.ScrollrunterButton;
		runter.m_Bild_h=guiToken.ScrollrunterButton_h;
		hoch.m_Repeat=true;runter.m_Repeat=true;
		m_Typ=0;
		zButton=new Button();
	}
	
	
	
	
	public virtual bool Paint(){
		Config();
		//Scrollbox
		if(guiToken.Scrollbox!=null)
			GUI.DrawTexture(new Rect(m_Pos.xMin,m_Pos.yMin-10,m_Pos.width,m_Pos.height+20),guiToken.Scrollbox);
				
		Rect wP=m_Pos;
		// Feeding scrollPosition back in and storing the result keeps the scroll offset from one
		// frame to the next.
		scrollPosition=GUI.BeginScrollView(wP,scrollPosition,scrollViewRect);
		
		if(m_Bild!=null)
			GUI.DrawTexture(new Rect(m_Pos.width/2-m_Bildhohe/2,m_InnerGroesse.yMin,m_Bildhohe,m_Bildhohe),m_Bild);
		
		if(dLabel!=null)
			dLabel.Paint();
			
		GUI.EndScrollView();
		
		
		//Scrollbuttons 
		if(schmalScroll==false)	{//Normal
				hoch.m_Pos=new Rect(m_Pos.xMax-50,m_Pos.yMin,35,35);
				runter.m_Pos=new Rect(m_Pos.xMax-50,m_Pos.yMax-35,35,35);
				}
				else{//schmaleScroolBar
				hoch.m_Pos=new Rect(m_Pos.xMax-40,m_Pos.yMin,25,25);
				runter.m_Pos=new Rect(m_Pos.xMax-40,m_Pos.yMax-25,25,25);
				}
		//MarkerButton (nur bei typ=2);
		Rect markerButton=hoch.m_Pos;
		if(m_Typ==2){			
			//wie weit scrollbarMoeglich
			int scrollbarMoeglich=(int)this.scrollViewRect.height - (int)wP.height;
			int mY=0;//pos markierung
			// Example with normal buttons and m_Pos y from 0 to 300: hoch ends at 35 and runter
			// starts at 265, so the track is 265-35-35=195. With content 800 high the scrollable
			// range is 500. At scrollPosition.y 250 that gives 50 percent, mY=97 and a marker top
			// of 132.
			int height= (int)(runter.m_Pos.y-hoch.m_Pos.yMax- markerButton.width);//Höhe auf der gescroolt wird
			if(scrollPosition.y>0){
				mY=((int)(scrollPosition.y*100/scrollbarMoeglich))*height/100;
				}
			markerButton.y=hoch.m_Pos.yMax+mY;
			// Keeps the marker from overlapping the down button when rounding or overscroll pushes
			// it too far.
			if(markerButton.yMax>runter.m_Pos.y){
				markerButton.y=runter.m_Pos.y-markerButton.width;
				}
			markerButton.yMax=markerButton.y+markerButton.width;
		}
		//Scrollbuttons malen bei Bedarf
		if(m_Hoehe+m_Bildhohe>m_Pos.height){
			if(m_Typ==2){
				Rect wScrollregion=hoch.m_Pos;wScrollregion.yMax=runter.m_Pos.yMax;
				GUI.DrawTexture(wScrollregion, guiToken.ScrollHintergrund);		
				GUI.DrawTexture(markerButton, guiToken.ScrollMarker);	
			}
		
			//hoch-Runter Pads
			if(hoch.Paint())
				scrollPosition.y-=20;
			if(runter.Paint())
				scrollPosition.y+=20;
		}	
		
		return false;
	}
	
		
	//Update für PAD (zurückgabe true wenn fikx gedrückt wird)
	public bool UpdatePadText(){
		// A dead zone of 0.3 on the axis; each frame the stick is held moves the view 2 pixels.
		if(Input.GetAxis("PadY")>0.3f)
			scrollPosition.y+=2;
		if(Input.GetAxis("PadY")<-0.3f)
			scrollPosition.y-=2;
			
		//Klick für expand
		if(Input.GetButton("PadA")==true && PadKlickTime<Time.realtimeSinceStartup){
			PadKlickTime=Time.realtimeSinceStartup+0.6f;
			return true;
			}
		return false;
	}
	//CalcRects
	protected virtual void Config(){
		// Clearing these skin styles hides Unity's own vertical scrollbar. GUI.skin is global, so
		// this also affects GUI drawn after it.
		GUI.skin.verticalScrollbarThumb=null;
		GUI.skin.verticalSlider=null;
		GUI.skin.verticalSliderThumb=null;
		GUI.skin.verticalScrollbar=null;
		zButton.m_Text=Sprache.Text(19);		
		dLabel.m_Text=m_Text;
		dLabel.m_Fontgr=m_Fontgr;
		dLabel.m_Farbe=Enums.Farbe.schwarz;
		dLabel.m_Alligment=TextAnchor.UpperLeft;
		GUIStyle wGUIStyle=(GUIStyle)"Label";
		wGUIStyle.fontSize=m_Fontgr;
		//Image Hight ist schon clkuliert bei 2 Bildern im Select box
		float height=wGUIStyle.CalcHeight (new GUIContent(m_Text),m_InnerGroesse.width);
		
		m_Hoehe=(int)height;
		if(schmalScroll==false)			
			m_InnerGroesse=new Rect(30,0,m_Pos.width-130,m_Hoehe+m_Bildhohe);
			else
			m_InnerGroesse=new Rect(30,0,m_Pos.width-70,m_Hoehe+m_Bildhohe);
		dLabel.m_Pos=new Rect(m_InnerGroesse.xMin,m_InnerGroesse.yMin+m_Bildhohe,m_InnerGroesse.width,m_Hoehe+m_Bildhohe);
		
		scrollViewRect=new Rect(0,0,m_Pos.width,m_Hoehe+m_Bildhohe);
		
	}
}
