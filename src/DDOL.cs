using UnityEngine;

/// <summary>
/// Holds the game's shared services; Inst is set in Awake.
/// </summary>
public class DDOL : MonoBehaviour
{
    public static DDOL Inst;
    public AdsManager ads = new AdsManager();

    public void Awake()
    {
        Inst = this;
    }
}
