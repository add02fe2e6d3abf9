/*
 * Tests that load a level or a hand-built scene through Play, send input with Program.Run
 * commands, and check the move stick's axes and knob and the sprites made by the promo loaders.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RuleTests
{
    [Fact]
    public void TheStickGivesTheTouchDirectionClampedAndAReleaseGivesZero()
    {
        Play.Level(1);
        SelftJoy stick = Play.Object("MoveStick").GetComponent<SelftJoy>();
        RectTransform knob = Play.Object("MoveStickKnob").GetComponent<Image>().rectTransform;

        // Pivot 0 at (0, 0): three quarters across and half up.
        Program.Run("press MoveStick 150 100");
        Assert.Equal(0.5f, stick.Horizontal(), 3);
        Assert.Equal(0f, stick.Vertical(), 3);
        Assert.Equal(100f / 3, knob.anchoredPosition.x, 3);

        // Pivot 1 at (200, 200): a quarter across and at the top, (-0.5, 1) clamped to length 1.
        stick.GetComponent<Image>().rectTransform.pivot = new Vector2(1, 1);
        stick.transform.position = new Vector3(200, 200, 0);
        Program.Run("press MoveStick 50 200");
        // The touch gives (-0.5, 1), whose length is about 1.118, so dividing by it gives -0.4472
        // and 0.8944.
        Assert.Equal(-0.4472f, stick.Horizontal(), 3);
        Assert.Equal(0.8944f, stick.Vertical(), 3);
        // Both knob checks expect the axis value times 200/3, so 0.8944 gives about 59.63.
        Assert.Equal(0.8944f * 200 / 3, knob.anchoredPosition.y, 2);

        Program.Run("release MoveStick");
        Assert.Equal(0f, stick.Horizontal());
        Assert.Equal(0f, stick.Vertical());
        Assert.Equal(0f, knob.anchoredPosition.x);
    }

    [Fact]
    public void ThePromoLoaderMakesASpriteOfTheNamedImageOrNullWhenUnreachable()
    {
        Constant.SPLASH_URL = Play.PromoText(40, 30);
        Constant.EXIT_URL = "http://localhost:1/e.txt";
        // This replaces the builder that Play set, so the Promo scene holds only the two loaders.
        PlayerLoop.sceneBuilder = scene =>
        {
            new GameObject("Splash").AddComponent<ReadText>();
            new GameObject("Exit").AddComponent<ReadTextExit>();
        };
        PlayerLoop.LoadScene("Promo");
        ReadText splash = Play.Object("Splash").GetComponent<ReadText>();
        // ReadTextExit is held as a ReadText, so it is checked through the same LoadImage.
        ReadText exit = Play.Object("Exit").GetComponent<ReadTextExit>();

        Sprite sprite = Play.Until(() => splash.LoadImage());
        Assert.Equal(40, sprite.rect.width);
        Assert.Equal(30, sprite.rect.height);
        // A second call returns the same Sprite object rather than a new one.
        Assert.Same(sprite, splash.LoadImage());
        // The test expects port 1 on localhost to be unreachable, so Until polls all 200 times and
        // returns null.
        Assert.Null(Play.Until(() => exit.LoadImage()));
    }
}
