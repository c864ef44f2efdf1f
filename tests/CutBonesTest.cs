/*
 * Takes the bone cutter from its start to its place and then across eight bones in one held press.
 * Along the way it checks the prompt text, the blade switch, the highlighter's triggers, the flip
 * at the fourth bone and the final scales of the cut bones.
 */
using AssemblyCSharp;
using UnityEngine;
using Xunit;

public class CutBonesTest : Scene
{
    [Fact]
    public void CutterTakenPlacedAndEightBonesCutThenBackTextPrompts()
    {
        // BackText's static state survives between tests, so it is reset before the scripts start.
        BackText.reset = true;
        BackText.i = BackText.m = 0;
        Add<Nurse>(new GameObject("nurse"));
        Add<BackText>(new GameObject("backText"));
        Cutter cutter = Add<Cutter>(Obj("cutter", 0, -4));
        cutter.child = cutter.gameObject;
        cutter.dragTo.transform.position = new Vector3(0, -1, 0);
        cutter.cutBlade1 = Obj("blade");
        cutter.cutBlade1.transform.parent = cutter.transform;
        cutter.cutBlade1.transform.localPosition = new Vector3(0, 0, 0);
        cutter.bones = new GameObject[8];
        cutter.bonesTOsetScale = new GameObject[4];
        for (int i = 0; i < 8; i++)
        {
            cutter.bones[i] = Obj("bone" + i, 2 * i - 7, 3);
            cutter.bones[i].transform.localScale = new Vector3(1, 2, 1);
            if (i < 4)
                cutter.bonesTOsetScale[i] = Obj("cutBone" + i, 20, 2 * i);
        }
        Engine.Run(1);
        Assert.StartsWith("Assem", text.text);

        // The press lands 0.3 above and right of the cutter at (0, -4); moving the pointer up by 3
        // brings the cutter to y -1, where its target is.
        Engine.Press(0.3f, -3.7f);
        Assert.Equal("", text.text);
        Engine.MoveTo(0.3f, -0.7f);
        Assert.Equal(-1, cutter.transform.position.y, 3);
        Assert.True(cutter.cutBlade1.activeSelf && !cutter.cutBlade.activeSelf);
        Assert.Equal(1, Count(cutter.cutBlade1, "trigger"));
        for (int i = 0; i < 8; i++)
        {
            Engine.MoveTo(2 * i - 7, 3.3f);
            // At the fourth bone, the cutter's x scale is expected to be -1 one frame later, while
            // the bones to rescale still have x 1.
            if (i == 3)
            {
                Engine.Frame();
                Assert.Equal(-1, cutter.transform.localScale.x);
                Assert.All(cutter.bonesTOsetScale, b => Assert.Equal(1, b.transform.localScale.x));
            }
        }
        Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "7", "8", "back" }, cutter.highlighter.GetComponent<Animator>().triggers);
        Assert.All(cutter.bonesTOsetScale, b => Assert.Equal(new Vector3(0.97f, 2, 0), b.transform.localScale));
        Assert.False(cutter.gameObject.activeSelf);
        Assert.Equal("", text.text);
        Engine.Run(2.5f, true);
        Assert.Equal("Now Gently remove the bones.", text.text);
    }
}
