/*
 * Tests walk the wash_4 scene in order: powder on the pony, then four ear tools one after another,
 * then feeding the fruit the pony wishes for until the loading bar is full, and finally the next
 * and back buttons. Groomed and Feed replay the earlier stages so that each later test starts at
 * the stage it checks. The bar value is read from GameManager.Instance, which these tests treat as
 * state shared across scene loads, so it is cleared or set before each run.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Wash4Tests : Game
{
    /// <summary>
    /// Maps a wish index to the second child of the object b{wish + 1}; for example, wish 0 gives
    /// the second child of "b1".
    /// </summary>
    static GameObject Wished(int wish) => GameObject.Find($"b{wish + 1}").transform.GetChild(1).gameObject;

    static void Groomed()
    {
        Load("wash_4");
        // Clears the bar so that feedings from an earlier test don't count toward this one.
        GameManager.Instance.fill_amount = 0;
        Player.Touch("pony_collider", "powder_tool");
        Player.Run(2.6f);
        // The ear tools must be used in this order, because each one appears only after the
        // previous one is done.
        foreach (var tool in new[] { "ear_tool", "ear_tool (1)", "ear_tool (2)", "ear_tool (3)" })
        {
            Player.Touch("pony_collider", tool);
            Player.Run(3.1f);
        }
    }

    static void Feed()
    {
        // Looks the wished fruit up again on every call, because each feeding draws a new wish.
        Player.Touch("eating_collider2", Wished(GameManager.Instance.fruit_wanted).name);
        Player.Run(3.3f);
    }

    [Fact]
    public void ThePowderClosesTheEyesForTwoSecondsAndUnlocksTheEarTool()
    {
        Load("wash_4");
        Player.Touch("pony_collider", "powder_tool");
        Player.Run(0.5f);
        Assert.False(Of<SpriteRenderer>("powder_tool").enabled);
        Assert.True(Of<Animator>("powder_tool_pos").enabled);
        Assert.True(Of<ParticleSystem>("Steam").isPlaying);
        Assert.True(Of<SpriteRenderer>("close_eyes").enabled);
        Player.Run(2);
        Assert.False(Of<SpriteRenderer>("close_eyes").enabled);
        Assert.True(Of<SpriteRenderer>("eye_brow_top").enabled);
        Assert.True(Of<Animator>("pony_character").enabled);
        Assert.True(Of<BoxCollider>("ear_tool").enabled);
        Assert.True(Of<Animator>("hand (1)").enabled);
    }

    [Fact]
    public void EachEarToolIsReplacedByItsCopyThenTheNextAppears()
    {
        Load("wash_4");
        Player.Touch("pony_collider", "powder_tool");
        Player.Run(2.6f);
        Player.Touch("pony_collider", "ear_tool");
        Player.Run(0.5f);
        // The touched ear tool is gone; its animated copy at ear_tool_pos plays instead.
        Assert.False(GameObject.Find("ear_tool"));
        Assert.True(Of<Animator>("ear_tool_pos").enabled);
        Assert.True(Of<ParticleSystem>("Gud").isPlaying);
        Player.Run(2.6f);
        Assert.False(Layout.Named("ear_tool_pos").activeSelf);
        // Afterwards the copy is hidden at the ear_tool_poss spot, and only the next ear tool in
        // the order is shown.
        Assert.Equal(At("ear_tool_poss"), At("ear_tool_pos"));
        Assert.True(Layout.Named("ear_tool (1)").activeSelf);
        Assert.False(Layout.Named("ear_tool (2)").activeSelf);
    }

    [Fact]
    public void AfterTheLastEarToolOnlyTheWishedFruitIsUnlocked()
    {
        Groomed();
        int wish = GameManager.Instance.fruit_wanted;
        var eats = Of<wash_4>("GameObject").eats;
        // Of the three fruits (indices 0 to 2), only the wished one has its collider enabled.
        for (int i = 0; i < 3; i++) Assert.Equal(i == wish, Wished(i).GetComponent<BoxCollider>().enabled);
        Assert.Equal(eats[wish], Of<SpriteRenderer>("eat2").sprite);
        Assert.Equal(eats[wish], Of<SpriteRenderer>("apple1 (1)").sprite);
        Assert.True(Of<Animator>("think").enabled);
    }

    [Fact]
    public void FeedingTheWishedFruitFillsTheBarAndDrawsANewWish()
    {
        Groomed();
        int wish = GameManager.Instance.fruit_wanted;
        var fruit = Wished(wish);
        Player.MouseDown(fruit.name);
        Player.MouseMove(0, 1);
        Assert.Equal(new Vector3(0, 1), fruit.transform.position);
        Player.Touch("eating_collider2", fruit.name);
        // Unity's bool conversion is false for a destroyed object, so this checks that the fed
        // fruit was destroyed.
        Assert.False(fruit);
        // One feeding adds 0.2, so five feedings reach 1.
        Assert.Equal(0.2f, Of<Image>("loadingBarFront").fillAmount);
        Assert.False(Of<SpriteRenderer>("think").enabled);
        Assert.True(Of<Animator>("open").enabled);
        // A clone now sits in the same slot, and it can't be touched until the next wish is drawn
        // during Run.
        var copy = Wished(wish);
        Assert.Equal($"eat{wish + 1}_clone", copy.name);
        Assert.False(copy.GetComponent<BoxCollider>().enabled);
        Player.Run(3.3f);
        Assert.True(Of<AudioSource>("girl_smile (1)").isPlaying);
        Assert.True(Wished(GameManager.Instance.fruit_wanted).GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void TheBarStopsAtFullAndOnlyThenTheButtonsComeIn()
    {
        Groomed();
        for (int i = 0; i < 5; i++) Feed();
        Assert.Equal(1f, Of<Image>("loadingBarFront").fillAmount);
        // After five feedings the bar is full, but the next button hasn't moved yet.
        Assert.Equal(8, At("next_button").x);
        // A sixth feeding keeps the bar capped at 1 and is the one that brings the buttons in.
        Feed();
        Assert.Equal(1f, GameManager.Instance.fill_amount);
        Assert.Equal(new Vector3(3.84f, -0.9f), At("next_button"));
        Assert.Equal(new Vector3(-2.58f, -0.9f), At("back_button"));
    }

    [Fact]
    public void NextLoadsWash5AndBackWash3BothClearingTheBar()
    {
        Press("wash_4", "next_button", null, "wash_5_eating");
        // The objects named "button" at index 2 and index 1 lead to the next scene and the
        // previous one; each press must also reset the bar that was set to 0.4.
        foreach (var (button, scene) in new[] { (2, "wash_5_eating"), (1, "wash_3") })
        {
            GameManager.Instance.fill_amount = 0.4f;
            Press("wash_4", "button", button, scene);
            Assert.Equal(0, GameManager.Instance.fill_amount);
        }
    }
}
