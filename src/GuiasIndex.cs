using UnityEngine;

public class GuiasIndex : MonoBehaviour
{
    [SerializeField] public int number;//Este numero indica que guia es

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Only the player counts.
        if (collision.CompareTag("Player"))//Si el de la colision es el jugador
        {
            // This needs an object named exactly PlumaGuia that has MovimientoPluma.
            GameObject Pluma = GameObject.Find("PlumaGuia");//Este es la pluma que indica las guias
            // A guide only advances the marker when the marker is sitting exactly on it, so
            // touching a guide further ahead does nothing.
            if (transform.position.Equals(Pluma.transform.position))//Si la guia con la que colisionó es la siguiente
            {
                Pluma.GetComponent<MovimientoPluma>().sumar();//Sumanle una guia mas.
            }
        }
    }
}
