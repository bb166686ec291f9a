    /// <summary>
    /// Season counts for the league, the cup and the cup qualifiers. Each is a byte, so a count
    /// above 255 wraps to 0.
    /// </summary>
    public class VereinsStatistik
    {
        public byte m_Niederlagen;
        public byte m_Unentschieden;	//	Anzahl Unentschieden
        public byte m_Siege;			//	Anzahl Siege
        public byte m_Tore;				//	Anzahl Tore
        public byte m_GTore;			//	Anzahl Gegentore
        public byte m_PokalNiederlagen;
        public byte m_Pokal_Unentschieden;	//	Anzahl Unentschieden
        public byte m_Pokal_Siege;			//	Anzahl Siege
        public byte m_Pokal_Tore;				//	Anzahl Tore
        public byte m_Pokal_GTore;			//	Anzahl Gegentore
		//Quali
        public byte m_PokalQualiNiederlagen;
        public byte m_PokalQuali_Unentschieden;	//	Anzahl Unentschieden
        public byte m_PokalQuali_Siege;			//	Anzahl Siege
        public byte m_PokalQuali_Tore;				//	Anzahl Tore
        public byte m_PokalQuali_GTore;			//	Anzahl Gegentore



        /// <summary>
        /// League positions before and after the matchday; 0 after a reset.
        /// </summary>
        public byte m_TabellenplatzVorSpieltag;
        public byte m_TabellenplatzSpieltag;

       public VereinsStatistik()
        {
            Nullstellen();
        }

        public void Nullstellen()
        {
            m_Niederlagen = 0;
            m_Unentschieden = 0;	//	Anzahl Unentschieden
            m_Siege = 0;			//	Anzahl Siege
            m_Tore = 0;				//	Anzahl Tore
            m_GTore = 0;			//	Anzahl Gegentore
            m_PokalNiederlagen = 0;
            m_Pokal_Unentschieden = 0;	//	Anzahl Unentschieden
            m_Pokal_Siege = 0;			//	Anzahl Siege
            m_Pokal_Tore = 0;				//	Anzahl Tore
            m_Pokal_GTore = 0;			//	Anzahl Gegentore
            m_PokalQualiNiederlagen = 0;
            m_PokalQuali_Unentschieden = 0;	//	Anzahl Unentschieden
            m_PokalQuali_Siege = 0;			//	Anzahl Siege
            m_PokalQuali_Tore = 0;				//	Anzahl Tore
            m_PokalQuali_GTore = 0;			//	Anzahl Gegentore
            m_TabellenplatzVorSpieltag = 0;
            m_TabellenplatzSpieltag = 0;
        }

        /// <summary>
        /// Every season start clears all counts; Spielbeginn makes no difference.
        /// </summary>
        public void Saisonstart(bool Spielbeginn)
        {
            Nullstellen();
        }

       /// <summary>
       /// Reads the fields in the same order as Save writes them; adding, removing or moving a
       /// field in one of the two without the other breaks every saved game.
       /// </summary>
       public bool Load(int vers = 0)
        {
            m_Niederlagen = LoadClass.LadeByte("");
            m_Unentschieden = LoadClass.LadeByte("");	//	Anzahl Unentschieden
            m_Siege = LoadClass.LadeByte("");			//	Anzahl Siege
            m_Tore = LoadClass.LadeByte("");				//	Anzahl Tore
            m_GTore = LoadClass.LadeByte("");			//	Anzahl Gegentore
            m_PokalNiederlagen = LoadClass.LadeByte("");
            m_Pokal_Unentschieden = LoadClass.LadeByte("");	//	Anzahl Unentschieden
            m_Pokal_Siege = LoadClass.LadeByte("");			//	Anzahl Siege
            m_Pokal_Tore = LoadClass.LadeByte("");				//	Anzahl Tore
            m_Pokal_GTore = LoadClass.LadeByte("");			//	Anzahl Gegentore
            m_PokalQualiNiederlagen = LoadClass.LadeByte("");
            m_PokalQuali_Unentschieden = LoadClass.LadeByte("");	//	Anzahl Unentschieden
            m_PokalQuali_Siege = LoadClass.LadeByte("");			//	Anzahl Siege
            m_PokalQuali_Tore = LoadClass.LadeByte("");				//	Anzahl Tore
            m_PokalQuali_GTore = LoadClass.LadeByte("");			//	Anzahl Gegentore
            m_TabellenplatzVorSpieltag = LoadClass.LadeByte("");
            m_TabellenplatzSpieltag = LoadClass.LadeByte("");
            return true;
        }

       /// <summary>
       /// The write order must stay the same as in Load.
       /// </summary>
       public bool Save(int vers = 0)
        {
            LoadClass.SaveByte(m_Niederlagen);
            LoadClass.SaveByte(m_Unentschieden);	//	Anzahl Unentschieden
            LoadClass.SaveByte(m_Siege);			//	Anzahl Siege
            LoadClass.SaveByte(m_Tore);				//	Anzahl Tore
            LoadClass.SaveByte(m_GTore);			//	Anzahl Gegentore
            LoadClass.SaveByte(m_PokalNiederlagen);
            LoadClass.SaveByte(m_Pokal_Unentschieden);	//	Anzahl Unentschieden
            LoadClass.SaveByte(m_Pokal_Siege);			//	Anzahl Siege
            LoadClass.SaveByte(m_Pokal_Tore);				//	Anzahl Tore
            LoadClass.SaveByte(m_Pokal_GTore);			//	Anzahl Gegentore
            LoadClass.SaveByte(m_PokalQualiNiederlagen);
            LoadClass.SaveByte(m_PokalQuali_Unentschieden);	//	Anzahl Unentschieden
            LoadClass.SaveByte(m_PokalQuali_Siege);			//	Anzahl Siege
            LoadClass.SaveByte(m_PokalQuali_Tore);				//	Anzahl Tore
            LoadClass.SaveByte(m_PokalQuali_GTore);			//	Anzahl Gegentore
            LoadClass.SaveByte(m_TabellenplatzVorSpieltag);
            LoadClass.SaveByte(m_TabellenplatzSpieltag);
            return true;
        }
    }
