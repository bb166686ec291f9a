/*
 * Declares a Tabelle subclass that adds only a parameterless constructor.
 */
using UnityEngine;

public class Aufstellungstabelle : Tabelle
{
  public Aufstellungstabelle()
  {
  }
}
