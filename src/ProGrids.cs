/*
 * Draws an editor gizmo grid with 0.25-unit spacing on the world plane that faces an orthographic
 * scene camera, when that camera looks straight along a world axis. OnDrawGizmos picks the plane
 * by comparing the camera's forward vector with six axis directions. For the chosen plane it calls
 * FindGridCenter, which snaps a point in front of the camera to the 0.25 lattice and stores it in
 * gridCenterPos. It then calls CalcScreenSegs, which sizes halfSegs_H and halfSegs_V from the
 * view's world extent. The drawing loops read those shared fields, so both calls must run before
 * each plane is drawn.
 */
using System;
using UnityEngine;

[Serializable]
public class ProGrids : MonoBehaviour
{
    /// <summary>
    /// Gizmo colour for the grid drawn when the camera looks along ±z.
    /// </summary>
    public Color gridLineColor_XY;

    public Color gridLineColor_XZ;

    public Color gridLineColor_YZ;

    /// <summary>
    /// Master switch checked at the top of OnDrawGizmos; the constructor turns it on.
    /// </summary>
    public bool showGrid;

    /// <summary>
    /// Recomputed from camView on every OnDrawGizmos call, so a value set from outside is
    /// overwritten.
    /// </summary>
    public bool drawGrid_XZ;

    public bool drawGrid_XY;

    public bool drawGrid_YZ;

    public bool snapToGrid;

    /// <summary>
    /// Snapped grid origin, copied from nearestSnapPos at the end of FindGridCenter.
    /// </summary>
    public Vector3 gridCenterPos;

    /// <summary>
    /// Number of grid lines on each side of the centre along the plane's horizontal axis, set by
    /// CalcScreenSegs; at least 1 for finite input.
    /// </summary>
    private int halfSegs_H;

    private int halfSegs_V;

    private int visSegs;

    public int[] superUnitSize;

    /// <summary>
    /// Each opposite pair of these unit vectors stands for one axis-aligned view. camView is
    /// matched against them with Unity's Vector3 ==, which allows only a tiny difference, so a
    /// tilted camera matches none of them.
    /// </summary>
    private Vector3 rightRotation;

    private Vector3 leftRotation;

    private Vector3 topRotation;

    private Vector3 bottomRotation;

    private Vector3 frontRotation;

    private Vector3 backRotation;

    /// <summary>
    /// World-space forward direction of the current camera, written in OnDrawGizmos only for an
    /// orthographic camera and also read by FindGridCenter.
    /// </summary>
    public Vector3 camView;

    public Vector3 gridObjPos;

    public Vector3 nearestSnapPos;

    public ProGrids()
    {
        showGrid = true;
        superUnitSize = new int[] { 10, 10, 10, 12 };
        rightRotation = Vector3.left;
        leftRotation = Vector3.right;
        topRotation = Vector3.down;
        bottomRotation = Vector3.up;
        frontRotation = Vector3.back;
        backRotation = Vector3.forward;
    }

    /// <summary>
    /// Starts from the camera position and moves it 10 units along the view direction when the view
    /// is axis-aligned, then rounds each coordinate to the nearest multiple of 0.25. Example: a
    /// camera at (1.1, 20, -3.3) looking along (0, -1, 0) gives (1.1, 10, -3.3), which rounds to
    /// (1.0, 10, -3.25).
    /// </summary>
    public virtual void FindGridCenter()
    {
        if (Camera.current)
        {
            nearestSnapPos = Camera.current.transform.position;
            if (camView == rightRotation || camView == leftRotation)
            {
                nearestSnapPos.x = nearestSnapPos.x + 10 * camView.x;
            }
            if (camView == backRotation || camView == frontRotation)
            {
                nearestSnapPos.z = nearestSnapPos.z + 10 * camView.z;
            }
            if (camView == topRotation || camView == bottomRotation)
            {
                nearestSnapPos.y = nearestSnapPos.y + 10 * camView.y;
            }
        }
        // Without a current camera, this only re-rounds the previous nearestSnapPos.
        nearestSnapPos.x = 0.25f * Mathf.Round(nearestSnapPos.x / 0.25f);
        nearestSnapPos.y = 0.25f * Mathf.Round(nearestSnapPos.y / 0.25f);
        nearestSnapPos.z = 0.25f * Mathf.Round(nearestSnapPos.z / 0.25f);
        gridCenterPos = nearestSnapPos;
    }

