using UnityEngine;

public class IAPModal : MonoBehaviour
{
    public static IAPModal ins;

    public GameObject gm;

    void Awake()
    {
        ins = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Forwards to IAPManager.Instance, so an IAPManager must have woken in the loaded scene.
    /// </summary>
    public void buyNoAds()
    {
        IAPManager.Instance.BuyNoAds();
    }
}
