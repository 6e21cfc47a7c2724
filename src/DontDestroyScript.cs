/*
 * Keeps a single object alive across scene loads, and on each left-click or touch spawns the TE
 * prefab one unit in front of the camera under the pointer, destroying it two seconds later.
 */
using UnityEngine;

public class DontDestroyScript : MonoBehaviour
{
    public static DontDestroyScript instance;
    public GameObject TE;

    private void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
        }
        else
        {
            instance = this;
        }

        DontDestroyOnLoad(this.gameObject);
    }

    // Update is called once per frame
    void LateUpdate()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Destroy(Instantiate(TE, Camera.main.ScreenPointToRay(Input.mousePosition).GetPoint(1f), Quaternion.identity), 2f);
        }
    }
}
