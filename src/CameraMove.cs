using UnityEngine;
public class CameraMove : MonoBehaviour
{
    private Transform pp;
    private Rigidbody2D prb;
    private GameObject[] fondos;
    private Vector3 posb;
    // Start is called before the first frame update
    void Start()
    {
        pp = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
        prb = GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody2D>();
        fondos = GameObject.FindGameObjectsWithTag("Parallax");
    }

    // Update is called once per frame
    void Update()
    {          
        TryGetComponent<Rigidbody2D>(out Rigidbody2D rbc);
        // area is the point 3.5/6 across and at the top of the screen, area2 is 2/6 across and 2/6
        // up. With a 1200 px wide view that is 700 px and 400 px; the camera only scrolls when the
        // player leaves this band.
        Vector2 area = Camera.main.ScreenToWorldPoint(new Vector2(Camera.main.scaledPixelWidth / 6 * 3.5f , Camera.main.scaledPixelHeight / 6 * 6 )); //Segundo punto de parallax
        Vector2 area2 = Camera.main.ScreenToWorldPoint(new Vector2(Camera.main.scaledPixelWidth / 6 * 2 , Camera.main.scaledPixelHeight / 6 * 2 )); // Primer punto de Parallax
        float v=0;
        if (pp.position.x > area.x)//hacia la derecha
        {
            // This is the absolute player speed, so the camera matches the player's pace and the
            // chosen zone sets the sign.
            v = prb.velocity.x >=0 ? prb.velocity.x : prb.velocity.x * -1;
            rbc.velocity = new Vector2(v , rbc.velocity.y);
            // An unchanged position since the last frame means the camera is not actually moving,
            // so the scenery layers are stopped instead of drifting.
            if (transform.position.Equals(posb))
            {
                parallax(0);
            }
            else
            {
                parallax(1);
                posb = transform.position;
            }

             
        }else if (pp.position.x < area2.x)//hacia la izquierda
        {
            v = prb.velocity.x >= 0 ? prb.velocity.x : prb.velocity.x * -1;
            rbc.velocity = new Vector2(-v , rbc.velocity.y);
            if (transform.position.Equals(posb))
            {
                parallax(0);
            }
            else
            {
                parallax(-1);
                posb = transform.position;
            }
        }
        else if (rbc.velocity.x > 0 || rbc.velocity.x < 0)
        {
            rbc.velocity = Vector2.zero;
            parallax(0);
        }

        // Vertically the same: the player's speed, up above the screen and down below its lower
        // third, keeping the horizontal speed set above, and stopped back inside the band.
        if (pp.position.y > area.y)
        {
            v = prb.velocity.y >= 0 ? prb.velocity.y : prb.velocity.y * -1;
            rbc.velocity = new Vector2(rbc.velocity.x, v);
        }else if (pp.position.y < area2.y)
        {
            v = prb.velocity.y >= 0 ? prb.velocity.y : prb.velocity.y * -1;
            rbc.velocity = new Vector2(rbc.velocity.x, -v);
        }
        else if (rbc.velocity.y > 0 || rbc.velocity.y < 0)
        {
            rbc.velocity = new Vector2(rbc.velocity.x, 0);
        }
    }

    /// <summary>
    /// Every object tagged Parallax must have a Parallax component. i is -1, 0 or 1, the direction
    /// each layer scrolls in.
    /// </summary>
    private void parallax(float i)
    {
        for (int j=0; j < fondos.Length; j++)
        {
            fondos[j].GetComponent<Parallax>().x = i;
        }
    }
}
