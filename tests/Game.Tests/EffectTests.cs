/*
 * Checks the game's small effect scripts: one-shot helpers that apply a change and remove
 * themselves, looping effects that must keep moving, pointer followers, and the background-music
 * singleton. Each test adds scripts to bare objects and calls Play. It then advances time with
 * Player.Run, or frame by frame with Player.Step, and reads positions, scales, angles and colours.
 * ComesBack turns one recorded series of readings into a pass or fail for moving away and then
 * returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
            // The delay of 0.5 s plus the time of 1 s means the tween ends at 1.5 s. At 0.75 s it
            // is a quarter second in, so the scale is partway; at 1.6 s it is done.
            effect.Itween_delay = 0.5f;
            Play();

            Player.Run(0.75f);
            Assert.InRange(box.transform.localScale.x, 0, 0.99f);
            Player.Run(0.85f);
            Assert.Equal(new Vector3(1, 1, 1), box.transform.localScale);
            Assert.Null(box.GetComponent<Scale_1>());
        }
    
        [Fact]
        public void KnifeCutsInThenOutAndTestBouncesItsObject()
        {
            GameObject cut = Obj("cut", 0, -1);
            cut.transform.localScale = new Vector3(0, 0, 1);
            GameObject knife = Obj("knife", -6, 0);
            Knife_move move = knife.AddComponent<Knife_move>();
            move.other_obj = cut;
            // The knife is expected to reach (0, 1) by 2.6 s, with the cut at full scale. It then
            // leaves to (10, -1) by 4.2 s.
            move.withy_sale_move = 1;
            GameObject ball = Obj("ball");
            GameObject tester = Obj("tester");
            Test test = tester.AddComponent<Test>();
            test.other_Obj = ball;
            test.itween_x = 0;
            test.itween_y = 2;
            test.itween_x_down = 0;
            test.itween_y_down = 0;
            // The button sends Test1 to tester. The ball is expected to rise to y 2 within 1.55 s,
            // then go back to the down position (0, 0) within 1.6 s more.
            GameObject button = Button("test_button", 0, -4, tester, "Test1");
            Play();

            Player.Run(2.6f);
            Assert.Equal(new Vector3(0, 1, 0), knife.transform.position);
            Assert.Equal(new Vector3(1, 1, 1), cut.transform.localScale);
            Player.Run(1.6f);
            Assert.Equal(new Vector3(10, -1, 0), knife.transform.position);

            Click(button);
            Player.Run(1.55f);
            Assert.Equal(new Vector3(0, 2, 0), ball.transform.position);
            Player.Run(1.6f);
            Assert.Equal(new Vector3(0, 0, 0), ball.transform.position);
        }

        [Fact]
        public void OneShotHelpersApplyTheirChangeAndGo()
        {
            SpriteRenderer hidden = Obj("hidden").AddComponent<SpriteRenderer>();
            hidden.gameObject.AddComponent<Color_0>();
            SpriteRenderer shown = Obj("shown").AddComponent<SpriteRenderer>();
            shown.color = new Color(1, 1, 1, 0);
            Color_1 fadeIn = shown.gameObject.AddComponent<Color_1>();
            fadeIn.direct_itween = 0;
            fadeIn.Itween_time = 1;
            Scale_0 shrink = Obj("shrink").AddComponent<Scale_0>();
            shrink.direct_itween = 0;
            shrink.Itween_time = 1;
            GameObject off = Obj("off");
            off.AddComponent<SetActive_0>();
            GameObject on = Obj("on");
            on.AddComponent<SetActive_1>();
            GameObject popUp = Obj("popup");
            popUp.transform.localScale = new Vector3(0, 0, 1);
            popUp.AddComponent<Enable_PopUp>();
            GameObject popDown = Obj("popdown");
            popDown.AddComponent<Disable_PopUp>();
            // These buttons have no target or message. They only check that Enable_Button and
            // Enable_tk2dbutton switch tk2dButton on.
            GameObject plain = Button("plain", 5, 5, null, null);
            plain.GetComponent<tk2dButton>().enabled = false;
            plain.AddComponent<Enable_Button>();
            GameObject play = Button("play", 5, 5, null, null);
            play.GetComponent<tk2dButton>().enabled = false;
            play.AddComponent<Enable_tk2dbutton>();
            GameObject wheel = Obj("wheel");
            wheel.AddComponent<Rotation1>().zRotation = 90;
            Particles_Run run = Obj("burst").AddComponent<Particles_Run>();
            run.Particles1 = Particles("stars", 20, 20).gameObject;
            run.Position1 = Obj("spot", 1, 2);
            SpriteRenderer picture = Obj("picture").AddComponent<SpriteRenderer>();
            picture.gameObject.AddComponent<Sprite_Change>();
            Play();

            // After 0.5 s, the instant helpers are done and the 1 s fade of shown is partway,
            // between 0.1 and 0.9.
            Player.Run(0.5f);
            Assert.Equal(0, hidden.color.a);
            Assert.InRange(shown.color.a, 0.1f, 0.9f);
            Assert.False(off.activeSelf);
            Assert.True(on.activeSelf);
            Assert.True(plain.GetComponent<tk2dButton>().enabled);
            Assert.True(play.GetComponent<tk2dButton>().enabled);
            Assert.NotNull(play.GetComponent<PlayButtonTween>());
            Assert.Equal(new Vector3(1, 2, 0), GameObject.Find("stars(Clone)").transform.position);
            Assert.Equal("1", picture.sprite.name);
            // By 2.6 s every one-second tween has ended.
            Player.Run(2.1f);
            Assert.Equal(1, shown.color.a);
            Assert.Equal(new Vector3(0, 0, 0), shrink.transform.localScale);
            Assert.Equal(new Vector3(1, 1, 1), popUp.transform.localScale);
            Assert.Equal(new Vector3(0, 0, 1), popDown.transform.localScale);
            Near(90, wheel.transform.eulerAngles.z);
            Component[] gone =
            {
                hidden.GetComponent<Color_0>(), shown.GetComponent<Color_1>(), shrink.GetComponent<Scale_0>(),
                off.GetComponent<SetActive_0>(), on.GetComponent<SetActive_1>(), popUp.GetComponent<Enable_PopUp>(),
                popDown.GetComponent<Disable_PopUp>(), plain.GetComponent<Enable_Button>(), wheel.GetComponent<Rotation1>(),
                run.GetComponent<Particles_Run>(),
            };
            Assert.All(gone, Assert.Null);
        }

        // Moved away from where it started, then back there.
        static void ComesBack(List<float> seen)
        {
            // FindIndex gives -1 when nothing ever moved; index 0 can't match because it compares
            // with itself. For the series 1, 1, 1.2, 1.1, 1.0, moved is 2, and the later 1.0
            // counts as back.
            int moved = seen.FindIndex(v => Math.Abs(v - seen[0]) > 0.01f);
            Assert.True(moved > 0);
            Assert.Contains(seen.Skip(moved), v => Math.Abs(v - seen[0]) < 0.01f);
        }

        [Fact]
        public void LoopingEffectsKeepMovingAndComeBack()
        {
            GameObject arrow = Obj("arrow"), down = Obj("down"), left = Obj("left"), button = Obj("button"), jelly = Obj("jelly"),
                play = Obj("play"), spin = Obj("spin"), wheel = Obj("wheel"), pulse = Obj("pulse"), blink = Obj("blink"), eye = Obj("eye");
            arrow.AddComponent<ArrowEffect>();
            down.AddComponent<DownArrowEffect>();
            left.AddComponent<LeftArrowEffect>();
            button.AddComponent<ButtonEffect>();
            jelly.AddComponent<JallyEffect>();
            play.AddComponent<PlayButtonTween>();
            spin.AddComponent<RotateBy>();
            wheel.AddComponent<Rotation>();
            pulse.AddComponent<ScaleBtnEffect>();
            tk2dSprite blinking = blink.AddComponent<tk2dSprite>();
            blink.AddComponent<BlinkEffect>();
            SpriteRenderer open = eye.AddComponent<SpriteRenderer>();
            SpriteRenderer shut = Obj("lid", 0, 0, eye).AddComponent<SpriteRenderer>();
            eye.AddComponent<Eyes_Script>();
            Play();
            // One frame runs before recording, so the starting values are those after the first
            // frame.
            Player.Step(0.02f);
            Func<float>[] readings =
            {
                () => arrow.transform.localScale.x, () => down.transform.position.y, () => left.transform.position.x,
                () => button.transform.eulerAngles.z, () => jelly.transform.localScale.y, () => play.transform.localScale.x,
                () => pulse.transform.localScale.x, () => spin.transform.eulerAngles.z,
                () => wheel.transform.eulerAngles.z, () => blinking.color.a, () => open.color.a + 2 * shut.color.a,
            };
            List<float>[] seen = readings.Select(r => new List<float> { r() }).ToArray();
            // 1000 frames of 0.02 s cover 20 s of play, giving 1001 readings per series.
            for (int frame = 0; frame < 1000; frame++)
            {
                Player.Step(0.02f);
                for (int i = 0; i < readings.Length; i++) seen[i].Add(readings[i]());
            }

            for (int i = 0; i < 8; i++) ComesBack(seen[i]);
            // More than 900 distinct readings out of 1001 means the wheel keeps turning rather
            // than settling or repeating a few angles.
            Assert.True(seen[8].Distinct().Count() > 900);
            // The blink alpha must take only the values 0 and 1.
            Assert.Equal(new[] { 0f, 1f }, seen[9].Distinct().OrderBy(a => a));
            // open.a + 2 * shut.a tells the two sprites apart when the alphas are 0 or 1. A sum of
            // 1 means only the open eye shows; a sum of 2 means only the lid shows.
            Assert.Contains(1f, seen[10]);
            Assert.Contains(2f, seen[10]);
        }

        [Fact]
        public void MouseFollowersFollowThePointer()
        {
            ParticleSystem trail = Particles("trail");
            trail.gameObject.AddComponent<PaticlesMobility>();
            ParticleSystem glow = Particles("glow");
            glow.gameObject.AddComponent<SortingOrder>().sorting_Order = 7;
            GameObject anchor = Obj("anchor");
            Rigidbody2D anchorBody = anchor.AddComponent<Rigidbody2D>();
            GameObject eye = Obj("eye");
            eye.AddComponent<Rigidbody2D>();
            eye.AddComponent<CircleCollider2D>();
            eye.AddComponent<SpringJoint2D>().connectedBody = anchorBody;
            eye.AddComponent<Eyes_Mobility>().maxStretch = 1;
            Play();

            // With the pointer only moved, the trail follows it and the sorting orders are set.
            // The eye stays on its anchor until a press.
            Player.Move(OnScreen(new Vector3(0.5f, 0, 0)));
            Player.Step(0.02f);
            Assert.Equal(100, trail.renderer.sortingOrder);
            Assert.Equal(7, glow.renderer.sortingOrder);
            Assert.Equal(new Vector2(0.5f, 0), (Vector2)trail.transform.position);
            Assert.Equal(new Vector3(0, 0, 0), eye.transform.position);

            // Two frames after the press, the eye sits at the pointer, 0.5 from the anchor.
            Player.Press(OnScreen(new Vector3(0.5f, 0, 0)));
            Player.Step(0.02f);
            Player.Step(0.02f);
            Assert.Equal(new Vector3(0.5f, 0, 0), eye.transform.position);
            // The pointer is now 3 units from the anchor at the origin. maxStretch 1 holds the eye
            // at (1, 0), while the trail goes all the way to (3, 0).
            Player.Move(OnScreen(new Vector3(3, 0, 0)));
            Player.Step(0.02f);
            Assert.Equal(new Vector3(1, 0, 0), eye.transform.position);
            Assert.Equal(new Vector2(3, 0), (Vector2)trail.transform.position);
        }

        [Fact]
        public void BackgroundMusicSurvivesLevelLoadsAndStaysSingle()
        {
            GameObject music = Obj("music");
            music.AddComponent<BgSoundController>();
            Play();
            // After loading level 3 and one frame, the original music object must still exist; the
            // != check goes through UnityEngine.Object's equality.
            Application.LoadLevel(3);
            Player.Step(0.02f);
            Assert.Equal(3, Application.loadedLevel);
            Assert.True(music != null);

            // A second BgSoundController is expected to be destroyed within a frame, and Instance
            // stays the first one.
            GameObject second = new GameObject("music");
            second.AddComponent<BgSoundController>();
            Player.Step(0.02f);
            Assert.True(second == null);
            Assert.Same(music.GetComponent<BgSoundController>(), BgSoundController.Instance);
        }
    }
}
