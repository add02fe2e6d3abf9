/// <summary>
/// The exit panel's promo: ReadText at Constant.EXIT_URL.
/// </summary>
public class ReadTextExit : ReadText
{
    protected override string Url()
    {
        return Constant.EXIT_URL;
    }
}
