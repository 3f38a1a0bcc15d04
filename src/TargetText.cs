/*
 * At Start, pulls the text's anchors and edges in so that the text stays inside the GoalMask rect.
 * Each side is checked against the room between the parent's edge and the mask's edge, and only
 * sides that would cross are clamped.
 */
using UnityEngine;
using UnityEngine.UI;

public class TargetText : MonoBehaviour
{
    private void Start ()
    {
        RectTransform textRect = GetComponent<RectTransform>();
        RectTransform baseRect = transform.parent.GetComponent<RectTransform>();
        RectTransform mask = GameObject.FindWithTag("GoalMask").GetComponent<RectTransform>();

        // The offsets are copied once and kept up to date, so the later y assignments keep the x
        // changes.
        Vector2 minOffset = textRect.offsetMin;
        Vector2 maxOffset = textRect.offsetMax;

        // maxX is the room from the parent's right edge to the mask's right edge, with the mask
        // centred at the origin. For example, with a parent width of 100 and anchorMax.x of 1.5,
        // the anchor sits 50 past that edge; if maxX is 20, the anchor resets to 1 and offsetMax.x
        // grows by 20.
        float maxX = mask.rect.width/2 - baseRect.anchoredPosition.x - baseRect.rect.width/2;
        if(maxX < (textRect.anchorMax.x - 1) * baseRect.rect.width)
        {
            maxOffset.x += maxX;
            textRect.offsetMax = maxOffset;

            textRect.anchorMax = new Vector2(1, textRect.anchorMax.y);
        }

        float maxY = mask.rect.height/2 - baseRect.anchoredPosition.y - baseRect.rect.height/2;
        if(maxY < (textRect.anchorMax.y - 1) * baseRect.rect.height)
        {
            maxOffset.y += maxY;
            textRect.offsetMax = maxOffset;

            textRect.anchorMax = new Vector2(textRect.anchorMax.x, 1);
        }

        // minX is the room from the mask's left edge to the parent's left edge; a negative
        // anchorMin.x pushes the text past it.
        float minX = baseRect.anchoredPosition.x - baseRect.rect.width/2 + mask.rect.width/2;
        if(minX < -textRect.anchorMin.x * baseRect.rect.width)
        {
            minOffset.x -= minX;
            textRect.offsetMin = minOffset;

            textRect.anchorMin = new Vector2(0, textRect.anchorMin.y);
        }

        float minY = baseRect.anchoredPosition.y - baseRect.rect.height/2 + mask.rect.height/2;
        if(minY < -textRect.anchorMin.y * baseRect.rect.height)
        {
            minOffset.y -= minY;
            textRect.offsetMin = minOffset;

            textRect.anchorMin = new Vector2(textRect.anchorMin.x, 0);
        }
    }
}
