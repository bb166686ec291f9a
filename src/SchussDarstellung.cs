/*
 * Runs the shot-power display: pressing the left mouse button moves the cursor near screen centre
 * and starts cycling 35 sprites, and releasing it, or reaching the last sprite, has
 * SchussSteuerung fire. The current sprite index is read back by SchussSteuerung as the shot's
 * timing, and its Reset hides the images again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.InteropServices;

public class SchussDarstellung : MonoBehaviour {
    public RectTransform BG;
    private float mX;
    private float mY;
    // CursorKorrektur
    private int Sensibility = 4;

    [DllImport("user32.dll", EntryPoint = "SetCursorPos")]
    private static extern bool SetCursorPos(int X, int Y);
    private Vector2 Grundpo;
    public RectTransform canvas;

    public Sprite[] Schussanzeige = new Sprite[35];
    public float Zeiteinheit = 0.05f;

    private bool SetCPos;
    private bool SetKeyPos;
    public float SchussTime;
    public bool SchussAnzeige;
    public int CurrentSchuss;
    public Image SchussBilder;
    public Image BGImage;
    public SchussSteuerung steuerung;




    void OnEnable() {
        SchussAnzeige = false;
        SchussTime = 0;
        CurrentSchuss = 0;
        BGImage.enabled = false;
    }

    /// <summary>
    /// Offsets 18 pixels left and down from the centre; a 1920x1080 window gives 942, 558.
    /// </summary>
    private void Nullpos() {
        int tempx = Screen.width / 2 - 18;
        int tempy = Screen.height / 2 + 18;
        SetMousePos(tempx, tempy);
        SetCPos = true;
    }

    void OnDisable() {

    }

    /// <summary>
    /// SetCursorPos takes display coordinates, so half the gap between display and window size is
    /// added; a 1280x720 window on a 1920x1080 display adds 320 and 180.
    /// </summary>
    private void SetMousePos(int x, int y) {
        int horizontalBorder = (Screen.currentResolution.width - Screen.width) / 2;
        int verticalBorder = (Screen.currentResolution.height - Screen.height) / 2;

        SetCursorPos(horizontalBorder + x, verticalBorder + y);
    }

    /// <summary>
    /// Showing index 34 fires the shot in the same tick, about 34 Zeiteinheit steps after the
    /// press.
    /// </summary>
    private void Schusslauf() {
        SchussBilder.enabled = true;
        SchussBilder.sprite = Schussanzeige[CurrentSchuss];
        if (CurrentSchuss < 34) {
            CurrentSchuss++;
        } else {
            steuerung.SchussAusloesen();
        }
    }


    private void MouseTasten() {
        if (Input.GetMouseButtonDown(0) && !SchussAnzeige) {
            steuerung.SchussVorbereiten();
            Nullpos();
            CurrentSchuss = 0;
            SchussAnzeige = true;
            BGImage.enabled = true;
        }

        if (Input.GetMouseButtonUp(0)) {
            if (SchussAnzeige) {
                steuerung.SchussAusloesen();
            }
        }

    }
    public void Reset() {
        BGImage.enabled = false;
        SchussBilder.enabled = false;
    }
    void Update() {
        if (SchussAnzeige) {
            if (SchussTime < Time.realtimeSinceStartup) {
                Schusslauf();
                SchussTime = Time.realtimeSinceStartup + Zeiteinheit;
            }
        }
        // The frame after the cursor is moved skips button handling.
        if (SetCPos) { SetCPos = false; return; }
        if (steuerung.SchussMoeglich) {
            MouseTasten();
        }
    }
}
