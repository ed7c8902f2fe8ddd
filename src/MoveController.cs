/*
 * Turns a touch on the pad into movement, facing and walk animation for the shared player object,
 * and plays a footstep sound twice per walk cycle. The pointer handlers only set a held flag. Each
 * frame, Update reads that flag: while it is held, MobileInput finds a touch within reach of the
 * pad, anchors the pad where that touch first landed and steers from the offset. When it is not
 * held, the anchor is cleared for the next press, the player finishes turning toward its last
 * direction and the pad images snap back to where they started.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MoveController : MonoBehaviour , IPointerDownHandler,IPointerUpHandler,IPointerExitHandler  {
	
	private bool isDown;
	private float delay = 0.2f;
	public Image moveCenter;
	public Image staticCircle;
	public Image staticCenter;
	private Vector2 initCenterPos;


	/// <summary>
	/// Stays true until a touch in reach sets the anchor after a press; Update sets it back to true
	/// every frame the pad is not held.
	/// </summary>
	private bool firstDown = true;
	/// <summary>
	/// Anchor point in screen pixels that the drag offset is measured from.
	/// </summary>
	private Vector2 moveCenterPos=new Vector2();
	private Vector2 m_screenpos=new Vector2();
	private float circleRadius;

	private bool walkSoundJudge;
	private bool walkSoundPlay;

	void Start () {
		initCenterPos = staticCircle.transform.position;
		GlobalCtrl.moveCtrlCen = transform.position;
		// Half the circle's width, scaled by Screen.width/2000: a 200-wide circle on a 1000-pixel
		// screen gives 200*1000*0.0005*0.5 = 50 pixels.
		circleRadius = this.staticCircle.GetComponent<RectTransform> ().sizeDelta.x * Screen.width * 0.0005f * 0.5f;
		// The same scaling for this object's width, enlarged 1.4 times, so touches a little beyond
		// the pad still count: 300 wide at 1000 pixels gives 105 pixels.
		GlobalCtrl.ctrlRadius=this.GetComponent<RectTransform> ().sizeDelta.x * Screen.width * 0.0005f*0.5f*1.4f;

	}
	
	void Update () {
		AnimatorStateInfo m_StateInfo=GlobalCtrl.player.animator.GetCurrentAnimatorStateInfo(0);
		if (GlobalCtrl.playYX == 1 && m_StateInfo.IsName ("walk")) {
			// Keeps only the fraction, the point within the current loop: 3.8 becomes 0.8.
			float m_NowTime = m_StateInfo.normalizedTime - (int)(m_StateInfo.normalizedTime);
				
			// The step windows are 0.25 to 0.5 and above 0.75. Leaving a window arms
			// walkSoundJudge and entering one fires a single sound. Phases 0.2, 0.3, 0.4, 0.6, 0.8
			// give sounds at 0.3 and 0.8 only.
			if (m_NowTime > 0.75f||(m_NowTime>0.25f&&m_NowTime<0.5f)) {
				if (walkSoundJudge) {
					walkSoundJudge = false;
					walkSoundPlay = true;
				}
			} else {
				walkSoundJudge = true;
			}
			if (walkSoundPlay) {
				walkSoundPlay = false;
				AudioCenter.PlaySound(GlobalCtrl.walkSound, GlobalCtrl.audioVolume*0.35f, 0, 1, 1);
			}
			
		}
		if (isDown) {
			// Returning here skips the isWalking reset in both branches.
			if (GlobalCtrl.player.model == null) {
				return;
			}
				if (!MobileInput()) {
					GlobalCtrl.isWalking = false;
				}

		} else {
			// The next press sets a new anchor.
			firstDown = true;

			Quaternion rotation = new Quaternion ();
			// Uses the direction last stored by MobileInput, so a turn that started during the
			// drag keeps easing in, 20% per frame, after release.
			rotation.SetLookRotation (new Vector3(GlobalCtrl.player.vecX,0,GlobalCtrl.player.vecZ));

			if (GlobalCtrl.player.model != null) {
				GlobalCtrl.player.model.transform.rotation = Quaternion.Lerp (GlobalCtrl.player.model.transform.rotation,rotation, 0.2f);
			}


			moveCenter.transform.position = new Vector3 (initCenterPos.x, initCenterPos.y, 0);
			staticCircle.transform.position=new Vector3(initCenterPos.x, initCenterPos.y, 0);
			staticCenter.transform.position=new Vector3(initCenterPos.x, initCenterPos.y, 0);

			GlobalCtrl.isWalking=false;
		}
	}
	private bool DesktopInput(){
			float dx = Input.mousePosition.x;
			float dy = Input.mousePosition.y;

			if (firstDown) {
				moveCenterPos.Set (dx, dy);
				firstDown = false;
			}
			staticCircle.transform.position =new Vector3(moveCenterPos.x, moveCenterPos.y,0);
		    staticCenter.transform.position =new Vector3(moveCenterPos.x, moveCenterPos.y,0);

			m_screenpos.Set (dx,dy);

			Vector2 m_moveVec = m_screenpos - moveCenterPos;
		
			if (m_moveVec.magnitude > circleRadius*0.05f) {

				m_moveVec.Normalize();

				Vector2 movecirclepos=moveCenterPos + m_moveVec * circleRadius * 0.6f;

				moveCenter.transform.position=Vector3.Lerp(moveCenter.transform.position,new Vector3(movecirclepos.x,movecirclepos.y,0), 0.2f);

				float moveSpeed=Time.deltaTime * GlobalCtrl.player.GetMoveSpeed(true);
				GlobalCtrl.player.model.transform.Translate (new Vector3 (m_moveVec.x * moveSpeed,0, m_moveVec.y * moveSpeed), Space.World);


				Quaternion rotation = new Quaternion ();
			GlobalCtrl.player.vecX = m_moveVec.x;
			GlobalCtrl.player.vecZ = m_moveVec.y;
			rotation.SetLookRotation (new Vector3(m_moveVec.x,0,m_moveVec.y));

				GlobalCtrl.player.model.transform.rotation = Quaternion.Lerp (GlobalCtrl.player.model.transform.rotation,rotation, 0.2f);

				GlobalCtrl.isAttacking = false;
				GlobalCtrl.isWalking = true;

			if (GlobalCtrl.selected != null && GlobalCtrl.selected.tag.Equals("NPC")) {
				GlobalCtrl.selected.GetComponent<NPCControl> ().redCircle.SetActive (false);
				GlobalCtrl.selected.GetComponent<NPCControl> ().greenCircle.SetActive (false);
				GlobalCtrl.selected.GetComponent<NPCControl> ().yellowCircle.SetActive (false);
				GlobalCtrl.selected = null;
			}
			GlobalCtrl.player.animator.SetBool ("Walk", true);
			GlobalCtrl.player.animator.SetBool ("Attack1", false);
			float speed = GlobalCtrl.player.GetMoveSpeed(true) * 0.2f;
			GlobalCtrl.isPlayerStatic = false;
			GlobalCtrl.player.animator.speed = speed;

			GlobalCtrl.isOutOfUIOrWalk = true;

			for (int i = GlobalCtrl.listSkillEffect.Count - 1; i >= 0; i--) 
			{
				if (GlobalCtrl.listSkillEffect [i] == null) 
				{
					GlobalCtrl.listSkillEffect.RemoveAt (i);
				}
				else 
				{
					GlobalCtrl.listSkillEffect [i].transform.position = GlobalCtrl.player.model.transform.position;

				}
			}

				return true;
			} else {
				moveCenter.transform.position = new Vector3 (moveCenterPos.x, moveCenterPos.y,0);
				return false;
			}
	 
	}

	/// <summary>
	/// Returns true as soon as one touch moves the player. Touches farther than ctrlRadius from the
	/// pad position recorded in Start are skipped.
	/// </summary>
	private bool MobileInput()
	{
		if (Input.touchCount > 0) 
		{
			for (int i = 0; i < Input.touchCount; i++) 
			{
				m_screenpos = Input.touches [i].position;
				Vector2 m_moveVec = m_screenpos - GlobalCtrl.moveCtrlCen;
				if (m_moveVec.magnitude > GlobalCtrl.ctrlRadius)
				{
					continue;
				}
				if (firstDown)
				{
					moveCenterPos = m_screenpos;
					firstDown = false;
				}

				staticCircle.transform.position =new Vector3(moveCenterPos.x, moveCenterPos.y,0);
				staticCenter.transform.position =new Vector3(moveCenterPos.x, moveCenterPos.y,0);
				m_moveVec = m_screenpos - moveCenterPos;

				// Dead zone of 5% of circleRadius: with a 50-pixel radius, offsets up to 2.5
				// pixels do not move the player.
				if (m_moveVec.magnitude > circleRadius*0.05f) {

					// Only the direction is kept, so speed does not depend on how far the finger
					// is dragged.
					m_moveVec.Normalize();

					// The knob aims at 60% of the radius along the drag and eases there by 20%
					// each frame.
					Vector2 movecirclepos=moveCenterPos + m_moveVec * circleRadius * 0.6f;

					moveCenter.transform.position=Vector3.Lerp(moveCenter.transform.position,new Vector3(movecirclepos.x,movecirclepos.y,0), 0.2f);

					float moveSpeed=Time.deltaTime * GlobalCtrl.player.GetMoveSpeed(true);
					// Screen x maps to world x and screen y to world z.
					GlobalCtrl.player.model.transform.Translate (new Vector3 (m_moveVec.x * moveSpeed,0, m_moveVec.y * moveSpeed), Space.World);


					Quaternion rotation = new Quaternion ();
					// Stored so that Update can keep turning toward this heading after release.
					GlobalCtrl.player.vecX = m_moveVec.x;
					GlobalCtrl.player.vecZ = m_moveVec.y;
					rotation.SetLookRotation (new Vector3(m_moveVec.x,0,m_moveVec.y));

					GlobalCtrl.player.model.transform.rotation = Quaternion.Lerp (GlobalCtrl.player.model.transform.rotation,rotation, 0.2f);

					GlobalCtrl.isAttacking = false;
					GlobalCtrl.isWalking = true;

					if (GlobalCtrl.selected != null && GlobalCtrl.selected.tag.Equals("NPC")) {
						GlobalCtrl.selected.GetComponent<NPCControl> ().redCircle.SetActive (false);
						GlobalCtrl.selected.GetComponent<NPCControl> ().greenCircle.SetActive (false);
						GlobalCtrl.selected.GetComponent<NPCControl> ().yellowCircle.SetActive (false);
						GlobalCtrl.selected = null;
					}
					GlobalCtrl.player.animator.SetBool ("Walk", true);
					GlobalCtrl.player.animator.SetBool ("Attack1", false);
					// Animation speed follows move speed: a move speed of 5 plays the walk at 1.0.
					float speed = GlobalCtrl.player.GetMoveSpeed(true) * 0.2f;
					GlobalCtrl.isPlayerStatic = false;
					GlobalCtrl.player.animator.speed = speed;

					GlobalCtrl.isOutOfUIOrWalk = true;

					// Walking backwards lets RemoveAt prune destroyed effects without skipping the
					// next entry. Destroyed Unity objects compare equal to null.
					for (int j = GlobalCtrl.listSkillEffect.Count - 1; j >= 0; j--) 
					{
						if (GlobalCtrl.listSkillEffect [j] == null) 
						{
							GlobalCtrl.listSkillEffect.RemoveAt (j);
						}
						else 
						{
							GlobalCtrl.listSkillEffect [j].transform.position = GlobalCtrl.player.model.transform.position;

						}
					}

					return true;
				} else {
					// In the dead zone the knob sits on the anchor and the loop moves on to the
					// next touch.
					moveCenter.transform.position = new Vector3 (moveCenterPos.x, moveCenterPos.y,0);
				}
			}
		}
		return false;
	}
	#region implements IPointerDownHandler,IPointerUpHandler,IPointerExitHandler

	/// <summary>
	/// The handlers only set isDown, and Update does the work. Leaving the pad counts as a release.
	/// </summary>
	public void OnPointerDown(PointerEventData eventData){
		isDown = true;
	}
	public void OnPointerUp(PointerEventData eventData){
		isDown = false;
	}
	public void OnPointerExit(PointerEventData eventData){
		isDown = false;
	}
		
	#endregion
}
