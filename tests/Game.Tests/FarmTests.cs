/*
 * Drives the farm learning screens with simulated clicks and drags, and checks what each one
 * shows, plays and loads. Each test builds its objects inactive with the Scene helpers, wakes them
 * with Play and advances time with Player. It then clicks or drags and asserts on sprite names,
 * sounds, the number fields of GameManager.Instance, transforms and Application.loadedLevel. Those
 * numbers run from 1 to 5 and match Animals by position, so 3 is Cat and 5 is Sheep. Level 8 is
 * both where the animal counter leads and where the spelling test starts.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class FarmTests : Scene
    {
        /// <summary>
        /// The order matters: a 1-based animal or sound number n means Animals[n - 1], and each
        /// animal's sound object is its name plus "_s".
        /// </summary>
        static readonly string[] Animals = { "Cow", "Horse", "Cat", "Pig", "Sheep" };

        // The objects every Animals Farm learning screen animates and sounds.
        GameObject Screen<T>(string name) where T : Component
        {
            GameObject screen = Obj(name);
            screen.AddComponent<T>();
            foreach (string part in new[] { "text", "2" }) Obj(part);
            // The sprite on this object carries the current number as its name, which the counter
            // and farm tests read back.
            Obj("cow", 0, 1).AddComponent<SpriteRenderer>();
            Sound("Button_sound1");
            Sound("Button_sound2");
            foreach (string animal in Animals) Sound(animal + "_s");
            return screen;
        }

        [Fact]
        public void AnimalCounterStepsWrapsAndOpensSpelling()
        {
            GameObject screen = Screen<Slctn1>("Slctn1");
            GameObject next = Button("next_button", 3, -3, screen, "Next");
            Button("back_button", -3, -3, screen, "Back");
            GameObject number = Button("number", 0, -3, screen, "Animal_Number");
            Play();
            Player.Run(1);
            SpriteRenderer cow = GameObject.Find("cow").GetComponent<SpriteRenderer>();
            AudioSource sound = GameObject.Find("Button_sound1").audio;

            // From 1, two Nexts give 3; three more go to 4 and 5, then wrap to 1.
            Click(next);
            Click(next);
            Assert.Equal("3", cow.sprite.name);
            // Button_sound1 is the sound the Next click plays on this screen.
            Assert.True(sound.isPlaying);
            Click(next);
            Click(next);
            Click(next);
            Assert.Equal(1, GameManager.Instance.animal_number);
            Assert.Equal("1", cow.sprite.name);

            Click(number);
            // The counter's Animal_Number action opens level 8, the spelling level.
            Assert.Equal(8, Application.loadedLevel);
        }
    
        [Fact]
        public void FarmPickerWrapsBackToFiveAndOpensItsFarm()
        {
            GameObject screen = Screen<Slctn2>("Slctn2");
            Button("next_button", 3, -3, screen, "Next");
            GameObject back = Button("back_button", -3, -3, screen, "Back");
            GameObject farm = Button("farm", 0, -3, screen, "Farm_number");
            Play();
            Player.Step(0.02f);

            // Back from the starting 1 wraps to 5 rather than going to 0.
            Click(back);
            Assert.Equal(5, GameManager.Instance.farm_number);
            Assert.Equal("5", GameObject.Find("cow").GetComponent<SpriteRenderer>().sprite.name);
            Click(farm);
            Assert.Equal(6, Application.loadedLevel);
        }

        [Fact]
        public void AnimalSoundsPlayOnlyTheChosenAnimal()
        {
            GameObject screen = Screen<Slctn3>("Slctn3");
            GameObject next = Button("next_button", 3, -3, screen, "Next");
            Button("back_button", -3, -3, screen, "Back");
            Play();
            Player.Step(0.02f);
            // All five sounds start playing first, so the check shows that Next stops the others
            // and does not only start one.
            foreach (string animal in Animals) GameObject.Find(animal + "_s").audio.Play();

            Click(next);
            // Next moves the number from 1 to 2, and Animals[1] is Horse.
            Assert.Equal(2, GameManager.Instance.sound_number);
            foreach (string animal in Animals)
                Assert.Equal(animal == "Horse", GameObject.Find(animal + "_s").audio.isPlaying);
        }

        [Fact]
        public void SpellingSaysTheChosenAnimalWhenItsWordIsFinishedAndBrowsesOn()
        {
            // The level is loaded before the objects are built, and the number is set the way the
            // counter would leave it; 3 is Cat.
            LoadLevel(8);
            GameManager.Instance.animal_number = 3;
            GameObject spelling = Obj("Spelling");
            spelling.AddComponent<Splng>();
            SpriteRenderer picture = Obj("1", -4, -3).AddComponent<SpriteRenderer>();
            foreach (string animal in Animals)
            {
                Obj(animal, 6, 3);
                Sound(animal + "_s");
            }
            GameObject back = Button("back_button", -6, -4, spelling, "Back");
            GameObject next = Button("next_button", 4, -3, spelling, "Next");
            Sound("Button_sound1");
            Sound("Button_sound2");
            // There are nineteen letter slots; the first three take the cat's letters and the next
            // three the pig's, which is why the loop switches animals at i == 3.
            string[] slots = { "cc2", "aa", "tt", "pp", "ii", "gg", "cc", "oo2", "ww", "hh", "oo", "rr", "ss", "ee", "ss2", "hh2", "ee1", "ee2", "pp2" };
            // Nine slots go in a row, 1.1 apart from x = -4.4, and rows are 1.5 apart from y = 3;
            // slot 10 sits at (-3.3, 1.5).
            for (int i = 0; i < slots.Length; i++) Obj(slots[i], -4.4f + 1.1f * (i % 9), 3 - 1.5f * (i / 9)).AddComponent<SpriteRenderer>();
            GameObject[] letters = new GameObject[6];
            for (int i = 0; i < 6; i++)
            {
                // Each letter takes its slot's name minus the first character and is laid out in
                // two rows of three: x is -2, 0 or 2 and y is -1.5 or -3, so letters[1] starts at
                // (0, -1.5).
                letters[i] = Obj(slots[i].Substring(1), 2 * (i % 3) - 2, -1.5f * (1 + i / 3));
                letters[i].AddComponent<Drag2>();
            }
            Play();
            Player.Step(0.02f);
            Assert.Equal("3", picture.sprite.name);
            Assert.Equal(new Vector3(1, 1, 1), GameObject.Find("Cat").transform.localScale);

            AudioSource cat = GameObject.Find("Cat_s").audio, pig = GameObject.Find("Pig_s").audio;
            // A letter dropped away from any slot goes back to where it started.
            Drag(letters[1], 0, 0);
            Assert.Equal(new Vector3(0, -1.5f, 0), letters[1].transform.position);
            for (int i = 0; i < 6; i++)
            {
                // After three letters the cat word is complete and its sound plays; after that
                // sound, Next makes Pig the only animal with an x scale of 1.
                if (i == 3)
                {
                    Assert.True(cat.isPlaying);
                    Player.Run(2.1f);
                    Click(next);
                    foreach (string animal in Animals)
                        Assert.Equal(new Vector3(animal == "Pig" ? 1 : 0, 1, 1), GameObject.Find(animal).transform.localScale);
                }
                // Neither word's sound may play until its last letter lands.
                Assert.False((i < 3 ? cat : pig).isPlaying);
                Vector3 slot = GameObject.Find(slots[i]).transform.position;
                // Released 0.2 off on both axes, the letter must snap exactly onto the slot.
                Drag(letters[i], slot + new Vector3(0.2f, 0.2f, 0));
                Assert.Equal(slot, letters[i].transform.position);
            }
            Assert.True(pig.isPlaying);
            Player.Run(2.1f);
            foreach (string animal in Animals)
                Assert.Equal(animal == "Pig", GameObject.Find(animal + "_s").audio.isPlaying);

            // From Pig at 4, four Backs go to 3, 2 and 1, then wrap to 5 (Sheep) without leaving
            // level 8.
            for (int press = 0; press < 4; press++) Click(back);
            Assert.Equal(8, Application.loadedLevel);
            Assert.Equal("5", picture.sprite.name);
            Assert.Equal(new Vector3(1, 1, 1), GameObject.Find("Sheep").transform.localScale);
        }

        [Fact]
        public void PuzzlePieceSnapsOnlyOnItsOwnSlot()
        {
            LoadLevel(2);
            foreach (string slot in new[] { "11", "22", "33", "44" })
                Obj(slot, 3 * (slot[0] - '1') - 4, 2).AddComponent<SpriteRenderer>();
            AudioSource cat = Sound("Cat_sound");
            GameObject[] pieces = { Obj("1", -4, -3), Obj("2", -1, -3) };
            GameObject arrow = Obj("arrow", 0, -5);
            arrow.AddComponent<SpriteRenderer>();
            foreach (GameObject piece in pieces)
            {
                Drag2 drag = piece.AddComponent<Drag2>();
                drag.Particles = Particles("stars", 20, 20).gameObject;
                drag.Arrow = arrow;
                drag.arrowSelf_position = Obj("hint", 5, -3).transform;
            }
            Play();

            // Slot "11" does not belong to piece 2, so when dropped there it returns to (-1, -3)
            // and no sound plays.
            Drag(pieces[1], -4.2f, 2.1f);
            Assert.Equal(new Vector3(-1, -3, 0), pieces[1].transform.position);
            Assert.False(cat.isPlaying);

            // Dropped on the same point, piece 1 snaps to (-4, 2), plays the cat sound, spawns a
            // clone of its particles and sends the arrow to the hint with a DownArrowEffect.
            Drag(pieces[0], -4.2f, 2.1f);
            Assert.Equal(new Vector3(-4, 2, 0), pieces[0].transform.position);
            Assert.True(cat.isPlaying);
            Assert.NotNull(GameObject.Find("stars(Clone)"));
            Assert.Equal(new Vector3(5, -3, 0), arrow.transform.position);
            Assert.NotNull(arrow.GetComponent<DownArrowEffect>());
            // A piece that has snapped stays where it is when dragged again.
            Drag(pieces[0], 3, -3);
            Assert.Equal(new Vector3(-4, 2, 0), pieces[0].transform.position);
        }

        [Fact]
        public void AnimalIdlesAndBallFollowsItsPath()
        {
            GameObject scene = Obj("Scene2");
            scene.AddComponent<Scene2>();
            string[] parts = { "face", "tongue", "foot_right", "foot_left", "hand_right", "hand_left", "ear_left", "ear_right",
                "heart_left", "heart_right", "eye_left", "eye_right", "tail", "ball_1" };
            foreach (string part in parts) Obj(part);
            GameObject ball = Obj("ball1");
            iTweenPath path = Obj("path").AddComponent<iTweenPath>();
            path.pathName = "Ball_1";
            path.nodes = new[] { new Vector3(2, 0, 0), new Vector3(2, 2, 0) };
            GameObject button = Button("ball_button", 0, -4, scene, "Ball_1");
            Play();

            // The tail wags 7 degrees back and forth.
            float least = 0;
            // Fifty 0.02-second steps cover one second; least starts at 0, so Near passes only if
            // the tail reached -7 within that time.
            for (int i = 0; i < 50; i++)
            {
                Player.Step(0.02f);
                // Maps the 0 to 360 angle onto -180 to 180, so 353 becomes (533 % 360) - 180 = -7.
                float z = (GameObject.Find("tail").transform.eulerAngles.z + 180) % 360 - 180;
                Assert.InRange(z, -7.01f, 7.01f);
                least = System.Math.Min(least, z);
            }
            Near(-7, least);
            Assert.InRange(GameObject.Find("tongue").transform.localScale.y, 1.01f, 1.8f);
            Assert.NotEqual(0, GameObject.Find("face").transform.eulerAngles.z);
            // The hand has not moved after one second but has moved by 6.5 seconds.
            Assert.Equal(Quaternion.identity, GameObject.Find("hand_right").transform.rotation);
            Player.Run(5.5f);
            Assert.NotEqual(Quaternion.identity, GameObject.Find("hand_right").transform.rotation);

            Click(button);
            // The Ball_1 action sets the x scale of the ball_1 object to 0.
            Assert.Equal(0, GameObject.Find("ball_1").transform.localScale.x);
            Player.Run(1 + 5.25f);
            // After 6.25 seconds the ball is about halfway along the path from (2, 0) to (2, 2): x
            // rounds to 2.00 and y to 1.0.
            Assert.Equal(2, ball.transform.position.x, 2);
            Assert.Equal(1, ball.transform.position.y, 1);
        }
    }
}
