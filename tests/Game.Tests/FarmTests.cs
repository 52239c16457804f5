using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class FarmTests : Scene
    {
        [Fact]
        public void AnimalCounterStepsWrapsAndOpensSpelling()
        {
            GameObject screen = Obj("Slctn1");
            screen.AddComponent<Slctn1>();
            GameObject next = Button("next_button", 3, -3, screen, "Next");
            Button("back_button", -3, -3, screen, "Back");
            GameObject number = Button("number", 0, -3, screen, "Animal_Number");
            Obj("text");
            Obj("2");
            SpriteRenderer cow = Obj("cow", 0, 1).AddComponent<SpriteRenderer>();
            AudioSource sound = Sound("Button_sound1");
            Sound("Button_sound2");
            Play();
            Player.Run(1);

            Click(next);
            Click(next);
            Assert.Equal("3", cow.sprite.name);
            Assert.True(sound.isPlaying);
            Click(next);
            Click(next);
            Click(next);
            Assert.Equal(1, GameManager.Instance.animal_number);
            Assert.Equal("1", cow.sprite.name);

            Click(number);
            Assert.Equal(8, Application.loadedLevel);
        }
    }
}
