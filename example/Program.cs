/*
 * The start of the game here: registers the scenes, opens the Menu and runs the frame loop at 60
 * frames a second, playing one deathmatch round as a player would and printing what the screen
 * shows. PlayerPrefs are saved on quitting, so a second run starts with the coins of the first.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    const int FrameCap = 60 * 60 * 5;

    public static int Main()
    {
        Scenes.Register();
        Engine.LoadScene("Menu");
        Engine.Frame();
        Console.WriteLine("MENU coins " + menu.instance.paratext.text + ", best " + menu.instance.bestpuantext.text + ", level " + menu.instance.bestpuanwar.text);
        menu.instance.playButon();
        menu.instance.deathMatchButon();
        Engine.Frame();

        var player = new Pilot();
        for (int frame = 0; frame < FrameCap; frame++)
        {
            Engine.Frame();
            if (finalkontrol.instance.finalPanel.activeSelf)
            {
                Console.WriteLine("RESULT score " + finalkontrol.instance.puantext.text + ", best " + finalkontrol.instance.bestpuantext.text + ", coins +" + finalkontrol.instance.paratext.text);
                finalkontrol.instance.menuButon();
                Engine.Frame();
                Engine.Frame();
                Console.WriteLine("MENU coins " + menu.instance.paratext.text + ", best " + menu.instance.bestpuantext.text);
                Application.Quit();
                return 0;
            }
            player.Play();
        }
        Console.WriteLine("frame cap reached");
        Application.Quit();
        return 1;
    }
}

/// <summary>The player's part: aims at an enemy that has stood for a while and throws.</summary>
public class Pilot
{
    const float Angle = 35f;
    const float Wait = 3f;
    /// <summary>CannonController takes a drag longer than 1 as a throw, at 5 times its length.</summary>
    const float MinSpeed = 5.5f;
    readonly System.Collections.Generic.Dictionary<enemy, float> seen = new System.Collections.Generic.Dictionary<enemy, float>();
    Touch? pressed;

    public void Play()
    {
        if (pressed != null)
        {
            Input.SetTouches(new Touch(pressed.Value.position, TouchPhase.Ended));
            pressed = null;
            return;
        }
        Input.SetTouches();
        GameObject me = GameObject.FindWithTag("Player");
        CannonController cannon = me.GetComponent<CannonController>();
        if (!oyunkontrol.instance.oyunaktif || oyunkontrol.instance.araver || !cannon.atisbekleme) return;
        enemy foe = UnityEngine.Object.FindObjectsOfType<enemy>().FirstOrDefault(e => e.canli && e.gameObject != me);
        if (foe == null) return;
        if (!seen.ContainsKey(foe)) seen[foe] = Time.time;
        if (Time.time - seen[foe] < Wait) return;
        pressed = new Touch(AimPoint(cannon, foe.transform.position + new Vector3(0, 0.15f)), TouchPhase.Began);
        Input.SetTouches(pressed.Value);
    }

    /// <summary>The screen point to drag to so that the spear's path passes through the goal: at
    /// 35 degrees, or as far lower (down to -15) as the cannon needs to take the drag as a throw.</summary>
    public static Vector2 AimPoint(CannonController cannon, Vector3 goal)
    {
        float dx = goal.x - cannon.muzzle.position.x, dy = goal.y - cannon.muzzle.position.y;
        float degrees = Angle;
        while (!(Speed(dx, dy, degrees) >= MinSpeed) && degrees > -15) degrees -= 5;
        if (!(Speed(dx, dy, degrees) >= MinSpeed)) degrees = Angle;
        float a = degrees * Mathf.Deg2Rad;
        Vector3 start = cannon.target.transform.position;
        Vector3 drag = start + new Vector3(-Mathf.Cos(a), -Mathf.Sin(a)) * (Speed(dx, dy, degrees) / 5f);
        return Camera.main.WorldToScreenPoint(drag);
    }

    /// <summary>The launch speed at this angle whose path passes dx, dy from the muzzle.</summary>
    static float Speed(float dx, float dy, float degrees)
    {
        double a = degrees * Mathf.Deg2Rad;
        return (float)Math.Sqrt(9.81 * dx * dx / (2 * Math.Cos(a) * Math.Cos(a) * (dx * Math.Tan(a) - dy)));
    }
}
