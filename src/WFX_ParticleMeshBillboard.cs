/*
 * Makes mesh particles look like camera-facing billboards by rotating a private copy of the
 * renderer's mesh before each camera draws it.
 */
using UnityEngine;

[RequireComponent(typeof(ParticleSystemRenderer))]
public class WFX_ParticleMeshBillboard : MonoBehaviour {
	
	private Mesh mesh;
	
	private Vector3[] vertices;
	private Vector3[] rvertices;
	
	void Awake() {
		// The mesh is cloned so vertex edits leave the shared mesh asset unchanged. vertices keeps
		// the untouched originals.
		mesh = Instantiate(GetComponent<ParticleSystemRenderer>().mesh);
		GetComponent<ParticleSystemRenderer>().mesh = mesh;
		vertices = new Vector3[mesh.vertices.Length];
		for(int i=0; i<vertices.Length; ++i) {
			vertices[i] = mesh.vertices[i];
		}
		
		rvertices = new Vector3[vertices.Length];
	}
	
	
	// when seen, rotate the mesh vertices so it looks the same but as if its particles were billboards
	void OnWillRenderObject() {
		
		if(!mesh || !Camera.current) {
			return;
		}
		
		Quaternion r = Quaternion.LookRotation(Camera.current.transform.forward, Camera.current.transform.up);
		Quaternion ir = Quaternion.Inverse(transform.rotation);
		for(int i=0; i<rvertices.Length; ++i) {
			// Each pass starts from the originals, so rotations never accumulate. It applies the
			// camera rotation, then the inverse object rotation, which the transform cancels when
			// drawing.
			rvertices[i] = r * vertices[i];
			rvertices[i] = ir * rvertices[i];
		}
		
		mesh.vertices = rvertices;
		
	}
}
