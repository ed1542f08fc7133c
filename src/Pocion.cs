using UnityEngine;

public class Pocion : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Only the player's touch runs this check. At 3 lives the potion is not used and stays in
        // place.
        if (collision.CompareTag("Player") && GameObject.FindGameObjectWithTag("Player").GetComponent<PjLifes>().lifes < 3)//si el numero de vidas ddel jugador es menor
        {
            GameObject.FindGameObjectWithTag("Player").GetComponent<PjLifes>().sumarVida();//sumale vida al jugador
            Destroy(gameObject, 0.01f);//y la pocion si destruye
        }
    }
}
