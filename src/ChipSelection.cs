using UnityEngine;

/// <summary>
/// Tracks which chip is chosen for betting and highlights its background.
/// </summary>
public class ChipSelection : MonoBehaviour
{
    [SerializeField] private GameObject[] casinoChips;
    public GameObject[] casinoChipsBG;
    private int currentChip = 0;

    private void Start()
    {
        SetChip(currentChip);
    }

    public void SetChip(int id)
    {
        currentChip = id;
        SetChipBG(id);
    }

    public void SetChipBG(int id) {

        if (id < 0) {
            return;
        }

        if (casinoChipsBG.Length <= id) {
            return;
        }

        // The loop always covers four slots, so casinoChipsBG needs at least four entries.
        for (int i = 0; i < 4; ++i) {

            if (i == id) {
                casinoChipsBG[i].SetActive(true);
            }
            else {
                casinoChipsBG[i].SetActive(false);
            }
        }
    }

    public GameObject GetSelectedChip()
    {
        return casinoChips[currentChip];
    }

    public int GetSelectedChipId()
    {
        return currentChip;
    }
}
