/*
 * Walks the closing steps. Tapping the handle closes the clamps, and by 5.2 s (but not at 3.5 s)
 * the stitching view replaces the open chest. Then cover, reel and piece are dragged to their
 * targets, and the reel is expected to move only after the cover is in place.
 */
using UnityEngine;
using Xunit;

public class CloseChestTest : Scene
{
    [Fact]
    public void ClampsCloseThenStitchingViewThenCoverReelAndPieceInOrder()
    {
        // ReelDrag keeps p and cover in static fields that outlive a test, so both are cleared
        // first.
        ReelDrag.p = ReelDrag.cover = false;
        HandleClose close = Add<HandleClose>(Obj("handle", 0, -6));
        GameObject[] shown = { Hide(close.stitch), Hide(close.needle), Hide(close.justNeedle) };
        GameObject[] hidden = { close.bg, close.newHeart, close.Clamps, close.nerves, close.ribs };
        CoverDrag cover = Add<CoverDrag>(Obj("cover", -4, 0));
        Hide(cover.dragTo).transform.position = new Vector3(4, 0, 0);
        ReelDrag reel = Add<ReelDrag>(Obj("reel", -4, 3));
        reel.tip.transform.position = new Vector3(4, 3, 0);
        PieceDrag piece = Add<PieceDrag>(Obj("piece", -4, -3));
        Hide(piece.dragTo).transform.position = new Vector3(4, -3, 0);
        piece.pieceChild = piece.gameObject;
        Hide(piece.needle);
        Engine.Frame();

        Engine.Press(0, -6);
        Engine.Release();
        Assert.Equal(1, Count(close.Clamps, "close"));
        Engine.Run(3.5f, true);
        Assert.True(close.Clamps.activeSelf);
        Assert.False(close.stitch.activeSelf);
        Engine.Run(1.7f, true);
        Assert.All(shown, o => Assert.True(o.activeSelf));
        Assert.All(hidden, o => Assert.False(o.activeSelf));

        // Dragged before the cover, the reel is expected back at x -4.
        Drag(-4, 3, 4, 3);
        Assert.Equal(-4, reel.transform.position.x);
        Drag(-4, 0, 4, 0);
        Assert.True(cover.dragTo.activeSelf);
        Assert.False(cover.gameObject.activeSelf);
        Drag(-4, 3, 4, 3);
        Assert.True(reel.dragTo.activeSelf && ReelDrag.cover);
        Drag(-4, -3, 4, -3);
        Assert.True(piece.dragTo.activeSelf && piece.needle.activeSelf);
        Assert.False(piece.gameObject.activeSelf);
    }
}
