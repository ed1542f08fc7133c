using UnityEngine;
using UnityEngine.EventSystems;
public class GUIControls : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    //Se sobeescribe on presserdown para realizar esa acción cuando se esta prexionando
    public void OnPointerDown(PointerEventData ped)
    {
        // A Player-tagged object with Jugador must exist. The button's own name (BLeft, BRight,
        // BRun, BJump) chooses the action.
        GameObject.FindGameObjectWithTag("Player").TryGetComponent<Jugador>(out var player);
        /*En base al nombre del boton se realiza una acción diferente*/
        if (gameObject.name.Equals("BLeft") || gameObject.name.Equals("BRight"))//x
        {
            // BLeft sets -1 and BRight sets 1, the same values the keyboard axis gives.
            int n = gameObject.name.Equals("BLeft") ? -1 : 1;//x <- -1 = izquierda ; x <- 1 = derecha
            /*Esto controla hacia donde movemos al player*/
            player.x = n;
        }
        else if (gameObject.name.Equals("BRun"))//Run
        {
            player.shift = true; /*igualamos el evento al control de shift en el Jugador*/
        }
        else if (gameObject.name.Equals("BJump"))//Salto
        {
            player.space = true; /*igualamos el evento al control de space en el Jugador*/
        }
    }
    public void OnPointerUp(PointerEventData ped)
    {
        GameObject.FindGameObjectWithTag("Player").TryGetComponent<Jugador>(out var player);
        /*En base al nombre del boton se realiza una acción diferente*/
        if (gameObject.name.Equals("BLeft") || gameObject.name.Equals("BRight"))
        {
            // Releasing either direction button stops movement, even if the other one is still
            // held.
            player.x = 0; /*Ya no se mueve*/
        }
        else if (gameObject.name.Equals("BRun"))
        {
            player.shift = false; /*No corre*/
        }
        else if (gameObject.name.Equals("BJump"))
        {
            player.space = false; /*No salta*/
        }
    }

}
