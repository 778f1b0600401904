/*
 * Pinch zoom on the first two touches: moves pos_Z along local z and moves pos_Y along local y in
 * proportion to it.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_CameraScale : MonoBehaviour 
{
		public float f_near_Z = 0f;
		public float f_far_Z;
		public float f_near_Y = 0f;
		public float f_far_Y = 0f;
		public Transform pos_Z;
		public Transform pos_Y;

		private Vector2 old_Pos1;
		private Vector2 old_Pos2;
		private float old_Dis;
		private Vector2 now_Pos1;
		private Vector2 now_Pos2;
		private float now_Dis;
		private float temp_Z ;
		private float temp_Y ;
		    
		    
		void Update () 
		{
				if(Input.touchCount > 1)
				{
						if (Input.GetTouch(1).phase == TouchPhase.Began)
						{
								old_Pos1 = Input.GetTouch(0).position;
								old_Pos2 = Input.GetTouch(1).position;
								old_Dis = Vector2.Distance(old_Pos1, old_Pos2);
						}
						else if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
						{
								now_Pos1 = Input.GetTouch(0).position;
								now_Pos2 = Input.GetTouch(1).position;
								now_Dis = Vector2.Distance(now_Pos1, now_Pos2);

								// A pinch widened by 200 px at deltaTime 0.02 gives 0.004 per
								// frame, applied on every moved frame because old_Dis is not
								// refreshed.
								float _offset = (now_Dis - old_Dis) * 0.001f * Time.deltaTime;
								float tempZ_Now = pos_Z.localPosition.z ;
								// z moves only while it is below f_near_Z and the pinch widens, or
								// above f_far_Z and the pinch narrows; the inequality check keeps
								// the y mapping from dividing by zero.
								if ( (f_far_Z != f_near_Z) && ((tempZ_Now < f_near_Z) && _offset > 0 || (tempZ_Now > f_far_Z) && _offset < 0))
									{
										temp_Z = tempZ_Now + _offset ;
										pos_Z.localPosition = new Vector3(0,0,temp_Z);
										// Maps z linearly onto the y range: with z bounds 0 and
										// -10 and y bounds 0 and 5, z = -4 gives y = 2.
										temp_Y = (temp_Z - f_near_Z)/(f_far_Z - f_near_Z) * (f_far_Y -f_near_Y) + f_near_Y ;
										pos_Y.localPosition = new Vector3(0,temp_Y,0);
									}
						}
				}
		    
		}

}
