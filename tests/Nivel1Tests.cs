// Nivel1: el nivel del Jugador. The Jugador's level.
using UnityEngine;
using Xunit;

public class Nivel1Tests : Partida
{
    [Fact]
    public void A_y_D_caminan_LeftShift_corre_el_sprite_mira_hacia_donde_va_y_la_pared_lo_para()
    {
        Jugar("Nivel1", "- 30", "D 20");
        // Walking speed is taken as the reference. Holding LeftShift must give 1.2 to 1.3 times
        // it.
        float caminando = Velocidad("Player").x;
        Assert.True(Posicion("Player").x > 0.5f);
        Assert.False(Objeto("Player").GetComponent<SpriteRenderer>().flipX);
        Seguir("- 60");
        // Once D is released, 60 idle steps bring the horizontal speed to exactly 0.
        Assert.Equal(0, Velocidad("Player").x);
        Jugar("Nivel1", "- 30", "D+LeftShift 20");
        Assert.InRange(Velocidad("Player").x, caminando * 1.2f, caminando * 1.3f);
        Seguir("A 90");
        Assert.True(Objeto("Player").GetComponent<SpriteRenderer>().flipX);
        Assert.Equal(0, Velocidad("Player").x);
        // Holding A for 90 steps flips the sprite and ends at the left wall, stopped between x
        // -2.5 and -2.39.
        Assert.InRange(Posicion("Player").x, -2.5f, -2.39f);
    }

    [Fact]
    public void Space_salta_y_mantenerlo_sube_mas()
    {
        Jugar("Nivel1", "- 30", "Space", "- 50");
        float alto = Posicion("Player").y;
        Assert.Contains("sound salto", salida.ToString());
        Jugar("Nivel1", "- 30", "Space 50");
        // Holding Space for 50 steps must reach more than 0.5 higher than a tap measured at the
        // same moment.
        Assert.True(Posicion("Player").y > alto + 0.5f);
        // Later, W alone also jumps, with more than 8 upward speed.
        Seguir("- 200", "W");
        Assert.True(Velocidad("Player").y > 8);
    }

    [Fact]
    public void El_segundo_salto_mas_fuerte_solo_entra_en_su_ventana_tras_caer()
    {
        // Cae al frame 167 del salto; la ventana va de 0.1 a 0.3 s despues. It lands on frame 167.
        Jugar("Nivel1", "- 60", "Space", "- 106", "Space");
        // The press right after landing is too early, and so is the one 4 steps later; vertical
        // speed stays 0. Only the press 3 steps after that, inside the window, gives more than 10.
        Assert.Equal(0, Velocidad("Player").y);
        Seguir("- 4", "Space");
        Assert.Equal(0, Velocidad("Player").y);
        Seguir("- 3", "Space");
        Assert.True(Velocidad("Player").y > 10);
        // The same sequence pressed 40 steps later misses the window. It gives only the ordinary
        // jump speed, between 8 and 9.
        Jugar("Nivel1", "- 60", "Space", "- 146", "Space");
        Assert.InRange(Velocidad("Player").y, 8, 9);
    }

    [Fact]
    public void Los_botones_tactiles_mueven_corren_y_saltan_mientras_se_pulsan()
    {
        Jugar("Nivel1", "- 30", "down BRight", "- 19");
        float caminando = Velocidad("Player").x;
        Assert.True(caminando > 0);
        // BRun is pressed and released within this Seguir, and the speed read afterwards is
        // already the running one.
        Seguir("down BRun", "up BRun");
        Assert.InRange(Velocidad("Player").x, caminando * 1.2f, caminando * 1.3f);
        Seguir("up BRight", "- 90");
        float parado = Posicion("Player").x;
        Seguir("- 10", "down BJump", "-");
        // After releasing BRight and waiting, x does not change while BJump lifts the player, so
        // the jump adds no sideways move.
        Assert.Equal(parado, Posicion("Player").x);
        Assert.True(Velocidad("Player").y > 8);
    }

    [Fact]
    public void Una_moneda_suma_10_suena_se_oculta_ya_y_se_va_tras_su_sonido()
    {
        Jugar("Nivel1", "- 30", "D 38");
        // Points and sound come at once. The sprite is gone 2 steps later, and the object itself
        // only after 30 more, leaving time for its sound.
        Assert.Equal("Puntos: 10", Texto("TPuntos"));
        Assert.Contains("sound moneda", salida.ToString());
        Seguir("- 2");
        Assert.Null(Objeto("Moneda1").GetComponent<SpriteRenderer>());
        Seguir("- 30");
        Assert.Null(Objeto("Moneda1"));
        Seguir("D 40");
        // A second coin farther right brings the total to 20.
        Assert.Equal("Puntos: 20", Texto("TPuntos"));
    }

    [Fact]
    public void El_Gumba_de_lado_ataca_y_quita_una_vida()
    {
        Jugar("Nivel1", "- 30", "D 130");
        // Walking into the Gumba from the side costs one life, and its Animator's atacar bool is
        // set.
        Assert.Equal("Vidas: 2", Texto("TVidas"));
        Assert.True(Objeto("Gumba").GetComponent<Animator>().GetBool("atacar"));
    }

    [Fact]
    public void Pisar_al_Gumba_suma_20_y_lo_destruye()
    {
        Jugar("Nivel1", "- 30", "D 40", "D+Space", "D 150");
        // The 30 points are the first coin's 10 plus 20 for the stomp. Lives stay at 3.
        Assert.Equal("Puntos: 30", Texto("TPuntos"));
        Assert.Equal("Vidas: 3", Texto("TVidas"));
        Assert.Contains("particles Gumba", salida.ToString());
        Assert.Null(Objeto("Gumba"));
    }

    [Fact]
    public void El_Gumba_da_la_vuelta_en_una_pared()
    {
        Jugar("Nivel1", "-");
        // The Gumba is moved next to the left wall. After 40 steps its x speed is positive, so it
        // has turned around.
        Objeto("Gumba").transform.position = new Vector3(-2, 0.5f);
        Seguir("- 40");
        Assert.True(Velocidad("Gumba").x > 0);
    }

    [Fact]
    public void La_ultima_vida_reinicia_el_nivel_con_tres_vidas()
    {
        Jugar("Nivel1", "- 30");
        // Lives are set to 1 directly, then the same side hit as above restarts Nivel1 with 0
        // points and 3 lives.
        Objeto("Player").GetComponent<Jugador>().vida = 1;
        Seguir("D 130", "-");
        Assert.Equal("Nivel1", Escena);
        Assert.Equal("Puntos: 0", Texto("TPuntos"));
        Assert.Equal("Vidas: 3", Texto("TVidas"));
    }

    [Fact]
    public void Tocar_la_meta_carga_el_siguiente_nivel()
    {
        Jugar("Nivel1", "- 30", "D 300");
        Assert.Equal("Nivel2", Escena);
    }

    [Fact]
    public void Pausa_muestra_los_puntos_y_para_el_tiempo_Continuar_sigue()
    {
        // D is held while paused, then the position is recorded. After Continuar, one step must
        // already move the player right, showing the held key resumes.
        Jugar("Nivel1", "- 30", "D 38", "click Pausa", "D 10");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Puntos: 10", Texto("LPuntos"));
        Assert.False(Activo("InGame"));
        float x = Posicion("Player").x;
        Seguir("click Continuar", "-");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Activo("InGame"));
        Assert.False(Activo("pause"));
        Assert.True(Posicion("Player").x > x);
    }
}
