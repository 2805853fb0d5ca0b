/*
 * Renders this camera in wireframe while doEffect is set, resetting it after every render.
 */
namespace weldazo {
	using UnityEngine;
	
	public class CameraWireframe : MonoBehaviour {
		
		public bool doEffect;
		void OnPreRender() {
			if (doEffect) {
				
				GL.wireframe = true;
			}
		}
		
		void OnPostRender() {
			GL.wireframe = false;
		}
	}
}
