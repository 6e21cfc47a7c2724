using UnityEngine;

public class PartNongol : MonoBehaviour
{
    public GameObject partikel;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Only activates partikel; a call while it is already active changes nothing.
    /// </summary>
    public void partikles()
    {
        partikel.SetActive(true);
    }
}
