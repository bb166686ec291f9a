/*
 * Loads scene definitions from a semicolon-separated text asset and offers lookup by id or random
 * choice by type. Sprache.Sprach_ID selects the asset: 0 picks the first one, and any other value
 * picks the second. Start fills the list and then stores a random "strafstoss" entry in selSzene.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using System;

public class SzenenData : MonoBehaviour
{
    [System.Serializable]
    public class CSzeneData
    {
        public string typ;
        public string pos;
        public string schuss_auswahl;
        public string id;
        public string situation;
        public string[] text;
        public string[] aktion;
    }

    [SerializeField]
    public List<CSzeneData> szenedata;

    public TextAsset[] fileSzenenData = new TextAsset[2];
    public CSzeneData selSzene;
    private void Start()
    {
        szenedata = new List<CSzeneData>();
        LoadData();
        selSzene = GetRandomSzene("strafstoss");
    }

    /// <summary>
    /// Linear search that returns the first entry with an exactly matching id, or null if there is
    /// none.
    /// </summary>
    public CSzeneData GetIDSzene(string ID)
    {
        CSzeneData returnSzene = null;
        foreach (CSzeneData daten in szenedata)
        {
            if (daten.id == ID)
            {
                returnSzene = daten;
                break;
            }
        }
        return returnSzene;
    }

    /// <summary>
    /// An empty selTyp draws from all entries; otherwise types are compared case-insensitively. On
    /// success the pick is also stored in selSzene. If nothing matches, the method returns null and
    /// leaves selSzene unchanged.
    /// </summary>
    public CSzeneData GetRandomSzene(string selTyp)
    {
        List<CSzeneData> listSzenen = szenedata;

        if (selTyp != "")
        {
            listSzenen = szenedata.Where(m => m.typ.ToLower() == selTyp.ToLower()).ToList();
        }

        if (listSzenen.Count > 0)
        {
            // The integer overload excludes the upper bound, so the index always lies inside the
            // list.
            int rndNum = UnityEngine.Random.Range(0, listSzenen.Count);
            selSzene = new CSzeneData();
            selSzene = listSzenen[rndNum];
            return listSzenen[rndNum];
        }

        return null;
    }

    private void LoadData()
    {
        TextAsset contentApp;

        if (Sprache.Sprach_ID == 0)
        {
            contentApp = fileSzenenData[0];
        }
        else
        {
            contentApp = fileSzenenData[1];
        }

        string[] data = contentApp.text.Split(new char[] { '\n' });
        // Starting at 1 skips the header row. Rows with an empty first field, such as a trailing
        // blank line, are ignored.
        for (int i = 1; i < data.Length; i++)
        {
            string[] row = data[i].Split(new char[] { ';' });

            if (row[0].Length > 0)
            {
                // Rows with more than 10 fields give three texts (columns 5 to 7) and three
                // actions (8 to 10). Shorter rows give two of each, from columns 5 to 6 and 7 to
                // 8.
                if (row.Length > 10)
                {
                    string pathText = row[6];
                    AddSzeneData(row[0], row[1], row[2], row[3], row[4], new string[] { row[5], pathText, row[7] }, new string[] { row[8], row[9], row[10] });
                }
                else
                {
                    AddSzeneData(row[0], row[1], row[2], row[3], row[4], new string[] { row[5], row[6] }, new string[] { row[7], row[8] });
                }
            }
        }
    }

    private void AddSzeneData(string _typ, string _pos, string _schuss_auswahl, string _id, string _situation, string[] _text, string[] _aktion)
    {
        CSzeneData newSzeneData = new CSzeneData();
        newSzeneData.typ = _typ;
        newSzeneData.pos = _pos;
        newSzeneData.schuss_auswahl = _schuss_auswahl;
        newSzeneData.id = _id;
        newSzeneData.situation = _situation;
        newSzeneData.text = _text;
        newSzeneData.aktion = _aktion;
        szenedata.Add(newSzeneData);
    }
}
