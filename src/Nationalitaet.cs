public class Nationalitaet 
{
public ushort m_ID;
public ushort m_Sort;
public string m_Name;
public string m_Namekurz;
public int m_Aussehen;
public int m_Kontinent;

public Nationalitaet()
{
// -1 marks no continent assigned yet.
m_Kontinent=-1;
m_Name="";
m_Namekurz="";
m_ID=0;
m_Sort=0;
m_Aussehen=1;
}

}
