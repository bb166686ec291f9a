using UnityEngine;

public abstract class Field : MonoBehaviour
{
    [SerializeField] protected int multiplicator;

    /// <summary>
    /// Sum of chip values on this field; every payout is the multiplier times this sum.
    /// </summary>
    protected int chipValue = 0;

    // variables for stacking chips
    private float chipHeight = 0.007f;

    private float variation = 0.005f;

    /// <summary>
    /// At most five chips per field; RouletteBets checks this before taking balance.
    /// </summary>
    private int maxChips = 5;

    public abstract int GetProfit(RouletteNumber winNumber);

    public void AddChip(Chip chip)
    {
        chipValue += chip.chipValue;
        PlaceChip(chip.gameObject);
    }

    /// <summary>
    /// Only the value is subtracted here; the caller picks which chip to remove.
    /// </summary>
    public void RemoveChip(Chip chip)
    {
        chipValue = chipValue - chip.chipValue;
        Destroy(chip.gameObject);
    }

    // stacking logic
    private void PlaceChip(GameObject chip)
    {
        float width = GetVariation(transform.position.x);
        // Each chip sits one chip height above the last, e.g. with 2 chips already present the new
        // one goes 0.014 above the field.
        float height = transform.position.y + (transform.childCount * chipHeight); // Set height for chip to be placed in the position of the last one + its height
        float lenght = GetVariation(transform.position.z);
        Vector3 position = new Vector3(width, height, lenght);

        // instantiate with a variations to X and Z, placing it in a random position on the bet field
        Instantiate(chip, position, chip.transform.rotation, transform); 
    }

    public void Clear()
    {
        chipValue = 0;
        foreach(Transform child in transform)
        {
            Destroy(child.gameObject); // Destroys every chip in the bet field
        }
    }

    /// <summary>
    /// Adds up to ±0.005 of random offset so stacked chips look uneven.
    /// </summary>
    private float GetVariation(float input)
    {
        return input + (Random.Range(-variation, variation));
    }

    public int GetMaxChips()
    {
        return maxChips;
    }

}
