using UnityEngine;
using System.Collections.Generic;
using System;

[Serializable]
[ExecuteInEditMode]
[AddComponentMenu("Primitives/TrianglePlane")]
public class ParametricTrianglePlane : ParametricPrimitive {
	public float _height = 1.0f;		//Height of the plane (use this for clean scripting)
	public float _width = 1.0f;			//Width of the plane (use this for clean scripting)
	protected float demiHeight;			//Use this for scripting and calculations
	protected float demiWidth;			//Use this for scripting and calculations
	protected float height = 1.0f;		//Use this for efficient updates
	protected float width = 1.0f;		//Use this for efficient updates
	public int _firstTriangleIndex = 1;
	public int _thirdTriangleIndex = 3;
	protected int firstTriangleIndex = 1;	//How the first triangle is drawn
	protected int thirdTriangleIndex = 3;	//How the third triangle is drawn
	public int _secondTriangleIndex;
	protected int secondTriangleIndex;		//How the second triangle is drawn
	protected Vector3 topLeft;				// topLeft Vertex
	protected Vector3 topRight;				//topRight Vertex
	protected Vector3 bottomLeft;			//bottomLeft Vertex
	protected Vector3 bottomRight;			//bottomRight Vertex
	
	/// <summary>
	/// Default constructor
	/// required as empty so Unity can validate our GameObject when it is imported into a Prefab
	/// </summary>
	public ParametricTrianglePlane () { }
	
	/// <summary>
	/// Update this instance of the prefab with the scripted values.
	/// </summary>
	protected void Update () {
		//If something changed in the inspector
		if (	subdivisionsHeight != _subdivisionsHeight ||
			subdivisionsWidth != _subdivisionsWidth ||
			align != _align ||
			invert != _invert ||
			invertNormal != _invertNormal ||
			width != _width ||
			height != _height ||
			firstTriangleIndex != _firstTriangleIndex ||
			secondTriangleIndex != _secondTriangleIndex ||
			thirdTriangleIndex != _thirdTriangleIndex) {

			//We copy the scriptable object's parameters into the inspector
			subdivisionsHeight = _subdivisionsHeight;
			subdivisionsWidth = _subdivisionsWidth;
			align = _align;
			invert = _invert;
			invertNormal = _invertNormal;
			width = _width;
			height = _height;
			//The index of a triangle cannot be more than 3 since there are only 4 triangles
			if (_firstTriangleIndex < 0 || _firstTriangleIndex > 3) {
				_firstTriangleIndex = 1;
			}
			firstTriangleIndex = _firstTriangleIndex;
			if (_secondTriangleIndex < 0 || _secondTriangleIndex > 3) {
				_secondTriangleIndex = 0;
			}
			secondTriangleIndex = _secondTriangleIndex;
			if (_thirdTriangleIndex < 0 || _thirdTriangleIndex > 3) {
				_thirdTriangleIndex = 3;
			}
			thirdTriangleIndex = _thirdTriangleIndex;
			//Then we show the updated mesh
			ShowMesh ();
		}
	}
	
	/// <summary>
	/// Reset all this instance's values to default non-crashing values. Used when importing (Parsing) a .prefab
	/// </summary>
	public override void Reset(){
		base.Reset ();
		// These match the field initializers, so a reset component draws the same triangle as a
		// new one.
		_height = 1.0f;
		_width = 1.0f;
		_firstTriangleIndex = 1;
		_secondTriangleIndex = 0;
		_thirdTriangleIndex = 3;
	}
	
