using UnityEngine;

public class MonsterMove : MonoBehaviour
{
    // Limites del movimiento del enemigo
    [SerializeField]
    private float mLimit, pLimit;
    private Vector2 mLPoint, pLPoint;

    private void Start()
    {
        // The limit points are fixed once from the spawn position and are not read again in this
        // class.
        mLPoint = new Vector2(transform.position.x - mLimit, transform.position.y);
        pLPoint = new Vector2(transform.position.x + pLimit, transform.position.y);
    }

    private void Update()
    {
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        // Si el enemigo esta a menos de 5 unidades del player, se moveran hacia el; sin player se quedan quietos
        if (player != null && Vector2.Distance(this.transform.position, player.transform.position) < 5f)
        {
            // Speed grows with distance: at 4 units away the enemy moves 4 units per second,
            // slowing as it closes in.
            transform.Translate((player.transform.position - this.transform.position) * Time.deltaTime);
        }
    }
}
