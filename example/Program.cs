// The start: does Unity's part for level 1 (build index 3) through the Unity stand-in in stubs/. It builds the
// scene (Level1), runs the intro, presses Play, punches the enemies that come within reach and reports those
// contacts, as the physics engine would, until the success dialog opens. Exits 0 then, 1 if it never opens.
using System;
using UnityEngine;
using UnityEngine.AI;

static class Program
{
    static int Main()
    {
        UnityHost.Reset(3);
        Debug.unityLogger.logEnabled = false;
        HeroController hero = Level1.Hero();
        lvlStart start = Level1.Level(hero);
        TimeController timer = start.GetComponent<TimeController>();

        const float step = 1f / 30f;
        while (!start.MD.activeSelf) UnityHost.Frame(step);
        Console.WriteLine("intro done at " + Time.time.ToString("F1") + " s; Play");
        start.Btn_Play();

        int kills = 0;
        for (int frame = 0; frame < 30 * 300 && !Level1.Dialogs.successpanel.activeSelf; frame++)
        {
            UnityHost.Frame(step);
            if (frame % 10 == 0)
            {
                foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy"))
                {
                    if (Vector3.Distance(enemy.transform.position, hero.transform.position) > enemy.GetComponent<NavMeshAgent>().stoppingDistance) continue;
                    hero.gameObject.SendMessage("punchBtn");
                    if (hero.rightpunch.GetComponent<CapsuleCollider>().enabled)
                        hero.gameObject.SendMessage("OnCollisionEnter", new Collision(enemy.GetComponent<CapsuleCollider>()));
                }
            }
            if (HeroController.KilledEnemyCount != kills)
            {
                kills = HeroController.KilledEnemyCount;
                Console.WriteLine("kill " + kills + " at " + Time.time.ToString("F1") + " s, hero life " + Level1.Health.lifecount.ToString("F4") + ", time left " + timer.timetext.text);
            }
        }

        bool complete = Level1.Dialogs.successpanel.activeSelf;
        Console.WriteLine(complete ? "level complete: success dialog open, time scale " + Time.timeScale : "level 1 never completed");
        return complete ? 0 : 1;
    }
}
