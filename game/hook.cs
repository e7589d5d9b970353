/*
 * Runs a winch whose rope length is springJoint.minDistance. A set RescueMainSave.gancho triggers
 * a move: up if the rope is longer than 1, otherwise down. When the rope gets shorter than 0.2,
 * capturar runs; if OnCollisionEnter attached a "Vitima" body by HingeJoint, that body is
 * destroyed and the rescue counted. Setting the static solta releases the hinge on the next
 * FixedUpdate.
 */
using UnityEngine;

public class hook : MonoBehaviour {
	
	public static bool solta;
	public SpringJoint springJoint;
	public HingeJoint HJ;
	public bool boiaColidio,desce,sobe,vitima,trigger;
	public GameObject gvitima;
	public FlagdaBoia flag;
	public Helifly heli;
	public static float distanciacorda = 0;

	// Use this for initialization
	void Start ()
	{
	flag.Ocupado = 1;
	transform.parent = null;
	}
	
	void FixedUpdate ()
	{
		if(RescueMainSave.gancho)
		{
			// capturar sets both gancho and Resgateunico, so this gancho is consumed here without
			// starting another move.
			if (RescueMainSave.Resgateunico)
			{
				RescueMainSave.Resgateunico = false;
				RescueMainSave.gancho = false;
			}
			else
			trigger = true;
		}

		if(heli){
		if(RescueMainSave.Lotado == false)
		if(flag.Ocupado == 1)
		{
			flag.Ocupado = 0;
		}

		if(trigger){
			trigger = false;
			RescueMainSave.gancho = false;
			// Example: a rope at 5 winds up, while a rope at 0 lowers.
			if(springJoint.minDistance > 1)
			{
				sobe = true;
			}
			else
			{
				desce = true;
			}
		}

		if(solta)
		{
			solta = false;
			soltar();
		}
		
		if(desce)
		{
			sobe = false;
			descer();
		}
		if(sobe)
		{
			desce = false;
			subir();
		}
		// This keeps firing while the rope rests at 0, so capturar runs every step; with no victim
		// it only releases the hinge and sets Ocupado back to 1.
		if(springJoint.minDistance < 0.2f)
		{
			capturar();
		}
		}
	}
	
	public void capturar()
	{
		if(gvitima)
		{
			soltar();
			Destroy(gvitima);
			gvitima = null;
			RescueMainSave.gancho = true;
			RescueMainSave.Resgateunico = true;
			flag.Ocupado = 1;
			heli.pessoasabordo++;
			RescueMainSave.resgatesatual++;
			RescueMainSave.resgatetotal++;
		}
		else
		{
			soltar();
			flag.Ocupado = 1;
		}
	}
	
	private void subir()
	{
		try
		{
		if(springJoint.minDistance > 0.6f )
		{
			springJoint.minDistance -= 0.6f;
		}
		if(springJoint.minDistance < 0.6f)
		{
					// Example: a rope at 1.0 drops to 0.4 and then snaps to 0 in the same step.
					springJoint.minDistance = 0;
		}
		}
		catch(System.Exception E)
		{
			Debug.LogWarning("Ocorreu um erro ao subir: " + E.Message);
		}
	}
	
	private void descer()
	{
		try
		{
			// Each step adds 0.3 until the rope passes 70.
			if(springJoint.minDistance < 70)
			{
			springJoint.minDistance += 0.3f;
			}
		}
		catch(System.Exception E)
		{
			Debug.LogWarning("Ocorreu um erro ao descer: " + E.Message);
		}
	}
	
	private void soltar()
	{
		try
		{
		if(HJ)
		{
			Destroy(HJ);
			HJ = null;
		}
		}
		catch(System.Exception E)
		{
			print("erro catch" + E);
		}
	}

	void OnCollisionEnter(Collision collision)
	{
				boiaColidio = true;
				desce = false;
			if(collision.rigidbody && HJ == null)
				{
					if(collision.gameObject.name.StartsWith("Vitima"))
				{
				if(RescueMainSave.Lotado)
				{
					return;
				}
				else
				{
				// A pull beyond the 1.5 break force or torque snaps the joint, and OnJointBreak
				// then clears the victim.
				HJ = (HingeJoint)gameObject.AddComponent("HingeJoint");
				HJ.breakForce = 1.5f;
				HJ.breakTorque = 1.5f;
				HJ.connectedBody = collision.rigidbody;
					gvitima = collision.gameObject;
					sobe = true;

				}
				}
				}
		}
	void OnJointBreak(float breack)
	{
		HJ = null;
		gvitima = null;
		flag.Ocupado = 1;
	}
	}
