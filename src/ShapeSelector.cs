/*
 * Builds one button per game shape from the prefab under this object and shows each cell's lock
 * while its shape is not unlocked. A tap on an unlocked shape makes it current and slides the row
 * to it. Init must run before UpdateCell.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A cell per shape, its lock shown while the shape is locked. A tap on an unlocked one chooses it.
/// </summary>
public class ShapeSelector : MonoBehaviour
{
    public Button cellPrefab;
    public float cellWidth = 100f;

    private Button[] m_cells;

    public void Init()
    {
        m_cells = new Button[Game.shapes.Count];
        for (int i = 0; i < m_cells.Length; i++)
        {
            Shape shape = Game.shapes[i];
            Button cell = Instantiate(cellPrefab);
            cell.name = "Shape" + i;
            cell.transform.SetParent(transform);
            cell.gameObject.SetActive(true);
            // shape is a local declared inside the loop, so each listener keeps its own shape
            // rather than the last one.
            cell.onClick.AddListener(() => OnCellPressed(shape));
            m_cells[i] = cell;
            UpdateCell(i);
        }
    }

    void OnCellPressed(Shape shape)
    {
        if (!Game.IsShapeLocked(shape))
        {
            Game.SetCurrentShape(shape);
            MoveTo(shape.index);
        }
    }

    /// <summary>
    /// With the default width, index 2 moves the row to x = -200.
    /// </summary>
    public void MoveTo(int index)
    {
        ((RectTransform)transform).anchoredPosition = new Vector2(-index * cellWidth, 0f);
    }

    public void UpdateCell(int index)
    {
        m_cells[index].transform.FindChild("lock").gameObject.SetActive(!Game.shapes[index].unlocked);
    }

    public void OnUnlockPressed()
    {
        Shape shape = Game.UnlockRandomShape();
        if (shape != null)
            OnCellPressed(shape);
    }
}
