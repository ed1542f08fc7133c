using UnityEngine;

public class Lampara : MonoBehaviour
{
    [SerializeField][Range(0,1)] private float velocity;//La velocidad con que se enciende y se apaga la lampara
    float a, b, actual;
    bool flag;
    // Start is called before the first frame update
    void Start()
    {
        a = 0.001f;//valor Mínimo
        b = 0.1f;//Valor Máximo
        // A speed left at 0 in the Inspector would freeze the lamp, so 0.1 is used instead.
        if (velocity == 0)
        {
            velocity = 0.1f;
        }
    }
    // Update is called once per frame
    void Update()
    {
        gameObject.TryGetComponent<SpriteMask>(out SpriteMask mask);
        // The mask cutoff swings back and forth between about 0.001 and 0.1. At the default speed
        // of 0.1 per second one sweep takes about 1 s.
        actual += (flag ? velocity : -velocity) * Time.deltaTime; 
        if (actual > b)
        {
            flag = false; //El brillo se enciende
        }
        if (actual < a)
        {
            flag = true;//El brillo se apaga
        }
        mask.alphaCutoff = actual;
    }

}
