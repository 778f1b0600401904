/*
 * Keeps small data holders that pair a Unity object or value with the settings a tween-like step
 * needs. RotateAroundInfo stores a start pose and a pivot, angle and axis. VertexColor reads and
 * writes mesh vertex colours. ExtraData carries one payload, picked by which constructor is
 * called, and leaves the other fields null.
 */
using UnityEngine;

namespace ForMiniItween
{ 
	public class RotateAroundInfo{
		public Vector3 v3_OldPos;
		public Quaternion rotation_Old;
		public bool b_RotateSelf;
		
		public Vector3 v3_Point;
		public float f_Angle;
		public Vector3 v3_Axis;
		/// <summary>
		/// Only copies the arguments in. The old position and rotation are kept beside the pivot,
		/// angle and axis so a caller can rebuild the pose from the start.
		/// </summary>
		public RotateAroundInfo(Vector3 oldPos,Quaternion rotation,bool rotateSelf,Vector3 point,float angle,Vector3 axis){
			this.v3_OldPos = oldPos;
			this.rotation_Old = rotation;
			this.b_RotateSelf = rotateSelf;
			
			this.v3_Point = point;
			this.f_Angle = angle;
			this.v3_Axis = axis;
		}
	}
	public class VertexColor{
		public MeshFilter meshFilter;
		public bool useShared;
		public VertexColor(MeshFilter meshFilter,bool useShared){
			this.meshFilter = meshFilter;
			this.useShared = useShared;
		}
		/// <summary>
		/// Reads only the first vertex colour, as if the mesh were uniformly coloured. A mesh with
		/// no colours gives an empty array, so index 0 throws.
		/// </summary>
		public Color GetColor(){
			if(useShared){
				return meshFilter.sharedMesh.colors[0];
			}else{
				return meshFilter.mesh.colors[0];
			}
		}
		/// <summary>
		/// Writes one colour to every vertex. With useShared the change goes to sharedMesh, so
		/// every filter using that asset sees it. Otherwise Unity's per-filter mesh instance is
		/// changed.
		/// </summary>
		public void SetColor(V4 v4){
			if(useShared){
				Color[] colors = new Color[meshFilter.sharedMesh.vertexCount];
				Color colorValue = v4.ColorValue();
				for(int i = 0;i<meshFilter.sharedMesh.vertexCount;i++){
					colors[i] = colorValue;
				}
				meshFilter.sharedMesh.colors = colors;
			}else{
				Color[] colors = new Color[meshFilter.mesh.vertexCount];
				Color colorValue = v4.ColorValue();
				for(int i = 0;i<meshFilter.mesh.vertexCount;i++){
					colors[i] = colorValue;
				}
				meshFilter.mesh.colors = colors;
			}
		}
	}
	public class ExtraData {
		public MeshAnim meshAnim;
		public RotateAroundInfo rotateAroundInfo;
		public VertexColor vertexColor;
		public AnimationCurve animationCurve;
		
		public ExtraData(MeshAnim meshAnim){
			this.meshAnim = meshAnim;
		}
		public ExtraData(RotateAroundInfo rotateAroundInfo){
			this.rotateAroundInfo = rotateAroundInfo;
		}
		public ExtraData(VertexColor vertexColor){
			this.vertexColor = vertexColor;
		}
		public ExtraData(AnimationCurve animationCurve){
			this.animationCurve = animationCurve;
		}

		public delegate void V4Delegate(V4 v4);
		public event V4Delegate myV4Delegate;
		/// <summary>
		/// Clears the event before subscribing, so the handler passed in is its only subscriber.
		/// </summary>
		public ExtraData(V4Delegate v4Delegate){
			myV4Delegate = null;
			myV4Delegate += v4Delegate;
		}
		/// <summary>
		/// Throws if no handler was ever subscribed, for example when another constructor built
		/// this instance.
		/// </summary>
		public void HandleV4Delegate(V4 v4){
			myV4Delegate(v4);
		}
	}
}
