using UnityEngine;

/// <summary>
/// Reads the promo text when it starts. Its first line is the URL of the promo image.
/// </summary>
public class ReadText : MonoBehaviour
{
    private WWW mText;
    private WWW mImage;
    private Sprite mSprite;

    void Start()
    {
        mText = new WWW(Url());
    }

    protected virtual string Url()
    {
        return Constant.SPLASH_URL;
    }

    /// <summary>
    /// Null until the image has loaded, and for good when either download fails.
    /// </summary>
    public Sprite LoadImage()
    {
        if (mSprite == null && mText != null && mText.isDone && mText.error == null)
        {
            if (mImage == null)
            {
                mImage = new WWW(mText.text.Split('\n')[0].Trim());
            }
            if (mImage.isDone && mImage.error == null)
            {
                Texture2D texture = mImage.texture;
                mSprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            }
        }
        return mSprite;
    }
}
