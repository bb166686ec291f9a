/*
 * Holds static Min and Max bounds for property value, cost and rent factors and for asset growth.
 * Read as multipliers, 0.98 and 1.04 would mean -2% and +4%.
 */
using UnityEngine;

public class SC_SettingEigentum
{
    public static float immobilieWertfaktorMin = 0.98f;
    public static float immobilieWertfaktorMax = 1.04f;
    public static float immobilieKostenfaktorMin = 0.98f;
    public static float immobilieKostenfaktorMax = 1.04f;
    public static float immobilieMietfaktorMin = 0.98f;
    public static float immobilieMietfaktorMax = 1.04f;
    public static float eigentumAnlagewertSteigerungMin = 1.01f;
    public static float eigentumAnlagewertSteigerungMax = 1.05f;
}
