using UnityEngine;
using UnityEngine.UI;

public class CambiaVidas : MonoBehaviour
{
    [SerializeField] [Range(1,3)] private int vidas;// se marca la cantidad de vidas donde se oculta la imagen

    // Update is called once per frame
    void Update()
    {
        Image image = GetComponent<Image>();
        // The icon shows while the saved Lifes value is at least vidas. With 2 lives, icons 1 and
        // 2 show and icon 3 hides.
        image.enabled = PlayerPrefs.GetInt("Lifes") >= vidas ? true : false; //Si las vidas son menores ocultate.
    }
}
