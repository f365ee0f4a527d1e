/*
 * Points this object's camera at a new 256×256 ARGB32 render texture with a 16-bit depth buffer
 * and sets that texture as a material's main texture, so the child UI Text it films shows on that
 * material. SetText does nothing until Init has found the Text. The texture is destroyed together
 * with this component.
 */
using UnityEngine;
using UnityEngine.UI;
public class TextCamera : MonoBehaviour {

    public Text Text { get; private set; }
    public RenderTexture RenderTexture { get; private set; }
    public Camera Camera { get; private set; }

    public void Init(Material material)
    {
        Camera = GetComponent<Camera>();
        Text = transform.GetComponentInChildren<Text>();

        RenderTexture = new RenderTexture(256, 256, 16, RenderTextureFormat.ARGB32);
        RenderTexture.Create();
        Camera.targetTexture = RenderTexture;
        material.mainTexture = RenderTexture;
    }

    public void SetText(string text)
    {
        if (Text != null)
        {
            Text.text = text;
        }
    }

    void OnDestroy()
    {
        Destroy(RenderTexture);
    }
}
