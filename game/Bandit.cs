/*
 * Drives a bandit by physics. While Objeto is set, the bandit is pushed forward and turned toward
 * Objeto, and its run animation speed follows its velocity. A trigger from a collider whose name
 * starts with "Heli", or a call to Surrender, sets surrender. Thirty seconds later the bandit
 * freezes in a pose, the pol Car is disabled, mis.quantibandi drops, and this script disables
 * itself.
 */
using UnityEngine;

public class Bandit : MonoBehaviour {
	
	public GameObject meshe;
	public GameObject Objeto;
	public float damping, Velocidade;
	public Car pol;
	public bool surrender;
	private float count;
	public float distancetobust = 20f;
	public MissionInfo mis;
	void Start () {
		meshe.animation.CrossFade("idle");
		// Gives each bandit a help2 playback speed between 0.5 and 1.5.
		meshe.animation["help2"].speed = Random.Range(0.5f,1.5f);
	}
	/// <summary>
	/// The int argument is ignored; this sets the same flag as the helicopter trigger.
	/// </summary>
	void Surrender(int nada){
			surrender = true;
			}
	void FixedUpdate()
			{	
				// Falling below y -10 destroys the bandit. Destroy is deferred to the end of the
				// frame, so the rest of this step still runs.
				if(transform.position.y < -10)
				{	
					Destroy(gameObject,0);
				}
				if(surrender)
			{
				count+= Time.deltaTime;
				// After 30 seconds of surrender the bandit is frozen in a pose, the mission
				// count drops once and the bandit stops.
				if(count > 30){
					meshe.animation.CrossFade("help");
						meshe.animation["help"].speed = 0;
					pol.enabled = false;
					mis.quantibandi--;
					// Disabling the component stops further FixedUpdate calls, so quantibandi is
					// decremented only once.
					enabled = false;
					return;
					}
			}
			if(Objeto)
			{
			rigidbody.AddRelativeForce(Vector3.forward*Velocidade);
				
				if(rigidbody.velocity.magnitude > -1)
				{
				meshe.animation.CrossFade("run");
				
				// Plays the run animation at half the speed value; moving at 4 units per second
				// plays it at 2x.
				meshe.animation["run"].speed = rigidbody.velocity.magnitude/2;
				}
				OlhaPara(Objeto);
			}
		}
	
	float OlhaPara (GameObject objetivo)
			{
			if(objetivo)
				{
				Vector3 targetDir = objetivo.transform.position  - transform.position;
				// Assigning the Vector2(x, z) to a Vector3 gives (x, z, 0), so the returned
				// magnitude is the horizontal distance to the target.
				targetDir = new Vector2(targetDir.x,targetDir.z);
				var targetRotation = Quaternion.LookRotation(objetivo.transform.position - transform.position);
				
				targetRotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * damping);
				
				// Keeps only the yaw of the smoothed look rotation, so the bandit stays upright,
				// and turns at twice the damping rate.
				transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.AngleAxis(targetRotation.eulerAngles.y,Vector3.up), Time.deltaTime * damping*2);
				
		
			
								return(targetDir.magnitude);
				
			}
			else{
					return 0;
					}
			
		
					}
	void OnTriggerEnter(Collider other){
		
		if(other.name.StartsWith("Heli"))
									{
			surrender = true;

									}
		
	}
	void OnTriggerExit(Collider other){
		}
	void OnCollisionExit(Collision collision)
	{
	}
	void OnCollisionEnter(Collision collision)
	{
	}
	
}
