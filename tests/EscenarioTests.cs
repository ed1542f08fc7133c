// Nivel2: la pluma guia, la camara y el escenario, y la pausa con teclas. The guide marker, camera, scenery and pause keys.
using UnityEngine;
using Xunit;

public class EscenarioTests : Partida
{
    [Fact]
    public void La_pluma_va_a_las_guias_por_su_numero_y_tras_la_ultima_termina_el_nivel()
    {
        // Jugar starts the named scene afresh, and each Seguir goes on in that same running scene.
        // The guide checks compare exact positions, so the marker has to land exactly on each
        // guide, in order 1, 2, 3.
        Jugar("Nivel2", "- 240");
        Assert.Equal(Posicion("Guia1"), Posicion("PlumaGuia"));
        Seguir("D 50", "- 200");
        Assert.Equal(Posicion("Guia2"), Posicion("PlumaGuia"));
        Seguir("D 50", "- 200");
        Assert.Equal(Posicion("Guia3"), Posicion("PlumaGuia"));
        Seguir("D 50");
        // The win is seen only through the text the game writes, captured in salida. By that point
        // the player object has already been destroyed.
        Assert.Contains("particles Win", salida.ToString());
        Assert.Null(Objeto("Player"));
        // After 200 more steps the scene is still Nivel2 and nothing has thrown. It changes to Fin
        // only 40 steps later, so the end of the level is delayed rather than immediate.
        Seguir("- 200");
        Assert.Equal("Nivel2", Escena);
        Assert.DoesNotContain("Exception", salida.ToString());
        Seguir("- 40");
        Assert.Equal("Fin", Escena);
    }

    [Fact]
    public void Tocar_la_guia_antes_de_que_llegue_la_pluma_no_hace_nada()
    {
        // The guide is touched before the marker reaches it. The marker stays on Guia1 both right
        // away and 200 steps later, so the early touch neither moves it on nor queues a later
        // move.
        Jugar("Nivel2", "- 30", "D 50", "- 210");
        Assert.Equal(Posicion("Guia1"), Posicion("PlumaGuia"));
        Seguir("- 200");
        Assert.Equal(Posicion("Guia1"), Posicion("PlumaGuia"));
    }

    [Fact]
    public void La_camara_sigue_al_jugador_fuera_de_su_banda_el_fondo_va_al_reves_las_nubes_vuelven_y_la_lampara_oscila()
    {
        Jugar("Nivel2", "- 30", "D 40");
        // A short walk keeps the camera at x 0, inside its band; the longer walk below pushes it
        // past 1.
        Assert.Equal(0, Posicion("Main Camera").x);
        Seguir("D 80");
        float camara = Posicion("Main Camera").x;
        Assert.True(camara > 1);
        // Both background layers move opposite to the camera, and Fondo2 moves farther than
        // Fondo1.
        Assert.True(Posicion("Fondo2").x < Posicion("Fondo1").x);
        Assert.True(Posicion("Fondo1").x < 0);
        Seguir("- 60");
        Vector3 fondo = Posicion("Fondo2");
        Seguir("- 60");
        // Standing still, the background stays put and the camera drifts by at most half a unit.
        Assert.Equal(fondo, Posicion("Fondo2"));
        Assert.InRange(Posicion("Main Camera").x, camara, camara + 0.5f);
        Assert.InRange(Objeto("Nube2").transform.localPosition.x, 17, 20);
        Assert.True(Objeto("Nube1").transform.localPosition.x < 5);
        float minimo = 1, maximo = 0;
        // The lamp's mask cutoff is sampled over 150 single steps to find its extremes. It must
        // swing from about 0 to about 0.1.
        for (int i = 0; i < 150; i++)
        {
            Seguir("-");
            float corte = Objeto("Lampara").GetComponent<SpriteMask>().alphaCutoff;
            minimo = System.Math.Min(minimo, corte);
            maximo = System.Math.Max(maximo, corte);
        }
        Assert.InRange(minimo, 0, 0.002f);
        Assert.InRange(maximo, 0.099f, 0.102f);
        // Cae por la trampa y la camara baja con el. Falling through the trap, the camera goes down with it.
        Jugar("Nivel2", "- 30", "A 150", "A+W", "A 90");
        Assert.True(Posicion("Main Camera").y < -1);
    }

    [Fact]
    public void Tab_y_Escape_pausan_y_reanudan_Opciones_y_Volver_cambian_los_paneles()
    {
        Jugar("Nivel2", "- 30", "Tab");
        // A timeScale of 0 is the sign of the pause. Each panel switch is checked only after an
        // extra step, because it shows a frame later.
        Assert.Equal(0, Time.timeScale);
        Assert.True(Activo("Pause"));
        Seguir("click Opciones", "-");
        Assert.True(Activo("Options"));
        Assert.False(Activo("Pause"));
        Seguir("click Volver", "-");
        Assert.True(Activo("Pause"));
        Seguir("Escape");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Activo("Papiro"));
    }

    [Fact]
    public void Reanudar_desde_Options_y_pausar_otra_vez_abre_en_Pause()
    {
        // Resuming while Options is open and then pausing again must reopen Pause, not Options.
        Jugar("Nivel2", "- 30", "Tab", "click Opciones", "-", "Tab", "-", "Escape");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Activo("Pause"));
        Assert.False(Activo("Options"));
    }
}
