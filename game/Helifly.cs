/*
 * Controls the player helicopter and mirrors its state into RescueMainSave statics. Update copies
 * fuel, hull, water and passenger figures out, measures altitude with a downward ray, drives the
 * warning sounds and damage smoke, and spins the rotors. FixedUpdate burns fuel and toggles climb
 * or descent on each press of the shared subir flag. It also steers toward the "moveto" transform,
 * either by forward thrust or by a clamped hover pull. Collisions refill at objects named "base",
 * board "Vitima" objects and cost hull on hard impacts. Destruir spawns the wreck prefab and
 * removes the helicopter.
 */
using System;
using UnityEngine;

public class Helifly : MonoBehaviour
{
    public float consumo = 0.1f;
    public float velo = 1f;
    public float Maxvelo = 1f;
    public float dampingrot = 1f;
    public float deadzone = 10f;
    public float estrutura = 30f;
    public float fuel = 6000f;
    public int agua = 100;
    public int aguatotal = 100;
    public Transform novaposicao;
    public float neutrotime = 10f;

    public float equilibrio = 140;
    public int maxpessoas = 4;
    public Vector3 speedy = new Vector3(3, 0, 0);
    public Transform rotor;
    public Transform rotor2;
    public Transform tailRotor;
    public Transform lookdacamera;
    public GameObject CameraDeFilmgem;
    public Renderer Icone;
    public Transform sombra;
    public Transform fumaca;
    public Camera cameraa;
    public ParticleSystem chua;
    public ParticleEmitter dano;
    public GameObject Destruicao;
    public AudioSource soundinpact;
    public AudioSource FuelWarning;
    public AudioSource DanWarning;
    public AudioSource engineStart;
    float botaodelay = 0;
    public float throttle = 0;
    float inercia = 0;
    /// <summary>
    /// When true, FixedUpdate pushes the helicopter down until it lands; when false, it climbs
    /// while altitude is under 42. The field starts true, so the first subir press makes the
    /// helicopter climb.
    /// </summary>
    private bool subindo = true;
    /// <summary>
    /// Horizontal distance to novaposicao. It is zeroed while hovering, counted down while turning,
    /// and capped at Maxvelo when used as the forward thrust factor.
    /// </summary>
    float dist = 0;
    private int aguausada = 0;
    public float zoom;
    public bool lagua;
    public bool andarDeLado;
    public float rpm;
    /// <summary>
    /// Created in Start; its yaw follows the helicopter's while the helicopter turns.
    /// </summary>
    GameObject referencia;
    public float altitude;
    public int pessoasabordo = 0;

    public bool movimenta;
    private Vector3 dir = new Vector3(0.0f, 0.0f, 0.0f);

    /// <summary>
    /// Static, so once the full-cabin notice clears it, no Helifly raises that notice again unless
    /// other code sets it back to true.
    /// </summary>
    public static bool AvisandoLotad = true;

    public void Destruir()
    {
        gameObject.name = "Heli";
                
        Instantiate(Destruicao, this.transform.position, this.transform.rotation);
        this.rigidbody.useGravity = true;
        Destroy(this.gameObject);
    }

    void Start()
    {
        // Start needs a scene object named "moveto". Its transform is the steering target and is
        // snapped onto the helicopter, so steering starts with no pull.
        novaposicao = GameObject.Find("moveto").transform;
        novaposicao.position = this.transform.position;

        cameraa = Camera.mainCamera;
        referencia = new GameObject("referencia");
        // Keeps the starting drag so FixedUpdate can restore it when travelling beyond deadzone.
        inercia = this.rigidbody.drag;

        fuel = 6000;
        RescueMainSave.passageirosmax = maxpessoas;
        // volumefx is on a 0 to 10 scale, so the default 5 becomes a volume of 0.5.
        FuelWarning.volume = RescueMainSave.volumefx / 10f;
        soundinpact.volume = RescueMainSave.volumefx / 10f;
        DanWarning.volume = RescueMainSave.volumefx / 10f;
        this.audio.volume = RescueMainSave.volumefx / 10f;
        engineStart.volume = RescueMainSave.volumefx / 10f;
        RescueMainSave.aguamax = aguatotal;
        RescueMainSave.Estrutura =100;
		// Clears the water flag and the rain particles, so no drop carries over into the level.
		ParaAgua();
	    RescueMainSave.MovimentaZeemote=true;
    }

