using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class EffectTests : Scene
    {
        [Fact]
        public void ScaleOneTweensAfterItsDelayAndRemovesItself()
        {
            GameObject box = Obj("box");
            box.transform.localScale = new Vector3(0, 0, 0);
            Scale_1 effect = box.AddComponent<Scale_1>();
            effect.direct_itween = 0;
            effect.Itween_time = 1;
            effect.Itween_delay = 0.5f;
            Play();

            Player.Run(0.75f);
            Assert.InRange(box.transform.localScale.x, 0, 0.99f);
            Player.Run(0.85f);
            Assert.Equal(new Vector3(1, 1, 1), box.transform.localScale);
            Assert.Null(box.GetComponent<Scale_1>());
        }
    }
}
