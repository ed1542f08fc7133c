using UnityEngine;

public class Coin : MonoBehaviour
{
    private AudioSource speaker;

    // Start is called before the first frame update
    void Start()
    {
        speaker = gameObject.GetComponent<AudioSource>();

    }

    private void OnTriggerEnter2D(Collider2D col)
    {

        if (col.gameObject.CompareTag("Player"))
        {
            Camera.main.GetComponent<GameMotor>().sumaPuntos(10);
            // The sprite goes first so the coin vanishes at once while its sound still plays.
            Destroy(gameObject.GetComponent<SpriteRenderer>(), 0.02f);
            speaker.Play();
            Destroy(gameObject.GetComponent<Collider2D>());//Sin su collider no se vuelve a tomar mientras suena.
            // The object lives for the clip length plus 0.01 s, so the sound is not cut off.
            Destroy(gameObject, speaker.clip.length + 0.01f);
            //Mientras tanto la moneda sigue allí mientras suena y va a ser destruida en una cierta cantidad de tiempo
            //Pero no se hará visible.
        }
    }
}
