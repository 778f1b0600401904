/*
 * Turns pointer input into player-plane control through shared fields on GameMainData.Instance.
 * The first press starts the enemies once, and a press near the plane arms Touch_Key. While
 * Touch_Key is armed and the button is held, a raycast under the pointer sets the move target and
 * the fire flags. Releasing the button clears only the fire flag.
 */
using UnityEngine;

public class TouchPlay : MonoBehaviour 
{	
		private bool App_Key ;
		/// <summary>
		/// Half-width in screen pixels of the square hit box around the plane; with 100 and the
		/// plane at (500,300), a press must fall strictly inside x 400–600 and y 200–400.
		/// </summary>
		public float TouchRound = 100;
		void  Start () 
		{
				this.App_Key = Application.isMobilePlatform;
		}
		void Update ()
		{
				if (Input.GetMouseButton(0)) 
				{
						if (! GameMainData.Instance.Touch_Key) 
						{
								// OneTouchDown is never cleared in this class, so GoGoGo runs only
								// on the first press.
								if(!GameMainData.Instance.OneTouchDown)
								{
										GameMainData.Instance.OneTouchDown = true ;
										GameMainData.Instance.enemyMain.GoGoGo() ;
								}
								if(GameMainData.Instance.AllPlan[0] != null)
								{
										Vector3 NowMe = Camera.main.WorldToScreenPoint(GameMainData.Instance.AllPlan[0].gameObject.transform.position) ;//전투기 스크린 좌표 값 확인
										Vector2 MousPos = Input.mousePosition ;
										if( (MousPos.x > NowMe.x - TouchRound) && (MousPos.x < NowMe.x + TouchRound) && ( MousPos.y > NowMe.y - TouchRound) && (MousPos.y < NowMe.y + TouchRound)  )
										{
												GameMainData.Instance.Touch_Key = true ;
										}
								}
								
						}
				}
				if(GameMainData.Instance.Touch_Key)
				{    //발사 키가 ON 인상태                     
						if (Input.GetMouseButton(0))//터치중
						{
								Ray ray;
								if(App_Key)
								{
										ray = Camera.main.ScreenPointToRay(Input.touches[0].position);
								}
								else
								{
										ray = Camera.main.ScreenPointToRay(Input.mousePosition);
								}
								RaycastHit hit;//3D물체에 접촉한 것 확인		
								
								if (Physics.Raycast(ray, out hit, 100, int.MinValue))//레이 갈 거리
								{
										Debug.DrawLine(ray.origin, hit.point, Color.red) ;
										if(GameMainData.Instance != null)
										{
												GameMainData.Instance.PlayerPlanMove_Key = true ;
												GameMainData.Instance.MyPlanFire_Key = true ;
												GameMainData.Instance.TouchPos = Input.mousePosition ;
												GameMainData.Instance.PlanGoPos = new Vector3(hit.point.x,0,hit.point.z) ;
										}
								}
								
						}
						else if (Input.GetMouseButtonUp(0))
						{
								GameMainData.Instance.MyPlanFire_Key = false ;
						}
				}
		}
}
