// Stand-in for Unity's RectTransform; no layout is computed.
namespace UnityEngine;

public class RectTransform : Transform
{
	public Vector2 anchorMin, anchorMax, offsetMin, offsetMax, anchoredPosition;
	public Rect rect;
}
