/*
 * Moves a car along a waypoint graph. Start places it on a random entry of wayspossibles, or on
 * the object named "caminho1" when that array is empty. Once within 3 units of its waypoint, the
 * car takes the next one from that waypoint's Visinhos list: the neighbour nearest objetivo when a
 * target is set, otherwise a random one. It yaws toward the waypoint and slows as it gets close.
 */
using UnityEngine;

public class Car : MonoBehaviour {
	
	public GameObject[] wayspossibles;
	public GameObject Wayfolow;
	public GameObject oldWayfolow;
	public float dampingrot=5f;	
	public float vel=10f;
	public bool policia;
	public GameObject objetivo;
	private int time;
	private int timel;
	public Light l1;
	public Light l2;	
	public AudioSource sirene;
	
	void Start () 
	{
		if(wayspossibles.Length>0)
		{
			Wayfolow = 	wayspossibles[Random.Range(0,wayspossibles.Length)];
		}else
		{
			Wayfolow = GameObject.Find("caminho1");
		}
		
		this.transform.position=Wayfolow.transform.position;
		
	}
	void FixedUpdate()
	{
		if(!this.enabled)
		{
			sirene.Stop();
			return;
		}
		
		timel++;
		// timel has to reach 11 to pass this test, so both lights flip every 11 physics steps.
		if(timel>10)		
		{	
			l1.enabled=!l1.enabled;
			l2.enabled=!l2.enabled;
			timel = 0;
			
		}
		this.rigidbody.AddRelativeForce(Vector3.forward*vel);
		if(Vector3.Distance(Wayfolow.transform.position,transform.position)<3f)
		{
			Visinhos oscriptvisinhos = (Visinhos)Wayfolow.GetComponent("Visinhos");
			if(oscriptvisinhos)
			{
				if(objetivo)
				{
				
				float melhordistancia=-1;
				int guardamelhorindice=0;
					for(int i=0;i<oscriptvisinhos.visinhos.Length;i++)
					{
						if((melhordistancia<0)||melhordistancia>Vector3.Distance(oscriptvisinhos.visinhos[i].transform.position,objetivo.transform.position))
						{
							melhordistancia= Vector3.Distance(oscriptvisinhos.visinhos[i].transform.position,objetivo.transform.position);
							guardamelhorindice = i;
						}
					}
					
					// The car heads for the best neighbour while that neighbour is closer to
					// objetivo than the car is. Once no neighbour is closer, it goes straight to
					// objetivo.
					if(Vector3.Distance(this.transform.position,objetivo.transform.position) > melhordistancia)
					{
						oldWayfolow = Wayfolow;
						Wayfolow = oscriptvisinhos.visinhos[guardamelhorindice];
					}else
					{
						oldWayfolow = Wayfolow;
						Wayfolow = objetivo;
					}
					
				}else
				{
					oldWayfolow = Wayfolow;
					// Random.Range with ints excludes the max, so with Length any neighbour may be
					// picked.
					Wayfolow = oscriptvisinhos.visinhos[Random.Range(0,oscriptvisinhos.visinhos.Length)];
				}
			}
			
		}				
			Quaternion eajustado = Quaternion.LookRotation(Wayfolow.transform.position-transform.position);
			eajustado = Quaternion.Slerp(transform.rotation, eajustado, Time.deltaTime*dampingrot);
				transform.eulerAngles = new Vector3(0,eajustado.eulerAngles.y,0);
            
		// Speed is the distance minus 2, capped at 10: 5 units away gives 3, and within 2 units
		// the value is zero or negative.
		vel = Vector3.Distance(Wayfolow.transform.position,transform.position)-2;	
		if(vel>10)
		vel = 10;	
	
		}
	
	
	void OnTriggerStay(Collider col)
	{
		// This runs after FixedUpdate, so the next step pushes with zero force. The calls add up
		// across separate contacts, and after 300 of them the car heads back to its previous
		// waypoint.
		vel=0;
		time++;		
		if(time>300)
		{
			Wayfolow = oldWayfolow;
			time = 0;
			vel = 10;
		}
		
		
	}
}
