using UnityEngine;
using TMPro;
public class DeathCount : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Read once at start. A missing key shows 0.
        GetComponent<TextMeshProUGUI>().SetText(PlayerPrefs.GetInt("Deaths").ToString()); //Se muestra las muertes del jugador.
    }
}
