/*
 * Drives the cleaning-level game scripts through small built scenes and checks what each leaves
 * behind: faded dust, removed colliders, removed drag scripts and tools that leave. Each test
 * builds its objects with the Scene base's helpers, calls Play, then feeds pointer drags and
 * advances time with Player.Run or Player.Step before asserting. Spots and Tool build the pieces
 * of the washing test; every other test sets up its own single tool. The Player.Run waits are
 * chosen to land after a given tween or delay, so changing a script's timing can move a check to
 * the wrong moment.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class CleaningTests : Scene
    {
        /// <summary>
        /// Builds two sprite spots 1.5 units either side of a parent group at height y. It returns
        /// only the two children, so callers reach the group, which is what the tools'
        /// check_component points at, through transform.parent.
        /// </summary>
        GameObject[] Spots(string name, float y)
        {
            GameObject group = Obj(name, 0, y);
            GameObject[] spots = { Obj(name + "1", -1.5f, y, group), Obj(name + "2", 1.5f, y, group) };
            foreach (GameObject spot in spots)
            {
                spot.AddComponent<SpriteRenderer>();
                spot.AddComponent<PolygonCollider2D>();
            }
            return spots;
        }

        // A washing tool whose nozzle, a child below it, carries the collision script.
        GameObject Tool<T>(string name, float x, int scriptNumber, GameObject dirt, GameObject scene, GameObject bubbles) where T : Component
        {
            // The tool stands at y 3 and its nozzle child one unit lower at y 2. That is why the
            // washing test drags each tool to one unit above a spot.
            GameObject tool = Obj(name, x, 3);
            tool.AddComponent<T>();
            Up up = tool.AddComponent<Up>();
            // Up and Particles_Run start disabled. The test expects the tool to leave upward only
            // after its wash is done.
            up.enabled = false;
            up.coming_out_obj = tool;
            up.itween_y = 6;
            up.Itween_time = 1;
            Particles_Run run = tool.AddComponent<Particles_Run>();
            run.enabled = false;
            run.Particles1 = bubbles;
            run.Position1 = tool;
            GameObject nozzle = Obj(name + "_nozzle", x, 2, tool);
            nozzle.AddComponent<CircleCollider2D>().radius = 0.2f;
            // ScriptNumber gives this tool's place in the washing order, 0 to 3 as the test passes
            // them. remove_drag points back at the tool, whose drag script the test expects to be
            // gone after the wash.
            CollissionScript wash = nozzle.AddComponent<CollissionScript>();
            wash.check_component = dirt;
            wash.remove_drag = tool;
            wash.OtherGameObject = scene;
            wash.ScriptNumber = scriptNumber;
            wash.itween_time = 0.5f;
            return tool;
        }

        [Fact]
        public void WashingToolsCleanEverySpotInTurnThenNextComesIn()
        {
            // The bubbles particle object sits far off at (20, 20). Spawned copies are later found
            // by the name "bubbles(Clone)".
            GameObject bubbles = Particles("bubbles", 20, 20).gameObject;
            GameObject scene = Obj("3rd_Scene");
            Third_Scene washing = scene.AddComponent<Third_Scene>();
            washing.Particles1 = washing.Particles2 = washing.Particles3 = washing.Particles4 = bubbles;
            washing.tempObjectUse = Obj("marker", 20, -20);
            // LeftRighUpDown[0] becomes the parent of the four tool buttons built below.
            washing.LeftRighUpDown = new[] { Obj("left"), Obj("right"), Obj("up"), Obj("down") };
            GameObject[] mud = Spots("mud", 0), foam = Spots("foam", -3);
            GameObject[] tools =
            {
                Tool<Shower_Drag>("shower", -4, 0, mud[0].transform.parent.gameObject, scene, bubbles),
                Tool<Soup_Drag>("soap", -2, 1, foam[0].transform.parent.gameObject, scene, bubbles),
                Tool<Shower_Drag>("rinse", 2, 2, foam[0].transform.parent.gameObject, scene, bubbles),
                Tool<Cloth_Drag>("cloth", 4, 3, foam[0].transform.parent.gameObject, scene, bubbles),
            };
            GameObject next = Button("next", 4, -6, scene, "Button_Next");
            // The test relies on this Arrays layout: 0 is next, 1 is back, 2 to 5 are the tool
            // buttons (filled by the loop below), and 6 to 9 are the tools in washing order.
            washing.Arrays = new[] { next, Button("back", -4, -6, scene, "Button_Back"), null, null, null, null, tools[0], tools[1], tools[2], tools[3] };
            for (int i = 0; i < 4; i++)
                washing.Arrays[2 + i] = Button("button" + i, -7, 3 - i, scene, "Button" + (i + 1), washing.LeftRighUpDown[0]);
            // These are the type names for the GetComponent(string) checks. The rinse reuses
            // Shower_Drag, so the shower and the rinse carry the same script type.
            string[] drags = { "Shower_Drag", "Soup_Drag", "Shower_Drag", "Cloth_Drag" };
            Play();
            // Six seconds wait out the level's opening before the first drag.
            Player.Run(6);

            for (int i = 0; i < 4; i++)
            {
                GameObject[] spots = i == 0 ? mud : foam;
                // Adding 1 to y puts the nozzle, one unit below the tool, onto each spot as the
                // drag runs from the first spot to the second. For mud[0] at (-1.5, 0), the tool
                // goes to (-1.5, 1) and its nozzle lands at (-1.5, 0).
                Drag(tools[i], spots[0].transform.position + new Vector3(0, 1, 0), spots[1].transform.position + new Vector3(0, 1, 0));
                Player.Run(1);
                foreach (GameObject spot in spots)
                {
                    // One second after the drag, each spot must be fully transparent and have no
                    // collider left.
                    Near(0, spot.GetComponent<SpriteRenderer>().color.a);
                    Assert.Null(spot.GetComponent<Collider2D>());
                }
                // After 2.1 s more, the tool's drag script is removed and the tool is back at y 3
                // at its own x.
                Player.Run(2.1f);
                Assert.Null(tools[i].GetComponent(drags[i]));
                Assert.Equal(new Vector3(tools[i].transform.position.x, 3, 0), tools[i].transform.position);
                Assert.NotNull(GameObject.Find("bubbles(Clone)"));
                // Destroying this clone keeps the next pass's Find from picking up the bubbles of
                // this pass.
                Object.Destroy(GameObject.Find("bubbles(Clone)"));
                // Arrays[3 + i] is the button of tool i + 1, which should now be enabled. After
                // the fourth tool there is no further button to check.
                if (i < 3) Assert.True(washing.Arrays[3 + i].GetComponent<tk2dButton>().enabled);
                Player.Run(2.5f);
                // After 2.5 s more, the tool has left upward to about y 9.
                Near(9, tools[i].transform.position.y);
                // Foam is washed by the soap, the rinse and the cloth in turn. After the soap and
                // after the rinse, its colliders must therefore be back for the next tool.
                if (i == 1 || i == 2) Assert.All(foam, spot => Assert.NotNull(spot.GetComponent<PolygonCollider2D>()));
            }
            // Once all four tools are done, next is expected at x 4, where it was built.
            Near(4, next.transform.position.x);
        }
    
        [Fact]
        public void BroomFadesTheDustOverItsAreaOnlyThenLeaves()
        {
            GameObject area = Obj("area", 0, -2);
            area.AddComponent<SpriteRenderer>();
            // The Renderer stub treats a sprite-less renderer as 1 x 1 times the scale. This 4 x 2
            // area therefore spans x -2 to 2 and y -3 to -1.
            area.transform.localScale = new Vector3(4, 2, 1);
            SpriteRenderer[] dust = { Obj("dust1", -1, -2).AddComponent<SpriteRenderer>(), Obj("dust2", 1, -2).AddComponent<SpriteRenderer>() };
            GameObject broom = Obj("broom", 4, 2);
            AudioSource sound = broom.AddComponent<AudioSource>();
            Broker_Drag sweep = broom.AddComponent<Broker_Drag>();
            sweep.Rects = new[] { area };
            sweep.Dust = new[] { dust[0].gameObject, dust[1].gameObject };
            sweep.color_Value = 0.5f;
            sweep.minus_value = 0.1f;
            sweep.blore_particles = Particles("dust_cloud", 20, 20);
            Up up = broom.AddComponent<Up>();
            up.enabled = false;
            up.coming_out_obj = broom;
            Play();

            // Both points, (4, -2) and (3, -2), lie right of x 2, outside the area. No dust fades,
            // and the broom goes back to (4, 2).
            Drag(broom, new Vector3(4, -2, 0), new Vector3(3, -2, 0));
            Near(1, dust[0].color.a);
            Assert.Equal(new Vector3(4, 2, 0), broom.transform.position);

            Vector3 inside = new Vector3(0.5f, -2, 0);
            // The expected 0.7 is 1 less three times minus_value 0.1, one step for each of the
            // three positions inside the area. Both spots lie in the area, so both fade alike.
            Drag(broom, inside, inside, inside);
            Near(0.7f, dust[0].color.a);
            Near(0.7f, dust[1].color.a);
            // Six more steps of 0.1 would reach 0.1. The test instead expects fading to stop
            // between 0.39 and 0.5, near color_Value 0.5. By then the broom has dropped its drag
            // script, stopped its sound and particles, and enabled Up.
            Drag(broom, inside, inside, inside, inside, inside, inside);
            Assert.InRange(dust[1].color.a, 0.39f, 0.5f);
            Assert.Null(broom.GetComponent<Broker_Drag>());
            Assert.False(sound.isPlaying);
            Assert.False(sweep.blore_particles.isPlaying);
            Assert.True(up.enabled);
        }

        [Theory]
        [InlineData(0, 1f)]
        [InlineData(2, 0.9f)]
        public void BlowerDustsOnlyAtLevelTwo(int level, float alpha)
        {
            // Only level 2 is expected to fade the dust. There the alpha drops once by
            // minus_value, giving 1 - 0.1 = 0.9; at level 0 it stays 1.
            LoadLevel(level);
            GameObject area = Obj("area");
            area.AddComponent<SpriteRenderer>();
            SpriteRenderer dust = Obj("dust").AddComponent<SpriteRenderer>();
            GameObject blower = Obj("blower", 4, 2);
            Blore_Script blow = blower.AddComponent<Blore_Script>();
            blow.Rects = new[] { area };
            blow.Dust = new[] { dust.gameObject };
            blow.minus_value = 0.1f;
            Play();

            // (0.2, 0.2) is inside the unscaled area, which the Renderer stub makes span -0.5 to
            // 0.5 on both axes.
            Drag(blower, new Vector3(0.2f, 0.2f, 0));
            Near(alpha, dust.color.a);
        }

        [Fact]
        public void SpadeCarriesEachLoadToTheBinThenBothLeave()
        {
            GameObject pile = Obj("pile");
            GameObject[] dirt = { Obj("dirt1", -1, 0, pile), Obj("dirt2", 1, 0, pile) };
            foreach (GameObject piece in dirt) piece.AddComponent<PolygonCollider2D>();
            GameObject bin = Obj("dust_bin", 4, -3);
            Collider2D binCollider = bin.AddComponent<PolygonCollider2D>();
            // The bin's collider starts off. The test expects it switched on while the spade holds
            // a load and off again once the load is tipped.
            binCollider.enabled = false;
            GameObject spade = Obj("spade", -4, 3);
            spade.AddComponent<Drag>();
            Spade_Clean clean = spade.AddComponent<Spade_Clean>();
            clean.check_component = pile;
            clean.check_component1 = bin;
            // The scoop is a child 0.5 below the spade. A picked-up load is therefore expected at
            // the spade's position plus (0, -0.5).
            clean.dirty_fix_position = Obj("scoop", -4, 2.5f, spade);
            clean.spade_fix_position = Obj("spade_spot", 2.5f, -1.5f);
            clean.ScriptNumber = 0;
            // Two loads end the job. After the second, both Up scripts are enabled, and
            // Spade_Clean and Drag are gone from the spade.
            clean.CollisionCounterLimit = 2;
            foreach (GameObject go in new[] { spade, bin })
            {
                Up up = go.AddComponent<Up>();
                up.enabled = false;
                up.coming_out_obj = go;
            }
            Play();

            for (int i = 0; i < 2; i++)
            {
                Drag(spade, dirt[i].transform.position);
                // The touched piece is reparented to the spade.
                Assert.Equal(spade.transform, dirt[i].transform.parent);
                Assert.Equal(spade.transform.position + new Vector3(0, -0.5f, 0), dirt[i].transform.position);
                Player.Run(0.1f);
                Assert.True(binCollider.enabled);
                // While the first load is carried, the other piece's collider is off; after the
                // drop it is turned back on.
                if (i == 0) Assert.False(dirt[1].GetComponent<Collider2D>().enabled);

                Drag(spade, bin.transform.position);
                // Dropping on the bin snaps the spade to spade_spot at (2.5, -1.5) and removes its
                // Drag until the tip ends.
                Assert.Equal(new Vector3(2.5f, -1.5f, 0), spade.transform.position);
                Assert.Null(spade.GetComponent<Drag>());
                Player.Run(1.6f);
                // The check uses == rather than Assert.Null, so it goes through
                // UnityEngine.Object's equality, where a destroyed piece compares equal to null.
                Assert.True(dirt[i] == null);
                // At 1.6 s after the drop, the spade is mid-tilt at about 32 degrees. Two seconds
                // later it is level again.
                Near(32.03f, spade.transform.eulerAngles.z);
                Player.Run(2);
                Near(0, spade.transform.eulerAngles.z);
                Assert.False(binCollider.enabled);
                if (i == 0) Assert.True(dirt[1].GetComponent<Collider2D>().enabled);
                if (i == 0) Assert.NotNull(spade.GetComponent<Drag>());
            }
            Assert.True(spade.GetComponent<Up>().enabled);
            Assert.True(bin.GetComponent<Up>().enabled);
            Assert.Null(spade.GetComponent<Spade_Clean>());
            Assert.Null(spade.GetComponent<Drag>());
        }

        [Fact]
        public void BinDraggedOntoDirtTakesItAndStopsDraggingAfterItsLimit()
        {
            GameObject pile = Obj("pile");
            Collider2D dirt = Obj("dirt", 0, 0, pile).AddComponent<PolygonCollider2D>();
            GameObject bin = Obj("bin", 4, -3);
            bin.AddComponent<Drag>();
            DustBin_Script take = bin.AddComponent<DustBin_Script>();
            take.check_component = pile;
            take.spade_fix_position = Obj("bin_spot", -3, -3);
            take.CollisionCounterLimit = 1;
            take.ScriptNumber = 0;
            GameObject rake = Obj("rake", -4, 3);
            rake.AddComponent<Drag>();
            Play();

            // A single drag point near the dirt is enough for it to be expected destroyed at once.
            Drag(bin, new Vector3(0.2f, 0, 0));
            Assert.True(dirt == null);
            // With CollisionCounterLimit 1, the bin keeps its Drag through 1.5 s and loses it by
            // 3.1 s after the take.
            Player.Run(1.5f);
            Assert.NotNull(bin.GetComponent<Drag>());
            Player.Run(1.6f);
            Assert.Null(bin.GetComponent<Drag>());

            // Disable_Drag is expected to strip the rake's Drag within one 0.02 s frame and to
            // remove itself after 1.1 s more.
            rake.AddComponent<Disable_Drag>();
            Player.Step(0.02f);
            Assert.Null(rake.GetComponent<Drag>());
            Player.Run(1.1f);
            Assert.Null(rake.GetComponent<Disable_Drag>());
        }

        [Fact]
        public void DragFollowsThePointerAndCleaningStampsItsMaskAtLevelTwo()
        {
            LoadLevel(2);
            GameObject area = Obj("area");
            area.AddComponent<SpriteRenderer>();
            area.transform.localScale = new Vector3(2, 2, 1);
            GameObject sponge = Obj("sponge", 4, 2);
            Drag_Cleaning cleaning = sponge.AddComponent<Drag_Cleaning>();
            cleaning.Rects = new[] { area };
            cleaning.depth_mask = Obj("mask", 20, 20);
            GameObject ball = Obj("ball", -4, 2);
            ball.AddComponent<Drag>();
            Play();

            // The test steps one 0.02 s frame after each pointer change. The ball follows the
            // pointer to (-3, -1) and returns to its start at (-4, 2) on release.
            Player.Press(OnScreen(ball.transform.position));
            Player.Step(0.02f);
            Player.Move(OnScreen(new Vector3(-3, -1, 0)));
            Player.Step(0.02f);
            Assert.Equal(new Vector3(-3, -1, 0), ball.transform.position);
            Player.Release();
            Player.Step(0.02f);
            Assert.Equal(new Vector3(-4, 2, 0), ball.transform.position);

            // The 2 x 2 area spans -1 to 1, so (0.5, 0.5) is inside it. At level 2, a copy of the
            // mask is expected at exactly that point, and the sponge goes back to (4, 2).
            Drag(sponge, new Vector3(0.5f, 0.5f, 0));
            Assert.Equal(new Vector3(0.5f, 0.5f, 0), GameObject.Find("mask(Clone)").transform.position);
            Assert.Equal(new Vector3(4, 2, 0), sponge.transform.position);
        }
    }
}
