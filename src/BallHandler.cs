using UnityEngine;

/// <summary>
/// Moves the ball's parent object under the revolver so the ball turns with it.
/// </summary>
public class BallHandler : MonoBehaviour
{
    // Reference to revovler object 
    [SerializeField] private GameObject revovler;
    
    // Required for the ball to be the child of the revolvor object
    public void AttachToRevolver()
    {
        // Sets the parent of Mesh(Reference to child)'s parent object to Revolver(reference to revolvor)
        transform.parent.SetParent(revovler.transform);
    }
}
