// Stand-in for Unity's Material; nothing is rendered.
namespace UnityEngine;

public class Material : Object
{
	public Texture mainTexture;
	public Vector2 mainTextureScale = new Vector2(1, 1), mainTextureOffset;
}
