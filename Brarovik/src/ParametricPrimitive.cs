using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Base of the parametric primitives: holds the shared parameters in pairs (public "_x" set from
/// the inspector or a script, protected "x" last built), the lists a mesh is built from, and the
/// mesh itself. A subclass compares the pairs in Update and rebuilds in ShowMesh.
/// </summary>
public class ParametricPrimitive : MonoBehaviour {
	public enum eAlign { alignX, alignY, alignZ };

	public int _subdivisionsHeight = 1;
	public int _subdivisionsWidth = 1;
	public eAlign _align = eAlign.alignY;
	public bool _invert;
	public bool _invertNormal;
	//Left at 0 so the first Update differs from the public values and builds the mesh
	protected int subdivisionsHeight;
	protected int subdivisionsWidth;
	protected eAlign align = eAlign.alignY;
	protected bool invert;
	protected bool invertNormal;

	protected Vector3 normal;
	protected List<Vector3> newVertices = new List<Vector3> ();
	protected List<Vector3> newNormals = new List<Vector3> ();
	protected List<Vector2> newUV = new List<Vector2> ();
	protected List<int> newTriangles = new List<int> ();
	protected Mesh mesh;
	protected MeshFilter meshFilter;

	/// <summary>
	/// Takes the MeshFilter of the GameObject and gives it a new mesh named after the primitive.
	/// </summary>
	protected void Awake () {
		meshFilter = GetComponent<MeshFilter> ();
		mesh = new Mesh ();
		mesh.name = getName ();
	}

	/// <summary>
	/// Reset the shared parameters to their defaults.
	/// </summary>
	public virtual void Reset () {
		_subdivisionsHeight = 1;
		_subdivisionsWidth = 1;
		_align = eAlign.alignY;
		_invert = false;
		_invertNormal = false;
	}

	/// <summary>
	/// Builds the mesh and applies changes.
	/// </summary>
	public virtual void ShowMesh () {
	}

	protected virtual string getName () {
		return "ParametricPrimitive";
	}
}
