using UnityEngine;
using UnityEngine.SceneManagement;
public class MovimientoPluma : MonoBehaviour
{
    private GameObject[] guias;
    private int pos;
    private bool flag;
    private float crono; 
    // Start is called before the first frame update
    void Start()
    {
        guias = GameObject.FindGameObjectsWithTag("Guias");
        ordenar(guias);//Se ordenan por su numero, del mas pequeño al mas grande
        flag = false;//este indica que ya completa el la pluma tiene todas las guias
        pos = 0;//Indica cual es la guia actual
        crono = 0;//La cuenta para cambiar a la siguiente escena
    }

    // Update is called once per frame
    void Update()
    {
        if (pos < guias.Length)//Si la guia actual es menor que el total de guias
        {
            if (transform.position != guias[pos].transform.position)//Si la pluma no se encuentra en la guia actual
            {                
                if (Vector2.Distance(transform.position, guias[pos].transform.position) > 0.1f)//Si la distancia entre la dos posiciones es mayor que x
                {
                    // The step is 0.8*deltaTime of the remaining gap. At 60 fps that is about 1.3%
                    // per frame, so the marker eases in and slows near the guide.
                    transform.position = Vector3.Lerp(transform.position, guias[pos].transform.position, 0.8f * Time.deltaTime);//La posición sera donde ella esta y la guia, de acuerdo al tiempo
                }
                else
                {
                    // Once within 0.1 units it snaps onto the guide, so the exact-position check
                    // in GuiasIndex can match.
                    transform.position = guias[pos].transform.position;//sino, la pluma toma la posición de la guia.
                }
            }
        }
        else if(pos>= guias.Length)//en cambio si la pluma ya tiene todas las guias entonces se ejecutará este
        {
            if (flag)
            {
                crono += Time.deltaTime;//ese cuenta el tiempo
                // Waits 4 s of scaled time so the win particles can play before the next stage
                // loads.
                if (crono >= 4)//Este tiempo se toma para que termine de hacerse la animacion.
                {
                    Camera.main.GetComponent<GameMotor>().win();//se llama a la función de acabar el juego.
                }
            }
        }
    }
    //Se llama para aumentar la posición que indica cuya guia es la siguiente.
    public void sumar()
    {
        pos++;
        if(pos >= guias.Length)//Si la pos indica que todas ya están recolectadas
        {
            // Needs a child named Win with a ParticleSystem.
            transform.Find("Win").GetComponent<ParticleSystem>().Play();//Se reproducen los efectos de victoria
            Destroy(GameObject.FindGameObjectWithTag("Player"), 0.001f);//Se destrulle el jugador
            flag = true;//se marca que ya se ejecutó una vez
        }
    }

    //Se ordenan las guias segun su numero
    private void ordenar(GameObject[] list)
    {
        int p = 0;//la posicion ordenada de cada guia
        GameObject[] lister = new GameObject[list.Length];//sea crea otra lista para hacer las posiciones ordenadas
        for (int i = 0; i < list.Length; i++)//Se recorre la lista inicial
        {
            list[i].TryGetComponent<GuiasIndex>(out GuiasIndex index);//Se obtieene el valor que indica que guia es int de la lista
            p = index.number - 1;//la guia 1 va primero
            lister[p] = list[i];//la lista ordenada toma la poscición que indica su numero
        }
        lister.CopyTo(list, 0);//se copia sobre la lista recibida, que es la de guias
    }
}
