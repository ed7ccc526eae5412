/*
 * Tests of the wash_5_eating scene, where wishes 0 and 1 are fruits in baskets and wish 2 is water
 * from a bowl dragged onto the pony. The wish is drawn when the scene starts, so LoadWishing
 * reloads the scene until a wanted kind comes up, and Serve answers whichever wish is current. The
 * bar is reset before every load because its value lives on GameManager.Instance.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Wash5Tests : Game
{
    static int Wish => GameManager.Instance.fruit_wanted;

    /// <summary>
    /// Maps a wish index to the second child of basket{wish + 1}; only indices 0 and 1 are fruits.
    /// </summary>
    static GameObject Fruit(int wish) => GameObject.Find($"basket{wish + 1}").transform.GetChild(1).gameObject;

    /// <summary>Loads the scene until wash_5's Start draws a wish that fits; the draw is never forced.</summary>
    static void LoadWishing(Func<int, bool> fits)
    {
        // After 200 loads without a fitting wish, the test fails through the exception rather than
        // looping forever.
        for (int tries = 0; tries < 200; tries++)
        {
            GameManager.Instance.fill_amount = 0;
            Load("wash_5_eating");
            if (fits(Wish)) return;
        }
        throw new Exception("no such wish drawn");
    }

    static void Serve()
    {
        // Wishes 0 and 1 are fed at eating_collider2, while wish 2 is answered by the bowl on the
        // pony; Leave then ends the bowl's contact.
        if (Wish < 2) Player.Touch("eating_collider2", Fruit(Wish).name);
        else Player.Touch("pony_collider", "water_bowl");
        Player.Run(4.1f);
        Player.Leave("pony_collider", "water_bowl");
    }

    [Fact]
    public void TheFirstWishUnlocksThatFruitOrTheBowl()
    {
        bool fruitSeen = false, waterSeen = false;
        // Keeps loading until each kind has been seen once; the predicate asks only for the kind
        // still missing.
        while (!fruitSeen || !waterSeen)
        {
            LoadWishing(wish => wish < 2 ? !fruitSeen : !waterSeen);
            var eats = Of<wash_5>("GameObject").eats;
            Assert.Equal(eats[Wish], Of<SpriteRenderer>("eat2").sprite);
            Assert.Equal(Wish == 2, Of<BoxCollider>("water_bowl").enabled);
            Assert.Equal(Wish == 2, Of<BoxCollider>("pony_collider").enabled);
            for (int i = 0; i < 2; i++) Assert.Equal(i == Wish, Fruit(i).GetComponent<BoxCollider>().enabled);
            // A water wish leaves the apple1 (1) sprite empty.
            Assert.Equal(Wish < 2 ? eats[Wish] : null, Of<SpriteRenderer>("apple1 (1)").sprite);
            fruitSeen |= Wish < 2;
            waterSeen |= Wish == 2;
        }
    }

    [Fact]
    public void TheWishedFruitFillsTheBarAndAWaterWishAfterItGivesTheBowlOneDrag()
    {
        // Each pass reloads the scene, feeds one fruit and waits, and stops only when that feeding
        // draws water as the next wish.
        do
        {
            LoadWishing(wish => wish < 2);
            int wish = Wish;
            Player.Touch("eating_collider2", Fruit(wish).name);
            Assert.Equal(0.2f, Of<Image>("loadingBarFront").fillAmount);
            Assert.Equal($"eat{wish + 1}_clone", Fruit(wish).name);
            Player.Run(3.3f);
        } while (Wish != 2);
        Assert.True(Of<BoxCollider>("water_bowl").enabled);
        // Exactly one Drag component is expected on the bowl, not one per wish change.
        Assert.Single(Layout.Named("water_bowl").GetComponents<Drag>());
    }

    [Fact]
    public void TheBowlGivesThePonyADrinkAndComesBack()
    {
        LoadWishing(wish => wish == 2);
        var bowl = Layout.Named("water_bowl");
        Player.Touch("pony_collider", "water_bowl");
        Assert.Equal(0.2f, Of<Image>("loadingBarFront").fillAmount);
        // Touching the pony takes the bowl's Drag away, so the bowl can't be moved while the pony
        // drinks.
        Assert.Null(bowl.GetComponent<Drag>());
        Player.Run(1);
        Assert.Equal(At("water_bowl_pos"), bowl.transform.position);
        Assert.Equal(new Vector3(0.8f, 0.8f, 1), bowl.transform.localScale);
        Assert.False(Layout.Named("pony").activeSelf);
        Assert.True(Layout.Named("drink_pony").activeSelf);
        Assert.True(Of<AudioSource>("drink_s").isPlaying);
        Player.Run(3.6f);
        Assert.True(Layout.Named("pony").activeSelf);
        Assert.False(Layout.Named("drink_pony").activeSelf);
        Assert.Equal(new Vector3(-0.1100001f, 0.48f), bowl.transform.position);
        // The Drag comes back only if the wish drawn after drinking is water again.
        Assert.Equal(Wish == 2 ? 1 : 0, bowl.GetComponents<Drag>().Length);
    }

    [Fact]
    public void OnceTheBarIsFullTheNextServingBringsTheButtons()
    {
        // Any first wish works, because Serve handles both fruit and water.
        LoadWishing(wish => true);
        for (int i = 0; i < 5; i++) Serve();
        // Five servings fill the bar, but the buttons stay in place until the sixth.
        Assert.Equal(8, At("next_button").x);
        Serve();
        Assert.Equal(new Vector3(4.11f, -2.2f), At("next_button"));
        Assert.Equal(new Vector3(-4.12f, -2.2f), At("back_button"));
    }

    [Fact]
    public void NextLoadsDecorationAndBackWash4BothClearingTheBar()
    {
        foreach (var (button, scene) in new[] { (2, "decoration_scene"), (1, "wash_4") })
        {
            GameManager.Instance.fill_amount = 0.4f;
            Press("wash_5_eating", "button", button, scene);
            Assert.Equal(0, GameManager.Instance.fill_amount);
        }
    }

    [Fact]
    public void TheBowlDoesNothingWhileWaterIsNotWished()
    {
        // With a fruit wished, the bowl is dragged and touched to the pony, yet the bar, the pony
        // and the bowl's Drag must all stay unchanged.
        LoadWishing(wish => wish < 2);
        Player.MouseDown("water_bowl");
        Player.Touch("pony_collider", "water_bowl");
        Player.Run(1);
        Assert.Equal(0, Of<Image>("loadingBarFront").fillAmount);
        Assert.True(Layout.Named("pony").activeSelf);
        Assert.NotNull(Of<Drag>("water_bowl"));
    }
}