    /// <summary>
    /// axisIndex 0, 1 and 2 select the XZ, XY and YZ planes. Any other value leaves both distances
    /// at 0, which gives 1 half-segment each way.
    /// </summary>
    public virtual void CalcScreenSegs(int axisIndex)
    {
        // Maps the screen corners (0,0) and (pixelWidth,pixelHeight) to world space; for an
        // orthographic camera the resulting extent does not depend on the z passed.
        Vector3 topLeftCam = Camera.current.ScreenToWorldPoint(Vector3.zero);
        Vector3 bottomRightCam = Camera.current.ScreenToWorldPoint(new Vector3(Camera.current.pixelWidth, Camera.current.pixelHeight, 0));
        float distH = 0;
        float distV = 0;
        if (axisIndex == 0)
        {
            distH = topLeftCam.x - bottomRightCam.x;
            distV = topLeftCam.z - bottomRightCam.z;
        }
        else if (axisIndex == 1)
        {
            distH = topLeftCam.x - bottomRightCam.x;
            distV = topLeftCam.y - bottomRightCam.y;
        }
        else if (axisIndex == 2)
        {
            distH = topLeftCam.z - bottomRightCam.z;
            distV = topLeftCam.y - bottomRightCam.y;
        }
        // Takes the absolute value, since the sign of the corner difference depends on the
        // camera's orientation.
        if (!(distH >= 0))
        {
            distH *= -1;
        }
        if (!(distV >= 0))
        {
            distV *= -1;
        }
        // Half the span in 0.25 steps, rounded, plus one so the lines reach past the screen edge;
        // e.g. a 12-unit span gives round(24) + 1 = 25.
        halfSegs_H = ((int)(Mathf.Round(distH / 0.25f * 0.5f) + 1));
        halfSegs_V = ((int)(Mathf.Round(distV / 0.25f * 0.5f) + 1));
    }

    public virtual void OnDrawGizmos()
    {
        if (showGrid)
        {
            // All three flags are cleared on each call, so a perspective camera or a tilted
            // orthographic camera draws nothing.
            drawGrid_YZ = false;
            drawGrid_XY = false;
            drawGrid_XZ = false;
            if (Camera.current.orthographic)
            {
                camView = Camera.current.transform.TransformDirection(Vector3.forward);
                if (camView == rightRotation || camView == leftRotation)
                {
                    drawGrid_YZ = true;
                }
                if (camView == backRotation || camView == frontRotation)
                {
                    drawGrid_XY = true;
                }
                if (camView == topRotation || camView == bottomRotation)
                {
                    drawGrid_XZ = true;
                }
            }
            if (drawGrid_XZ)
            {
                FindGridCenter();
                CalcScreenSegs(0);
                Gizmos.color = gridLineColor_XZ;
                visSegs = 10;
                {
                    // Draws one line along +z for each x step from -halfSegs_H to halfSegs_H
                    // inclusive, giving 2*halfSegs_H+1 lines, each 2*halfSegs_V*0.25 long and
                    // starting halfSegs_V*0.25 before the centre.
                    for (float i = halfSegs_H * -1; i < halfSegs_H + 1; i += 1)
                    {
                        Gizmos.DrawRay(new Vector3(gridCenterPos.x + (i) * 0.25f, gridCenterPos.y, gridCenterPos.z - halfSegs_V * 0.25f), Vector3.forward * halfSegs_V * 2 * 0.25f);
                    }
                }
                {
                    // Cross lines along +x, one per z step, covering the same rectangle.
                    for (float k = halfSegs_V * -1; k < halfSegs_V + 1; k += 1)
                    {
                        Gizmos.DrawRay(new Vector3(gridCenterPos.x - halfSegs_H * 0.25f, gridCenterPos.y, gridCenterPos.z + (k) * 0.25f), Vector3.right * halfSegs_H * 2 * 0.25f);
                    }
                }
            }
            if (drawGrid_XY)
            {
                FindGridCenter();
                CalcScreenSegs(1);
                Gizmos.color = gridLineColor_XY;
                {
                    for (float j = halfSegs_H * -1; j < halfSegs_H + 1; j += 1)
                    {
                        Gizmos.DrawRay(new Vector3(gridCenterPos.x + (j) * 0.25f, gridCenterPos.y - halfSegs_V * 0.25f, gridCenterPos.z), Vector3.up * halfSegs_V * 2 * 0.25f);
                    }
                }
                {
                    for (float k = halfSegs_V * -1; k < halfSegs_V + 1; k += 1)
                    {
                        Gizmos.DrawRay(new Vector3(gridCenterPos.x - halfSegs_H * 0.25f, gridCenterPos.y + (k) * 0.25f, gridCenterPos.z), Vector3.right * halfSegs_H * 2 * 0.25f);
                    }
                }
            }
            if (drawGrid_YZ)
            {
                FindGridCenter();
                CalcScreenSegs(2);
                Gizmos.color = gridLineColor_YZ;
                {
                    // In this plane the horizontal count steps along z and the vertical count
                    // steps along y.
                    for (float k = halfSegs_H * -1; k < halfSegs_H + 1; k += 1)
                    {
                        Gizmos.DrawRay(new Vector3(gridCenterPos.x, gridCenterPos.y - halfSegs_V * (0.25f), gridCenterPos.z + (k) * 0.25f), Vector3.up * halfSegs_V * 2 * 0.25f);
                    }
                }
                {
                    for (float k = halfSegs_V * -1; k < halfSegs_V + 1; k += 1)
                    {
                        Gizmos.DrawRay(new Vector3(gridCenterPos.x, gridCenterPos.y + (k) * (0.25f), gridCenterPos.z - halfSegs_H * 0.25f), Vector3.forward * halfSegs_H * 2 * 0.25f);
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