    void Update()
    {
        // This check runs before Estrutura is refreshed from estrutura below, so it reacts to a
        // zero that other code wrote since the previous frame.
        if (RescueMainSave.Estrutura <= 0)
        {
            Destruir();
        }

        if (RescueMainSave.mapinhaLigado)
        {
            Icone.transform.rotation = Quaternion.Euler(new Vector3(0, -90, 0));
        }

        Icone.enabled = RescueMainSave.mapinhaLigado;
        // Fuel as a percentage of 6000: 4500 gives 75.
        float gasutil = ((fuel / 6000f) * 100);
        RescueMainSave.Gasolina = (int)gasutil;
        RescueMainSave.passageirosatual = pessoasabordo;
        RescueMainSave.aguaq = agua;
		
		RescueMainSave.Estrutura=(int)estrutura;

        // rpm climbs by 0.005 per frame toward 1 while fuel remains, which takes about 200 frames
        // from zero. It scales the rotor spin below.
        if (rpm < 1 && fuel > 0)
        {
            rpm += 0.005f;
        }

        if (estrutura < 50)
        {
            // Smoke grows as hull falls below 50: a hull of 20 gives a maximum emission of 30.
            dano.maxEmission = (50 - estrutura);
            dano.emit = true;

            if (DanWarning.isPlaying != true)
            {
                DanWarning.Play();
            }
        }
        else
        {
            if (DanWarning.isPlaying == true)
            {
                DanWarning.Stop();
            }
            dano.emit = false;
        }
		
		
        if (fuel < 1500)
        {
            if (FuelWarning.isPlaying != true)
            {
                FuelWarning.Play();
            }
        }
        else if (FuelWarning.isPlaying == true)
        {
            FuelWarning.Stop();
        }
        // The ray starts 2 units along world z from the helicopter and points straight down for up
        // to 500 units. With no hit, altitude keeps its last value.
        Ray ray = new Ray(this.transform.position+new Vector3(0,0,2), new Vector3(0, -1, 0));
        RaycastHit hit;

        if (Physics.Raycast(ray, out hit, 500))
        {
            altitude = Vector3.Distance(this.transform.position,hit.point);
        }
		
        sombra.localPosition = new Vector3(0, -altitude+1, 0);

        // Under 4 units counts as landed; leaving that band also clears Base.
        if (altitude < 4f)
        {
            RescueMainSave.pousado = true;
        }
        else
        {
			RescueMainSave.pousado = false;
			 RescueMainSave.Base =false;
			}


        if (pessoasabordo >= maxpessoas)
        {
            RescueMainSave.Lotado = true;
        }
        else
        {
            RescueMainSave.Lotado = false;
        }

        // Raises GamePlay.Heli_Cheio once, the first time the cabin fills.
        if (RescueMainSave.Lotado && AvisandoLotad)
        {
            GamePlay.Heli_Cheio = true;
            AvisandoLotad = false;
        }

        // The flag stays set until ParaAgua runs. Every frame in that window takes another 100
        // while water remains and schedules another ParaAgua; with the default 100, the first
        // frame empties the tank.
        if (RescueMainSave.agua && agua > 0)
        {
            agua -= 100;
            chua.enableEmission = true;
            Invoke("ParaAgua", 10);
        }

        // Rotor turn per frame scales with rpm. rotor2 turns the opposite way, and the optional
        // rotors are skipped when unassigned.
        rotor.Rotate(Vector3.up * 46f * rpm);

        if (rotor2)
        {
            rotor2.Rotate(Vector3.up * 46f * (-rpm));
        }

        if (tailRotor)
        {
            tailRotor.Rotate(Vector3.right * 30f * rpm);
        }
    }
	
