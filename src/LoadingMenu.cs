/*
 * Shows a loading overlay: a transparent backdrop that darkens and a spinning loading image that
 * grows in from nothing, both following the camera each fixed update until the supplied checker
 * returns true. The constructor registers the "LoadingMenu" update, and Destroy replaces it with a
 * "LoadingMenuDestroying" update that shrinks and fades everything before destroying the GUI
 * objects.
 */
using System.Collections.Generic;
using UnityEngine;

public class LoadingMenu {
    public static LoadingMenu instance;
    List<GUIObject> objects;
    /// <summary>
    /// These lists hold each object's full-scale size and offset, so Scale can multiply them by any
    /// factor.
    /// </summary>
    List<Vector2> sizes;
    List<Vector2> positions;
    GUIObject black;
    float allSize;

    public LoadingMenu(Actions.BoolVoid checker, float deltaLayer = 0) {
        objects = new List<GUIObject>();
        sizes = new List<Vector2>();
        positions = new List<Vector2>();

        instance = this;
        black = new GUIImageAlpha("Textures/Black", -0.2f + deltaLayer,
        new Vector2(0, 0) + CameraController.cameraPosition, new Vector2(
        CameraController.widthInMeters, CameraController.heightInMeters),
        true, false);
        black.color = new Color(1, 1, 1, 0);
        black.isClickable = true;

        objects.Add(new GUIImage(
            "Textures/Interface/Loading", -0.1f + deltaLayer, new Vector2(0, 0),
            new Vector2(-1, -1), true
        ));

        foreach (GUIObject gui in objects) {
            sizes.Add(gui.sizeInMeters);
            positions.Add(gui.positionInMeters);
        }

        allSize = 0;
        bool isScaled = false;
        Scale(0);
        UpdateController.AddFixedUpdatable("LoadingMenu", (float f) => {
            // allSize grows by twice the step, so with f = 0.02 it reaches 1 after 50 steps,
            // taking about one second of fixed time.
            allSize += f * 2;
            if (!isScaled) {
                if (allSize > 1f) {
                    allSize = 1f;
                    isScaled = true;
                }
                Scale(allSize);
            }
            objects[0].rotation += f * 50;
            black.color = new Color(1, 1, 1, allSize);
            black.positionInMeters = CameraController.cameraPosition;
            // Destroy is scheduled through Timer rather than called from inside this update.
            if (checker()) {
                UpdateController.Timer(0f, Destroy);
            }
        });
    }

    void Scale(float allSizes) {
        for (int i = 0; i < objects.Count; i++) {
            objects[i].sizeInMeters = sizes[i] * allSizes;
            // Offsets are scaled too, so objects grow outward from the camera position.
            objects[i].positionInMeters = positions[i] * allSizes +
            CameraController.cameraPosition;
        }
    }

    public void Destroy() {
        // A null instance means Destroy already ran, so a repeated call returns early.
        if (instance == null) {
            return;
        }
        allSize = Mathf.Min(allSize, 1f);
        Scale(allSize);
        instance = null;
        UpdateController.RemoveFixedUpdatable("LoadingMenu");
        UpdateController.AddFixedUpdatable("LoadingMenuDestroying", (float f) => {
            allSize -= f * 2;
            if (allSize <= 0) {
                foreach (GUIObject gui in objects) {
                    gui.Destroy();
                }
                black.Destroy();
                UpdateController.RemoveFixedUpdatable("LoadingMenuDestroying");
            } else {
                Scale(allSize);
                // The backdrop fades from 0.7 alpha here, not from the full 1 it reaches while
                // loading.
                black.color = new Color(1, 1, 1, allSize * 0.7f);
                black.positionInMeters = CameraController.cameraPosition;
            }
        });
    }
}
