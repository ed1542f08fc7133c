/*
 * Shows Ib if PlayerPrefs holds 1 under this object's name, else Ia.
 */
using UnityEngine;
using UnityEngine.UI;
public class Check : MonoBehaviour
{
    public Sprite Ia;
    public Sprite Ib;
    void Start()
    {
        check();
    }

    public void check()
    {
        GetComponent<Image>().sprite = PlayerPrefs.GetInt(name) == 1 ? Ib : Ia;
    }
}
