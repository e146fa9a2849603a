/*
 * Scrolls a material's texture offset at a fixed rate per second, and keeps adding to the offset
 * while the renderer is disabled.
 */
using UnityEngine;

public class MaterialMover : MonoBehaviour {

	public int materialIndex;
	public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );
	public string textureName = "_MainTex";

	Vector2 uvOffset = Vector2.zero;

	void LateUpdate() 
	{
		uvOffset += ( uvAnimationRate * Time.deltaTime );
		if( renderer.enabled )
		{
			renderer.materials[ materialIndex ].SetTextureOffset( textureName, uvOffset );
		}
	}
}
