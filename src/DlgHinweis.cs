/*
 * Shows a notice text on a canvas hidden at Start; OK hides it and runs the callback from the
 * latest ShowDialog call.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class DlgHinweis : MonoBehaviour
{
    public Text textHinweis;
    public GameObject groupCanvas;
    private UnityAction myOKAction;


    void Start()
    {
        groupCanvas.SetActive(false);
    }

    public void ShowDialog(string _text, UnityAction _actionOK)
    {
        textHinweis.text = _text;
        myOKAction = _actionOK;
        groupCanvas.SetActive(true);
    }
	
    public void OnButtonOK()
    {
        groupCanvas.SetActive(false);
        myOKAction.Invoke();
    }
}
