/*
 * Shows a labelled value as text plus a bar sprite chosen by tens; Hide and Show toggle all three
 * elements together.
 */
using UnityEngine;
using UnityEngine.UI;

public class Powerbar : MonoBehaviour
{
    public Sprite[] valuePowerImage;
    public Image imagePowerbar;
    public Text textEigenschaft;
    public Text textValue;
    // Use this for initialization
    void Start()
    {

    }

    public void Hide()
    {
        textEigenschaft.gameObject.SetActive(false);
        textValue.gameObject.SetActive(false);
        imagePowerbar.gameObject.SetActive(false);
    }

    public void Show()
    {
        textEigenschaft.gameObject.SetActive(true);
        textValue.gameObject.SetActive(true);
        imagePowerbar.gameObject.SetActive(true);
    }

    public void SetValue(int _value)
    {
        textValue.text = _value.ToString();
        // Integer division picks the sprite: 57 gives index 5, so the array needs an entry for
        // every value / 10 passed in.
        int idx = (int)(_value / 10);
        imagePowerbar.sprite = valuePowerImage[idx];
    }

    public int GetValue()
    {
        int power = 0;
        // Reads the value back from the displayed text; non-numeric text yields 0.
        int.TryParse(textValue.text, out power);
        return power;
    }

    public void SetLabel(string value)
    {
        textEigenschaft.text = value;
    }
}
