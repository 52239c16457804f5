/*
 * Plays the exam level built by BuildExam, where Forth_Script is expected to bring in one tool per
 * button press, in order, and to let the patient's reading run before the tool leaves. The fields
 * next, patient, buttons and tools are filled by BuildExam and read by the tests; xUnit makes a
 * new instance for each test, so every test gets fresh ones. Each test calls BuildExam first and
 * waits out the opening with Player.Run(6) before pressing any button. Out-of-turn presses are
 * checked to leave the tool out of view.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class DoctorTests : Scene
    {
        GameObject next, patient;
        readonly GameObject[] buttons = new GameObject[4], tools = new GameObject[4];

        // The exam level: tool buttons on the left, tools on the right, the patient in the middle.
        void BuildExam()
        {
            GameObject sparkles = Particles("sparkles", 20, 20).gameObject;
            GameObject scene = Obj("3rd_Scene");
            Forth_Script exam = scene.AddComponent<Forth_Script>();
            exam.Particles1 = exam.Particles2 = exam.Particles3 = exam.Particles4 = sparkles;
            exam.tempObjectUse = Obj("marker", 20, -20);
            exam.LeftRighUpDown = new[] { Obj("left"), Obj("right"), Obj("up"), Obj("down") };
            patient = Obj("patient");
            patient.AddComponent<SpriteRenderer>();
            patient.transform.localScale = new Vector3(2, 2, 1);
            next = Button("next", 4, -3, scene, "Button_Next");
            GameObject back = Button("back", -4, -3, scene, "Button_Back");
            for (int i = 0; i < 4; i++)
            {
                // Buttons hang under LeftRighUpDown[0] and tools under LeftRighUpDown[1]. Both run
                // 1.5 units apart, from y 3 down to y -1.5.
                buttons[i] = Button("button" + (i + 1), -4, 3 - 1.5f * i, scene, "Button" + (i + 1), exam.LeftRighUpDown[0]);
                tools[i] = Obj("tool" + (i + 1), 4, 3 - 1.5f * i, exam.LeftRighUpDown[1]);
                Up up = tools[i].AddComponent<Up>();
                up.enabled = false;
                up.coming_out_obj = tools[i];
                up.Itween_time = 1;
                up.itween_y = 6;
            }
            // The patient is scaled 2, so by the Renderer stub its box spans -1 to 1 on both axes.
            // All four tools share it as their drop area.
            GameObject[] rects = { patient };
            Thermater_Drag thermometer = tools[0].AddComponent<Thermater_Drag>();
            thermometer.Rects = rects;
            // Each tool is expected to snap to its fix point at (0, 0.5) when dropped on the
            // patient.
            thermometer.fix_position = Obj("fix1", 0, 0.5f);
            StetoScop_Drag stethoscope = tools[1].AddComponent<StetoScop_Drag>();
            stethoscope.Rects = rects;
            stethoscope.fix_position = Obj("fix2", 0, 0.5f);
            Bp_Drag pressure = tools[2].AddComponent<Bp_Drag>();
            pressure.Rects = rects;
            pressure.fix_position = Obj("fix3", 0, 0.5f);
            Injection_Drag injection = tools[3].AddComponent<Injection_Drag>();
            injection.Rects = rects;
            injection.fix_position = Obj("fix4", 0, 0.5f);

            // The reading objects start disabled. Dropping the matching tool on the patient is
            // expected to switch each one on.
            Thermater reading = Obj("red_image").AddComponent<Thermater>();
            reading.enabled = false;
            reading.coming_out_obj = Obj("mercury");
            Heart_Script heart = Obj("heart").AddComponent<Heart_Script>();
            heart.enabled = false;
            heart.coming_out_obj = Obj("pulse");
            heart.gameObject.AddComponent<AudioSource>();
            tools[2].AddComponent<BloodPressure>().enabled = false;
            Injection_Animation shot = tools[3].AddComponent<Injection_Animation>();
            shot.enabled = false;
            shot.other_Obj = Obj("needle");
            shot.other_Obj.AddComponent<tk2dSpriteAnimator>();

            // This is the same Arrays layout as the washing level: next, back, the four buttons,
            // then the four tools.
            exam.Arrays = new[] { next, back, buttons[0], buttons[1], buttons[2], buttons[3], tools[0], tools[1], tools[2], tools[3] };
            Play();
        }

        [Fact]
        public void ThermometerSnapsOnThePatientOrGoesBack()
        {
            BuildExam();
            Player.Run(6);
            Click(buttons[0]);
            Player.Run(3.5f);
            Vector3 home = tools[0].transform.position;
            Near(4, home.x);

            // (2.5, -2.5) lies outside the patient's box, so the thermometer returns home and its
            // reading stays off. (0.3, 0.2) lies inside the box.
            Drag(tools[0], 2.5f, -2.5f);
            Assert.Equal(home, tools[0].transform.position);
            Assert.False(GameObject.Find("red_image").GetComponent<Thermater>().enabled);

            Drag(tools[0], 0.3f, 0.2f);
            Assert.Equal(new Vector3(0, 0.5f, 0), tools[0].transform.position);
            Assert.True(GameObject.Find("red_image").GetComponent<Thermater>().enabled);
        }
    
        [Fact]
        public void ExamTakesEachToolsReadingInTurnThenGoesNext()
        {
            BuildExam();
            Player.Run(6);
            Click(buttons[1]);
            Player.Run(3.5f);
            // Pressing button 2 first is ignored. Tool 2 is still at x 14, ten units right of
            // where it was built; the 3.5 s run gives a tool time to arrive.
            Near(14, tools[1].transform.position.x);

            Click(buttons[0]);
            Player.Run(3.5f);
            Drag(tools[0], 0.3f, 0.2f);
            Player.Run(2);
            // The mercury reaches scale 1 two seconds after the drop. After 10 s more it is
            // destroyed and the thermometer has risen to about y 6.5.
            Near(1, GameObject.Find("mercury").transform.localScale.y);
            Player.Run(10);
            Assert.Null(GameObject.Find("mercury"));
            Near(6.5f, tools[0].transform.position.y);

            // Button 3 out of turn does nothing. Button 2 then brings in the stethoscope, while
            // tool 3 stays at x 14.
            Click(buttons[2]);
            Click(buttons[1]);
            Player.Run(3.5f);
            Near(14, tools[2].transform.position.x);
            Drag(tools[1], 0.3f, 0.2f);
            Player.Run(2);
            Assert.True(GameObject.Find("heart").GetComponent<AudioSource>().isPlaying);
            Player.Run(7);
            Assert.Null(GameObject.Find("heart"));
            Near(6.5f, tools[1].transform.position.y);

            Click(buttons[2]);
            Player.Run(3.5f);
            Drag(tools[2], 0.3f, 0.2f);
            Player.Run(4.5f);
            // 4.5 s after the drop, the pressure tool still holds its place with Up disabled.
            // Three seconds later it has left.
            Assert.False(tools[2].GetComponent<Up>().enabled);
            Player.Run(3);
            Near(6.5f, tools[2].transform.position.y);

            Click(buttons[3]);
            Player.Run(3.5f);
            // While the injection is in use, next sits out at x 10. It is back at x 4 once the
            // shot is done.
            Near(10, next.transform.position.x);
            Drag(tools[3], 0.3f, 0.2f);
            Assert.True(GameObject.Find("needle").GetComponent<tk2dSpriteAnimator>().Playing);
            Player.Run(8);
            // Every tool ends near y 6.5, the same height for all four even though they start at
            // different heights.
            Near(6.5f, tools[3].transform.position.y);
            Near(4, next.transform.position.x);

            // Pressing next ends the exam. LoadsAfter(2f, 1) then checks the level load that
            // follows.
            Click(next);
            LoadsAfter(2f, 1);
        }
    }
}
