/*
 * Animates a score flag that falls onto a point and can later collapse under physics. Init caches
 * the transform and text root and wraps every child rigidbody. Place starts the fall, Update
 * moves, spins and scales the flag until the curve ends and then calls the placement callback.
 * Drop hands the bodies to physics, and Hide restores them and parks the flag far below the scene.
 */
using UnityEngine;
using System;
using HandyUtilities;
using UnityEngine.UI;

public class HighscoreFlag : MonoBehaviour
{
    public float rotationSpeed = 180;
    public float dropHeight = 10f;

    public CurvedAnimation anim;
    public CurvedAnimation scaleAnim;

    public Number3D number;

    public Transform cachedTransform { get { return m_transform; }}

    Action onPlace = () => { };
    Transform flagRoot;
    public Text[] texts;

    Transform m_transform;
    Vector3 m_targetPos;
    Vector3 m_dropPos;

    public TextMesh textMesh;

    bool m_placed;
    public bool dropped;

    RigidbodyPos[] m_bodies;

    /// <summary>
    /// Must run before Place, Hide or Update, which use the cached transform, text root and body
    /// list.
    /// </summary>
    public void Init()
    {
        flagRoot = textMesh.transform;
        m_transform = transform;

        Rigidbody[] bodies = GetComponentsInChildren<Rigidbody>();

        m_bodies = new RigidbodyPos[bodies.Length];

        for (int i = 0; i < bodies.Length; i++)
        {
            m_bodies[i] = new RigidbodyPos(bodies[i]);
        }
    }

    public void Hide()
    {
        foreach (var body in m_bodies)
        {
            body.Restore();
        }

        // A y of -1000 moves the flag out of view instead of disabling it.
        cachedTransform.position = new Vector3(0, -1000, 0);
    }

    void Update()
    {
        if (!anim.isPlaying)
            return;

        float t = anim.Step(Time.deltaTime);
        m_transform.position = Vector3.Lerp(m_dropPos, m_targetPos, t);
        m_transform.eulerAngles += Vector3.up * (rotationSpeed * Time.deltaTime);

        float scale = scaleAnim.Step(Time.deltaTime);
        flagRoot.localScale = Vector3.one * scale;

        // Fires once per Place: after the curve stops, Update returns early until the next Play.
        if (!anim.isPlaying)
        {
            m_placed = true;
            onPlace();
        }
    }

    public void SetText(int score, float dir)
    {
        textMesh.text = score.ToString();
    }

    public void Drop()
    {
        dropped = true;
        foreach (var body in m_bodies)
        {
            body.body.isKinematic = false;
        }
    }

    /// <summary>
    /// Starts dropHeight above the target, so point (2, 0, 5) with height 10 begins at (2, 10, 5)
    /// and lerps down as anim steps.
    /// </summary>
    public void Place(Vector3 point, Vector3 euler, Action onPlace)
    {
        this.onPlace = onPlace;
        m_targetPos = point;
        m_dropPos = point + Vector3.up * dropHeight;
        m_transform.position = m_dropPos;
        m_transform.eulerAngles = euler;
        m_placed = false;
        anim.Play();
        scaleAnim.Play();
    }
}
