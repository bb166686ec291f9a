/*
 * Stores two names with Haerte and Kompetenz ratings (default 5), scales each rating by 100 for
 * use as a weight, and writes and reads its fields through LoadClass in one fixed order.
 */
using System;

public class SRGespann
{
public string[] m_Name= new string[2];
public byte m_Haerte;
public byte m_Kompetenz;

public SRGespann()
{
m_Haerte=5;
m_Kompetenz=5;
}

/// <summary>
/// With the default Haerte of 5 this returns 500.
/// </summary>
public int GetHaerteEinluss( )
{
	int gewig=100;
	return(m_Haerte*gewig);

}
public int GetKompetenzEinluss( )
{
int gewig=100;
return(m_Kompetenz*gewig);

}


/// <summary>
/// Reads back in the exact order Save writes, so both must change together.
/// </summary>
public bool Load(Boolean ob_alles, int vers=0)  
{					
m_Name[0]=LoadClass.LadeString("m_Nmae[0]");
m_Name[1]=LoadClass.LadeString("m_Nmae[1]");
m_Kompetenz=LoadClass.LadeByte("m_Kompetenz");
m_Haerte=LoadClass.LadeByte("m_Haerte");

return(true);
}





public bool Save(Boolean ob_alles, int vers=0) 
{

LoadClass.SaveString(m_Name[0] );
LoadClass.SaveString(m_Name[1] );
LoadClass.SaveByte(m_Kompetenz );
LoadClass.SaveByte(m_Haerte);

return(true);
}

}