	private void ParaAgua()
	{
		RescueMainSave.agua =false;
            chua.enableEmission = false;
		}
    void FixedUpdate()
    {
		

        // Without fuel, a steady downward force applies and rpm loses a tenth per step: 1, then
        // 0.9, then 0.81. Touching down under 4 units destroys the helicopter and reports the
        // empty tank.
        if (fuel <= 0)
        {
            this.rigidbody.AddRelativeForce(Vector3.up * -100f);
            if (rpm > 0)
            {
                rpm -= rpm/10;
            }

            if (altitude < 4f)
            {
                Destruir();
                GamePlay.Instance().AcabouGasolina();
                RescueMainSave.acabouAgasolina = true;
                Destroy(this);
            }
        }
        else
        {
            // Turning happens only beyond 2 units, above y 0 and while airborne. Only the yaw of
            // the slerped rotation is kept, which holds the body level.
            if (dist > 2)
            {
                if (this.transform.position.y > 0)
                {
                    if (!RescueMainSave.pousado)
                    {
                        dist -= Time.deltaTime;
                        Quaternion eajustado = Quaternion.LookRotation(novaposicao.position - transform.position);
                        eajustado = Quaternion.Slerp(transform.rotation, eajustado, Time.deltaTime * dampingrot);
                        transform.eulerAngles = new Vector3(0, eajustado.eulerAngles.y, 0);

                        referencia.transform.eulerAngles = new Vector3(0, this.transform.rotation.eulerAngles.y, 0);
                    }
                }
            }
			
            // Burn per physics step is consumo times difficulty: the defaults 0.1 and 2 take 0.2,
            // so a full 6000 lasts 30000 steps.
            fuel -= consumo * RescueMainSave.dificult;

            // movimenta stays true while subir is held, so subindo flips only on the step where
            // subir becomes set. Holding it therefore toggles once.
            if (RescueMainSave.subir)
            {
                if (!movimenta)
                {
                    subindo = !subindo;
                }

                movimenta = true;
            }
            else
            {
                movimenta = false;
            }


           
            if (!subindo)
            {
                if (altitude < 42)
                {
                    this.rigidbody.AddRelativeForce(Vector3.up * 60f);
                }
                
            }

            if (subindo && !RescueMainSave.pousado)
            {
                this.rigidbody.AddRelativeForce(Vector3.up * -60f);
            }

            // Below y -14, the run ends through finalizar and the helicopter is destroyed.
            if (this.transform.position.y < -14)
            {
				RescueMainSave.finalizar = true;
				Destruir();
            }

            if (cameraa)
            {
                // Field of view widens with speed: 30 at rest, 41 at 10 units per second.
                cameraa.fieldOfView = (this.rigidbody.velocity.magnitude * 1.1f) + 30;
            }

            // Speed times 3, capped at 10 and halved, moves the camera look point up to 5 units
            // ahead. The cap is reached from about 3.3 units per second.
            float davelocidade = this.rigidbody.velocity.magnitude * 3;

            if (davelocidade > 10)
            {
                davelocidade = 10;
            }

            lookdacamera.localPosition = new Vector3(0, 0, davelocidade / 2);

            // Hovering pulls toward the target with each horizontal axis clamped to 15 and then
            // doubled, so at most 30 per axis. dist is zeroed, so forward thrust and turning stop.
            if (RescueMainSave.hoover && !RescueMainSave.pousado)
            {
                Vector3 posicaooriginal = novaposicao.position - this.transform.position;
                float x = posicaooriginal.x;
                float y = posicaooriginal.z;

                if (x < -15)
                {
                    x = -15;
                }
                else if (x > 15)
                {
                    x = 15;
                }

                if (y < -15)
                {
                    y = -15;
                }
                else if (y > 15)
                {
                    y = 15;
                }

                dist = 0;
                this.rigidbody.AddForce(new Vector3(x, 0, y) * 2.0f);
            }
            else
            {
                Vector3 posicaooriginal = novaposicao.position - this.transform.position;
                // Assigning a Vector2 drops y: x and z go into x and y with zero z, so the
                // magnitude is the horizontal distance.
                posicaooriginal = new Vector2(posicaooriginal.x, posicaooriginal.z);
                dist = posicaooriginal.magnitude;
            }

            // Beyond deadzone, drag is restored and thrust is dist, capped at Maxvelo, times velo.
            // With the defaults 10 and 1, a target 25 units away gets a force of 1 times velo.
            if (dist > deadzone)
            {
                this.rigidbody.drag = inercia;
                if (dist > Maxvelo)
                {
                    dist = Maxvelo;
                }


                if (this.transform.position.y > 0)
                {
                    if (!RescueMainSave.pousado)
                    {
                        this.rigidbody.AddRelativeForce(Vector3.forward * dist * velo);
                    }
                }

            }

            // On HUDResults.level 0, fuel, hull and water are refilled every step.
            if (HUDResults.level == 0)
            {
                fuel = 6000;
                estrutura = 100;
                agua = aguatotal;
                 
            }
        }



    }

    void OnCollisionEnter(Collision collision)
    {
        // A base contact refuels, repairs, unloads passengers and refills water.
        if (collision.gameObject.name.StartsWith("base"))
        {
            fuel = 6000;
            estrutura = 100;
            pessoasabordo = 0;
            agua = aguatotal;
        }
        else
        {
            if (collision.gameObject.name.StartsWith("agua"))
            {
                // At difficulty under 2, water throws the helicopter upward. Otherwise it zeroes
                // time and hull and destroys the helicopter.
                if (RescueMainSave.dificult<2)
                {
                    this.rigidbody.AddRelativeForce(Vector3.up * 2000f);
                }
                else
                {
                    RescueMainSave.timeatual = 0;
                    RescueMainSave.Estrutura = 0;
                    Destruir();
                }
            }

                // This chain runs for every non-base contact, water included. A water contact at a
                // speed over 1 therefore also takes the impact branch below.
                if (collision.gameObject.name.StartsWith("Vitima"))
                {
                    if (!RescueMainSave.Lotado)
                    {
						// Boarding needs a free seat and gancho off. The rename takes effect at
						// once while Destroy waits to the end of the frame, so later name checks
						// this frame no longer match "Vitima".
						if (!RescueMainSave.gancho)
						{
                        pessoasabordo++;
                        RescueMainSave.Lotado = pessoasabordo >= maxpessoas;
                        RescueMainSave.resgatesatual++;
                        RescueMainSave.resgatetotal++;
						
                        collision.gameObject.name = "destruido";
						Destroy(collision.gameObject);
						}
                    }
                }
                else if (collision.gameObject.name.StartsWith("bloqueio diag"))
                {
                    RescueMainSave.MovimentaZeemote = false;
                }
                else
                {
                    // Impacts above speed 1 push the helicopter back and cost twice the speed in
                    // hull, so a speed of 6 costs 12. They also reset the target onto the
                    // helicopter, so steering stops pulling into the obstacle.
                    if (this.rigidbody.velocity.magnitude > 1)
                    {
                        RescueMainSave.colisao = true;
                        this.rigidbody.AddRelativeForce(Vector3.forward * -2000f);
                        estrutura -= this.rigidbody.velocity.magnitude * 2;
                        soundinpact.Play();
                        novaposicao.position = this.transform.position;
                    }
                }
        }
    }
}
