/*
 * Declares private fields of many built-in and Unity types, a few with starting values, next to
 * empty Start and Update methods. Nothing shown here reads or changes those fields.
 */
using System;
using UnityEngine;

public class Doku : MonoBehaviour
{
    private int sze_tmp_aktSchritt = 0;
    private uint m_wTimerRes = 0;
    private bool m_Derby = false;

    private string m_TrnVorname = null;
    private Byte m_TrnKomp_Einstellung;
    private SByte testa;
    private Int64 m_Konto = 0;
    private float m_Notenschnitt;
    private double test;
    private SByte testbd;
    private UInt16 tstl;
    private Int16 testb;
    private object TestObject;

    private UnityEngine.Vector2 t_zPunkte;
    private Rect t_rectEKG;      // Rectangle-Ausmass des EKGs in Pixel
    private UnityEngine.Color Farbe;

    void Start()
    {
    }

    void Update()
    {
    }
}
