using UnityEngine;
using System.IO;
public class IMG2Sprite : MonoBehaviour
{
    private static IMG2Sprite _instance;
   public static IMG2Sprite inst;

    /// <summary>
    /// inst is set in Awake. instance is a separate reference that is found lazily.
    /// </summary>
    void Awake()
    {
        inst = this;
    }
    public static IMG2Sprite instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<IMG2Sprite>();
            }
            return _instance;
        }
    }
    /// <summary>
    /// The pivot sits at the bottom-left corner. A missing or undecodable file gives no sprite.
    /// </summary>
    public Sprite LoadNewSprite(string FilePath, float PixelsPerUnit = 100.0f)
    {
        Texture2D SpriteTexture = LoadTexture(FilePath);
        if (SpriteTexture == null)
            return null;
        Debug.Log("here it is" + FilePath);
        return Sprite.Create(SpriteTexture, new Rect(0, 0, SpriteTexture.width, SpriteTexture.height), new Vector2(0, 0), PixelsPerUnit);
    }
    public Texture2D LoadTexture(string FilePath)
    {
        // Load a PNG or JPG file from disk to a Texture2D
        // Returns null if load fails

        if (File.Exists(FilePath))
        {
            var fileData = File.ReadAllBytes(FilePath);
            // The 2×2 size is only a starting size, because LoadImage resizes the texture to the
            // decoded image.
            var tex = new Texture2D(2, 2);
            if (tex.LoadImage(fileData))
                return tex;
        }
        return null;
    }
}
