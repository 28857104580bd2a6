/*
 * Stretches the sprite at start to exactly fill the main orthographic camera's view, scaling width
 * and height separately.
 */
using UnityEngine;

public class localscale : MonoBehaviour
{
    public SpriteRenderer spriteRenderer;

    void Start()
    {
        float cameraHeight = Camera.main.orthographicSize * 2;
        // An orthographic size of 5 gives height 10; on a 1920x1080 screen the width is about
        // 17.78.
        float cameraWidth = cameraHeight * Screen.width / Screen.height;

        Sprite sprite = spriteRenderer.sprite;
        float spriteWidth = sprite.textureRect.width / sprite.pixelsPerUnit;
        float spriteHeight = sprite.textureRect.height / sprite.pixelsPerUnit;

        spriteRenderer.transform.localScale = new Vector3(cameraWidth / spriteWidth, cameraHeight / spriteHeight);
    }
}
