/*
 * Checks HighscoreFlag without a scene. The flag is built by hand from a linear one-second curve,
 * two kinematic body parts and a text mesh, then moved forward with Time.Step. One test follows
 * Place from the drop height down to the target point and its callback. The other lets the bodies
 * fall with Drop and checks that Hide restores them.
 */
using HandyUtilities;
using UnityEngine;
using Xunit;

public class HighscoreFlagTests
{
    static HighscoreFlag MakeFlag()
    {
        Host.Load(System.IO.Path.GetTempPath());
        GameObject root = new GameObject("Flag");
        HighscoreFlag flag = root.AddComponent<HighscoreFlag>();
        AnimationCurve curve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
        flag.anim = new CurvedAnimation { curve = curve, duration = 1f };
        flag.scaleAnim = new CurvedAnimation { curve = curve, duration = 1f };
        // The parts start at y 2, which Hide is later expected to restore.
        for (int i = 0; i < 2; i++)
        {
            GameObject part = new GameObject("Part" + i);
            part.transform.SetParent(root.transform);
            part.transform.position = new Vector3(i, 2f, 0f);
            part.AddComponent<Rigidbody>().isKinematic = true;
        }
        GameObject text = new GameObject("Text");
        text.transform.SetParent(root.transform);
        flag.textMesh = text.AddComponent<TextMesh>();
        flag.Init();
        flag.SetText(120, 1f);
        return flag;
    }

    [Fact]
    public void PlaceDropsTheFlagOntoThePointAndCallsBackOnce()
    {
        HighscoreFlag flag = MakeFlag();
        Assert.Equal("120", flag.textMesh.text);
        int placed = 0;
        // The flag starts at dropHeight and is between ground and that height after 0.5 seconds.
        // After two seconds it rests on the point, and the callback has been called once.
        flag.Place(new Vector3(0f, 0f, 50f), new Vector3(0f, 90f, 0f), () => placed++);
        Assert.Equal(flag.dropHeight, flag.cachedTransform.position.y);
        Time.Step(0.5f);
        Assert.InRange(flag.cachedTransform.position.y, 0.1f, flag.dropHeight - 0.1f);
        Assert.Equal(0, placed);
        for (int i = 0; i < 3; i++)
            Time.Step(0.5f);
        Assert.Equal(0f, flag.cachedTransform.position.y);
        Assert.Equal(50f, flag.cachedTransform.position.z);
        Assert.Equal(1, placed);
    }

    [Fact]
    public void DropLetsTheBodiesGoAndHidePutsThemBack()
    {
        HighscoreFlag flag = MakeFlag();
        Rigidbody[] bodies = flag.GetComponentsInChildren<Rigidbody>();
        flag.Drop();
        Assert.True(flag.dropped);
        Assert.All(bodies, b => Assert.False(b.isKinematic));
        // One body is moved away so that Hide has to put it back at its starting y of 2.
        bodies[1].transform.position = new Vector3(5f, -3f, 0f);
        flag.Hide();
        Assert.All(bodies, b => Assert.True(b.isKinematic));
        Assert.Equal(2f, bodies[1].transform.position.y);
        Assert.Equal(-1000f, flag.cachedTransform.position.y);
    }
}
