// Nivel2: el nivel de PlayerMove. The PlayerMove level.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Nivel2Tests : Partida
{
    [Fact]
    public void PlayerMove_camina_salta_y_la_pared_lo_para_con_walk_y_jump_en_el_Animator()
    {
        Jugar("Nivel2", "- 30", "A 30");
        Animator animator = Objeto("Player").GetComponent<Animator>();
        // Walking left sets walk and flips the sprite.
        Assert.True(animator.GetBool("walk"));
        Assert.True(Objeto("Player").GetComponent<SpriteRenderer>().flipX);
        Seguir("W", "-");
        Assert.True(animator.GetBool("jump"));
        Seguir("A 200");
        // Holding A for 200 steps lands the jump, clearing jump, and stops at the left wall
        // between x -5.3 and -5.2.
        Assert.False(animator.GetBool("jump"));
        Assert.Equal(0, Velocidad("Player").x);
        Assert.InRange(Posicion("Player").x, -5.3f, -5.2f);
    }

    [Fact]
    public void Un_salto_por_pulsacion_hasta_tocar_el_suelo()
    {
        Jugar("Nivel2", "- 30", "W", "- 10");
        float subiendo = Velocidad("Player").y;
        Seguir("W");
        // A second W in mid-air adds nothing, so upward speed only falls.
        Assert.True(Velocidad("Player").y < subiendo);
        Seguir("W 60");
        // Holding W through the landing does not jump again; the player rests at y 0.5. Only a
        // fresh press after a pause jumps.
        Assert.Equal(0.5f, Posicion("Player").y, 3);
        Seguir("- 2", "W");
        Assert.True(Velocidad("Player").y > 3);
    }

    [Fact]
    public void Las_vidas_se_guardan_los_iconos_las_siguen_y_la_pocion_suma_una()
    {
        Jugar("Nivel2", "- 30");
        // Lives are saved as 3 at the start. Lowering the field to 2 hides the Vida3 icon by the
        // next step.
        Assert.Equal(3, PlayerPrefs.GetInt("Lifes"));
        Objeto("Player").GetComponent<PjLifes>().lifes = 2;
        Seguir("-");
        Assert.False(Objeto("Vida3").GetComponent<Image>().enabled);
        Assert.True(Objeto("Vida2").GetComponent<Image>().enabled);
        Seguir("A 60", "-");
        // Walking to the potion restores 3 lives, shows Vida3 again and destroys the potion.
        Assert.Equal(3, PlayerPrefs.GetInt("Lifes"));
        Assert.True(Objeto("Vida3").GetComponent<Image>().enabled);
        Assert.Null(Objeto("Pocion"));
    }

    [Fact]
    public void Con_tres_vidas_la_pocion_se_queda()
    {
        Jugar("Nivel2", "- 30", "A 60", "- 5");
        Assert.Equal(3, PlayerPrefs.GetInt("Lifes"));
        // At full lives the potion is left in place.
        Assert.NotNull(Objeto("Pocion"));
    }

    [Fact]
    public void Los_pinchos_matan_el_jugador_desaparece_y_a_los_2_s_se_cuenta_la_muerte_y_se_reinicia()
    {
        Jugar("Nivel2", "- 30", "D 195", "D+W", "D 30");
        // The spikes empty Lifes at once, hide the sprite and start DParticles. Deaths rises only
        // after 120 more steps, when lives return to 3 and the player stands again at x 0.
        Assert.Equal(0, PlayerPrefs.GetInt("Lifes"));
        Assert.False(Objeto("Player").GetComponent<SpriteRenderer>().enabled);
        Assert.True(Objeto("DParticles").GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal(0, PlayerPrefs.GetInt("Deaths"));
        Seguir("- 120");
        Assert.Equal(1, PlayerPrefs.GetInt("Deaths"));
        Assert.Equal(3, PlayerPrefs.GetInt("Lifes"));
        Assert.Equal(0, Posicion("Player").x);
    }

    [Fact]
    public void La_trampa_lanza_al_jugador_cae_atraves_del_suelo_y_la_muerte_se_cuenta_una_vez()
    {
        Jugar("Nivel2", "- 30", "A 150", "A+W", "A 30");
        Assert.Equal(0, PlayerPrefs.GetInt("Lifes"));
        Seguir("- 60");
        // After the trap the player falls below y -1, through the floor.
        Assert.True(Posicion("Player").y < -1);
        Seguir("- 300");
        // Deaths is 1 after 300 more steps, so the fall is counted once, and the player is back at
        // y 0.5.
        Assert.Equal(1, PlayerPrefs.GetInt("Deaths"));
        Assert.Equal(0.5f, Posicion("Player").y, 3);
    }

    [Fact]
    public void El_tirador_dispara_cada_4_s_y_el_disparo_aturde_1_s_y_quita_una_vida()
    {
        Jugar("Nivel2", "- 30", "D 250", "- 30", "D+W", "D 60");
        // The player stands at y 1.0, on raised ground in the shooter's range. No hit comes within
        // 120 steps, then one comes within the next 15.
        Assert.Equal(1.0f, Posicion("Player").y, 3);
        Seguir("- 120");
        Assert.Equal(3, PlayerPrefs.GetInt("Lifes"));
        Seguir("- 15");
        Assert.Equal(2, PlayerPrefs.GetInt("Lifes"));
        Assert.False(Objeto("Vida3").GetComponent<Image>().enabled);
        // The hit costs a life, hides Vida3 and clears move. Move comes back within 60 steps.
        Assert.False(Objeto("Player").GetComponent<PlayerMove>().move);
        Seguir("- 60");
        Assert.True(Objeto("Player").GetComponent<PlayerMove>().move);
    }

    [Fact]
    public void El_monstruo_persigue_a_menos_de_5_y_el_generador_crea_uno_cada_10_s()
    {
        Jugar("Nivel2", "- 30");
        // The monster starts at x -8. Walking left toward it makes it move past -7.
        Assert.Equal(-8, Posicion("Monstruo").x);
        Seguir("A 120", "- 30");
        Assert.True(Posicion("Monstruo").x > -7);
        Assert.Null(Objeto("Monstruo(Clone)"));
        Seguir("- 420");
        // No clone exists yet. After 420 more steps a clone stands at (-9, 0.5).
        Assert.Equal(new Vector3(-9, 0.5f), Posicion("Monstruo(Clone)"));
    }

    [Fact]
    public void La_pieza_del_puente_desaparece_al_tocarla()
    {
        Jugar("Nivel2", "- 30", "A 60");
        Assert.NotNull(Objeto("Puente"));
        Seguir("A 20");
        // The bridge piece is still there after 60 steps left and gone 20 steps later, once
        // touched.
        Assert.Null(Objeto("Puente"));
    }
}
