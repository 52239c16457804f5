/*
 * Checks the main menu, the doctor menu, mode select, the puzzle screens and picture select. Each
 * test builds the screen with the Scene helpers, wakes it with Play, then asserts on timed
 * movement, sounds, particles, the ad state on ShowAds.Instance and which level loads. Loads that
 * happen after a delay are checked with LoadsAfter, which expects level 0 until the delay ends.
 * Tests that loop over several cases call Restart between them, so each case starts from a scene
 * holding only a camera.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class MenuTests : Scene
    {
        [Fact]
        public void MainMenuAnimatesInPlaysMusicRatesAndPlays()
        {
            GameObject menu = Obj("Main");
            menu.AddComponent<Main>();
            Obj("name", 0, 3);
            Obj("chrctr", -6, 2);
            Obj("chrctr1", -3, 2);
            Obj("play", 0, -2);
            Obj("rate", -3, -2);
            Obj("home", 3, -2);
            GameObject play = Button("play1", 0, -6, menu, "Play");
            GameObject rate = Button("rate1", -6, -2, menu, "Rate");
            Button("home1", 6, -2, menu, "Home");
            for (int i = 1; i <= 4; i++) Particles("Bubble_par" + i, 20, 20);
            AudioSource music = Sound("Bg_s");
            Sound("Button_sound");
            Sound("Button_sound1");
            AudioSource rateSound = Sound("Button_sound2");
            Play();

            // By 4.5 seconds each animated object has come to rest on its static counterpart:
            // play1 moves from (0, -6) onto play at (0, -2), and chrctr moves from (-6, 2) to
            // chrctr1's x of -3.
            Player.Run(4.5f);
            Assert.True(music.isPlaying);
            Assert.Equal(new Vector3(0, -2, 0), play.transform.position);
            Assert.Equal(new Vector3(-3, -2, 0), rate.transform.position);
            Assert.Equal(new Vector3(3, -2, 0), GameObject.Find("home1").transform.position);
            Assert.Equal(new Vector3(-3, 2, 0), GameObject.Find("chrctr").transform.position);

            // Rate plays Button_sound2, starts Bubble_par2 and raises it to sorting order 100.
            Click(rate);
            Assert.True(rateSound.isPlaying);
            Assert.True(GameObject.Find("Bubble_par2").particleSystem.isPlaying);
            Assert.Equal(100, GameObject.Find("Bubble_par2").renderer.sortingOrder);
            Click(play);
            Assert.Equal(1, Application.loadedLevel);
        }

        [Fact]
        public void DoctorMenuHidesTheBannerBringsButtonsInTurnAndOpensTheStore()
        {
            GameObject menu = Obj("menu");
            Main_Manue manue = menu.AddComponent<Main_Manue>();
            GameObject sparkles = Particles("sparkles", 20, 20).gameObject;
            // One particle object fills all four particle fields.
            manue.Particles1 = manue.Particles2 = manue.Particles3 = manue.Particles4 = sparkles;
            manue.tempObjectUse = Obj("marker", 20, -20);
            Obj("name", 0, 3).transform.localScale = new Vector3(0, 0, 1);
            manue.Arrays = new[]
            {
                Button("PlayGame", 0, 0, menu, "PlayGame"),
                Button("MoreGame", -3, -2, menu, "MoreGame"),
                Button("RateGame", 3, -2, menu, "RateGame"),
            };
            // The banner is shown before the menu wakes, so the later false check proves that the
            // menu hid it.
            ShowAds.Instance.VisibleAdmobBanner();
            Play();

            // The buttons come back one at a time: at 7 seconds MoreGame is still 10 units left of
            // its (-3, -2) start and is back 3 seconds later, while RateGame stays 10 units to the
            // right until 3 seconds after that.
            Player.Run(7);
            Assert.False(ShowAds.Instance.BannerVisible);
            Assert.Equal(new Vector3(0, 0, 0), manue.Arrays[0].transform.position);
            Assert.Equal(new Vector3(-13, -2, 0), manue.Arrays[1].transform.position);
            Player.Run(3);
            Assert.Equal(new Vector3(-3, -2, 0), manue.Arrays[1].transform.position);
            Assert.Equal(new Vector3(13, -2, 0), manue.Arrays[2].transform.position);
            Player.Run(3);
            Assert.Equal(new Vector3(3, -2, 0), manue.Arrays[2].transform.position);

            // MoreGame's store address is read from console output; the writer is restored in
            // finally, so a failing click cannot leave later tests writing into it.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try { Click(manue.Arrays[1]); }
            finally { Console.SetOut(console); }
            Assert.Contains("https://play.google.com/store/apps/details?id=com.WelveTec.AnimalsFarm", output.ToString());

            Click(manue.Arrays[0]);
            LoadsAfter(2f, 1);
        }

        [Fact]
        public void ModeSelectShowsAdsAndLoadsEachMode()
        {
            // Each mode's name serves as both its button name and its action; Puzzle opens 10,
            // Sounds 11 and Spelling 9.
            foreach (var (mode, level) in new[] { ("Puzzle", 10), ("Sounds", 11), ("Spelling", 9) })
            {
                GameObject select = Obj("Slctn");
                select.AddComponent<Slctn>();
                foreach (string name in new[] { "1", "2", "3", "4", "chrctr", "chrctr1" }) Obj(name);
                for (int i = 1; i <= 5; i++) Particles("Bubble_par" + i, 20, 20);
                GameObject button = Button(mode, 0, -3, select, mode);
                Play();
                // After 3.1 seconds the screen has shown the banner and asked for exactly one
                // interstitial.
                Player.Run(3.1f);
                Assert.True(ShowAds.Instance.BannerVisible);
                Assert.Equal(1, ShowAds.Instance.InterstitialRequests);

                Click(button);
                Assert.Equal(level, Application.loadedLevel);
                Restart();
            }
        }

        /// <summary>
        /// Each row gives a screen type, the level Next opens and the level Back opens; Puzzle1,
        /// for example, goes on to 4 and back to 2.
        /// </summary>
        [Theory]
        [InlineData(typeof(Puzzle), 3, 7)]
        [InlineData(typeof(Puzzle1), 4, 2)]
        [InlineData(typeof(Puzzle2), 5, 3)]
        [InlineData(typeof(Puzzle3), 6, 4)]
        [InlineData(typeof(Puzzle4), 7, 5)]
        [InlineData(typeof(Puzzle5), 2, 6)]
        public void PuzzleScreensHideTheBannerAndLoadTheirNeighbours(Type screenType, int next, int back)
        {
            foreach (var (action, level) in new[] { ("Next", next), ("Back", back) })
            {
                GameObject screen = Obj("puzzle");
                // AddComponent<T> needs its type at compile time, so the parameterless generic
                // overload is found by reflection and closed over screenType.
                typeof(GameObject).GetMethod("AddComponent", Type.EmptyTypes).MakeGenericMethod(screenType).Invoke(screen, null);
                Sound("Button_sound1");
                Sound("Button_sound2");
                GameObject button = Button(action, 0, -3, screen, action);
                // The banner is shown again on each pass, so each screen is seen to hide it.
                ShowAds.Instance.VisibleAdmobBanner();
                Play();
                Player.Step(0.02f);
                Assert.False(ShowAds.Instance.BannerVisible);

                Click(button);
                Assert.Equal(level, Application.loadedLevel);
                Restart();
            }
        }

        [Fact]
        public void NextBackButtonWiresItselfAndLoadsItsSceneAfterTheDelay()
        {
            GameObject go = Obj("next", 2, -3);
            NextBack_Buttons button = go.AddComponent<NextBack_Buttons>();
            // With a one-second delay the stars appear on the click, but level 4 loads only a
            // second later.
            button.press_Delay = 1;
            button.sceneNumber = 4;
            button.Particles = Particles("stars", 20, 20).gameObject;
            Play();
            Player.Step(0.02f);

            Click(go);
            Assert.NotNull(GameObject.Find("stars(Clone)"));
            LoadsAfter(1f, 4);
        }

        [Fact]
        public void PictureSelectWrapsBackToTheLastPictureAndOpensTheChosenOne()
        {
            GameObject screen = Obj("select");
            Selection_Script select = screen.AddComponent<Selection_Script>();
            GameObject sparkles = Particles("sparkles", 20, 20).gameObject;
            select.Particles1 = select.Particles2 = select.Particles3 = select.Particles4 = sparkles;
            select.tempObjectUse = Obj("marker", 20, -20);
            select.Arrays = new GameObject[4];
            for (int i = 0; i < 4; i++)
                select.Arrays[i] = Button("image" + (i + 1), i == 0 ? 0 : 4 * i - 8, i == 0 ? 0 : -3, screen, "Image" + (i + 1));
            Button("button_Next", 6, 0, screen, "ImageIndexPlus");
            GameObject back = Button("button_Back", -6, 0, screen, "ImageIndexMinus");
            Play();

            // Back from the first picture wraps imgCounter to 3, the last of four.
            Click(back);
            Assert.Equal(3, select.imgCounter);
            // After 2.5 seconds the first picture has moved up to y 20 and the fourth sits at the
            // centre.
            Player.Run(2.5f);
            Assert.Equal(20, select.Arrays[0].transform.position.y);
            Assert.Equal(new Vector3(0, 0, 0), select.Arrays[3].transform.position);

            // Clicking the third picture stores 3 and opens level 2, the puzzle level, two seconds
            // later.
            Click(select.Arrays[2]);
            Assert.Equal(3, GameManager.Instance.imageNumber);
            LoadsAfter(2f, 2);
        }
    }
}
