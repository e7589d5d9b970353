/*
 * Holds this icon above its target with a -90 degree yaw and follows it on every physics step
 * until DontMove is called. Sobe raises the height from 500 to 550. While it is following, the
 * icon destroys itself once the target is gone.
 */
using UnityEngine;

public class TopViewIcon : MonoBehaviour {
		public Transform target;
		private float rotation=-90;
		private float yPos = 500;
		private bool move =true;
	void Start () {
		
			transform.localEulerAngles = new Vector3(0, rotation,0);
			if(target!=null)transform.position=new Vector3(target.position.x,yPos,target.position.z);

	}
	public void Sobe(){
		yPos = 550;
	}
	public void DontMove(){
		move = false;
	}

		
		void UpdatePosition(){
			if(move){
				if(target !=null){
					transform.position=new Vector3(target.position.x,yPos,target.position.z);
				}else Destroy(gameObject);
			}
		}
		
		void FixedUpdate(){
			UpdatePosition();
		}
		
		public void Hide(){
			gameObject.active = false;
		}
		public void Show(){
			gameObject.active = true;
		}
}