	/// <summary>
	/// Builds the mesh and applies changes.
	/// </summary>
	public override void ShowMesh () {
		//If we input wrong values, they are corrected instead of crashing unity
		if (subdivisionsWidth < 1){
			subdivisionsWidth = 1;
		}
		if (subdivisionsHeight < 1){
			subdivisionsHeight = 1;
		}
		if (height < 0.0f) {
			height = 0.0f;
		}
		// A width or height of 0 is allowed; Vector3.Normalize then returns zero, so the grid
		// collapses onto a line and the normal becomes zero.
		if (width < 0.0f) {
			width = 0.0f;
		}
		//We calculate the demi dimension for calculations
		demiWidth = width / 2.0f;
		demiHeight = height / 2.0f;
		
		//We calculate the positions of each corner depending on the chosen plane and the inverted parameter
		switch (align) {
		// invert mirrors the plane by negating the width axis; align values other than alignX and
		// alignZ fall back to the XZ plane.
		default:
			topLeft = invert ? new Vector3 (demiWidth, 0.0f, demiHeight) : new Vector3 (-demiWidth, 0.0f, demiHeight);
			topRight = invert ? new Vector3 (-demiWidth, 0.0f, demiHeight) : new Vector3 (demiWidth, 0.0f, demiHeight);
			bottomLeft = invert ? new Vector3 (demiWidth, 0.0f, -demiHeight) : new Vector3 (-demiWidth, 0.0f, -demiHeight);
			bottomRight = invert ? new Vector3 (-demiWidth, 0.0f, -demiHeight) : new Vector3 (demiWidth, 0.0f, -demiHeight);
			break;
		case eAlign.alignX:
			topLeft = invert ? new Vector3 (0.0f, demiHeight, demiWidth) : new Vector3 (0.0f, demiHeight, -demiWidth);
			topRight = invert ? new Vector3 (0.0f, demiHeight, -demiWidth) : new Vector3 (0.0f, demiHeight, demiWidth);
			bottomLeft = invert ? new Vector3 (0.0f, -demiHeight, demiWidth) : new Vector3 (0.0f, -demiHeight, -demiWidth);
			bottomRight = invert ? new Vector3 (0.0f, -demiHeight, -demiWidth) : new Vector3 (0.0f, -demiHeight, demiWidth);
			break;
		case eAlign.alignZ:
			topLeft = invert ? new Vector3 (-demiWidth, demiHeight, 0.0f) : new Vector3 (demiWidth, demiHeight, 0.0f);
			topRight = invert ? new Vector3 (demiWidth, demiHeight, 0.0f) : new Vector3 (-demiWidth, demiHeight, 0.0f);
			bottomLeft = invert ? new Vector3 (-demiWidth, -demiHeight, 0.0f) : new Vector3 (demiWidth, -demiHeight, 0.0f);
			bottomRight = invert ? new Vector3 (demiWidth, -demiHeight, 0.0f) : new Vector3 (-demiWidth, -demiHeight, 0.0f);
			break;
		}
		
		//We obtain the normal
		normal = Vector3.Cross (Vector3.Normalize (topLeft - bottomLeft), Vector3.Normalize (bottomRight - bottomLeft));
		normal = normal * (invertNormal ? -1.0f : 1.0f);

		//We clear all our lists for redundancy
		newVertices.Clear ();
		newTriangles.Clear ();
		newUV.Clear ();
		newNormals.Clear ();
		
		//We clear the meshes before building a new triangle plane
		mesh.Clear ();
		
		//We calculate the distance between two points of our grid.
		float deltaWidth = width / (float)subdivisionsWidth;
		float deltaHeight = height / (float)subdivisionsHeight;
		
		//We calculate the direction of the "vertical" and "horizontal" of each triangle meaning one side of the triangle from its apex
		//Let's say the following triangle: Up: |, Down: X. We calculate the direction of each '|' in every Up triangle from top to bottom, and we calculate the direction of each 'X' of every triangle pointed down from left to right.
		Vector3 perpendicularDirection = Vector3.Normalize (bottomLeft - topLeft);
		Vector3 horizontalDirection = Vector3.Normalize (topRight - topLeft);
		
		//We make all the vertices of our grid
		for (int i = 0; i <= subdivisionsHeight; i++) {
			for (int j = 0; j <= subdivisionsWidth; j++) {
				// Vertex (i, j) lands at index j + i * (subdivisionsWidth + 1); with
				// subdivisionsWidth 2, row 1 column 0 is index 3.
				newVertices.Add (topLeft + j * deltaWidth * horizontalDirection + i * deltaHeight * perpendicularDirection);
				// V runs from 1 on the top row down to 0 on the bottom row.
				newUV.Add (new Vector2 ((float)j / (float)subdivisionsWidth, 1.0f - (float)i / (float)subdivisionsHeight));
				newNormals.Add (normal);
			}
		}
		
		//We go through our mesh top to bottom, and left to right and make all the triangles with our predefined specifications
		for (int i = 0; i < subdivisionsHeight; i++) {
			for (int j = 0; j < subdivisionsWidth; j++) {
				//First triangle 1
				newTriangles.Add (j + ((i + 1) * (subdivisionsWidth + 1)));
				// Swapping the last two indices reverses the winding so the front face follows the
				// flipped normal.
				if (invertNormal) {
					newTriangles.Add (j + 1 + (i * (subdivisionsWidth + 1)));
					newTriangles.Add (j + (i * (subdivisionsWidth + 1)));
				} else {
					newTriangles.Add (j + (i * (subdivisionsWidth + 1)));
					newTriangles.Add (j + 1 + (i * (subdivisionsWidth + 1)));
				}
				
				//Second triangle 2
				newTriangles.Add (j + ((i + 1) * (subdivisionsWidth + 1)));
				if (invertNormal) {
					newTriangles.Add (j + 1 + ((i + 1) * (subdivisionsWidth + 1)));
					newTriangles.Add (j + 1 + (i * (subdivisionsWidth + 1)));
				} else {
					newTriangles.Add (j + 1 + (i * (subdivisionsWidth + 1)));
					newTriangles.Add (j + 1 + ((i + 1) * (subdivisionsWidth + 1)));
				}
				
			}
		}
		//We select which triangles to keep to make our plane containing 0 to 3 triangles
		List<int> indices = new List<int> ();
		indices.Add (firstTriangleIndex);
		indices.Add (secondTriangleIndex);
		indices.Add (thirdTriangleIndex);
		// Only these three values reach the mesh, so the grid triangles built above are dropped.
		// Each value is a vertex index into the row-major grid: a 1x1 grid gives 0 top-left, 1
		// top-right, 2 bottom-left, 3 bottom-right, so the defaults 1, 0, 3 draw top-right,
		// top-left, bottom-right.
		newTriangles = indices;
		//We apply our lists to the mesh
		mesh.vertices = newVertices.ToArray ();
		mesh.triangles = newTriangles.ToArray ();
		mesh.uv = newUV.ToArray ();
		mesh.normals = newNormals.ToArray ();
		meshFilter.mesh = mesh;
	}
	
	protected override string getName(){
		return "ParametricTrianglePlane";
	}
}
