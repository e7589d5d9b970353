/*
 * Drives a victim that stays idle until SetObjective supplies a target. After that, each physics
 * step it faces the target and calls for help. While the cabin isn't full, it runs toward the
 * target from within three times distancetoaction once the helicopter has landed. When not landed,
 * it runs from within distancetoaction and plays the board animation under 6 units. Touching
 * "agua" objects switches it to swimming, and being hit by a rigidbody faster than 5 clears vivo.
 */
using UnityEngine;

public class Vitimanova : MonoBehaviour
{
    public GameObject meshe;
    public GameObject Objetivo;
    public bool vivo = true;
    public bool Vai = false;
    public bool nadar = false;
    public float Velocidade = 5.0f;
    public float dampingrot = 0.2f;
    public float distancetoaction = 10.0f;

    void Start()
    {
        rigidbody.drag = 0.5f;
        vivo = true;
        if (!nadar) meshe.animation.CrossFade("idle");
        // Each victim gets its own help2 playback speed between 0.5 and 1.5.
        meshe.animation["help2"].speed = Random.Range(0.5f, 1.5f);
    }

    void FixedUpdate()
    {
        if (nadar)
        {
            rigidbody.drag = 2;
            meshe.animation.CrossFade("swiming");
        }

        if (Objetivo)
        {
            rigidbody.drag = 2;
            if (!nadar) meshe.animation.CrossFade("help2");

            OlhaPara(Objetivo);

            if (RescueMainSave.Lotado)
                return;

            float distancia = Vector3.Distance(Objetivo.transform.position, gameObject.transform.position);

            // With the default 10, a landed helicopter draws the victim from under 30 units. The
            // return skips the closer check below.
            if (RescueMainSave.pousado && (distancetoaction * 3) > distancia)
            {
                Aproxima(0);

                if (!nadar)
                {
                    if (rigidbody.velocity.magnitude > 1)
                    {
                        // The run animation tracks speed: 4 units per second plays it at double
                        // rate.
                        meshe.animation["run"].speed = rigidbody.velocity.magnitude / 2;
                        meshe.animation.CrossFade("run");
                    }
                    else
                        meshe.animation.CrossFade("help");
                }

                return;
            }

            if (distancetoaction > distancia)
            {
                Aproxima(0);

                if (!nadar) meshe.animation.CrossFade("run");

                if (distancia < 6)
                {
                    meshe.animation.CrossFade("board");
                }
            }
        }
    }

    void OlhaPara(GameObject objetivo)
    {
        // Looking at a point at the victim's own height keeps it upright.
        transform.LookAt(new Vector3(objetivo.transform.position.x, transform.position.y, objetivo.transform.position.z));
    }

    void Aproxima(float dist)
    {
        rigidbody.AddRelativeForce(Vector3.forward * Velocidade);
    }

    void SetObjective(GameObject Obj)
    {
        Objetivo = Obj;
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name.StartsWith("agua"))
        {
            nadar = true;
        }

        if (collision.rigidbody)
        {
            if (collision.rigidbody.velocity.magnitude > 5)
            {
                vivo = false;
                return;
            }
        }
    }

    void OnCollisionExit(Collision collision)
    {
        if (collision.gameObject.name.StartsWith("agua"))
        {
            nadar = false;
        }
    }
}
