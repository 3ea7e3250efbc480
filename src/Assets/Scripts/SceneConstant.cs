/*
 * Tracks the current and previous scene numbers and builds a scene by calling the matching
 * controller's Create with the CommonController found on the object tagged CameraBG. ReplaceScene
 * removes the old controller, records where to return to, and creates the new scene;
 * ReplaceLastScene returns to the recorded one. ShowCommonScene instead stores a pending
 * sceneIndex and loads PrimaryScene, and CreateScene clears sceneIndex back to 0.
 */
using System.Collections.Generic;
using UnityEngine;

public class SceneConstant : MonoBehaviour
{
    public enum SceneEnum
    {
        Primary,
        LevelModel,
        Level,
        Car
    }

    private static int sceneLast = 0;
    private static int sceneCurrent = 0;
    public static int sceneIndex = 0;

    public static int SceneLast
    {
        get
        {
            return sceneLast;
        }
    }

    public static void ReplaceScene(AbstractController controller, int? sceneLastVal, int sceneCurrentVal)
    {
        // A null controller is allowed, and then nothing is removed.
        if (null != controller)
            controller.Remove(true);

        if (sceneLastVal != null)
        {
            sceneLast = (int)sceneLastVal;
        }
        else
        {
            // Without an explicit last scene, the one numbered below is assumed: replacing to 2
            // records 1, and replacing to 0 records 0 after clamping.
            sceneLast = sceneCurrentVal - 1;

            if (sceneLast < 0)
                sceneLast = 0;
        }

        sceneCurrent = sceneCurrentVal;

        CreateScene(sceneCurrent);
    }

    public static void ReplaceLastScene(AbstractController controller)
    {
        ReplaceScene(controller, null, sceneLast);
    }

    public static void CreateScene(int scene)
    {
        CommonController common = CommonController;

        // A number outside the enum creates nothing but still resets sceneIndex.
        switch (scene)
        {
            case (int)SceneEnum.Primary:
                PrimaryController.Create(common);

                break;
            case (int)SceneEnum.LevelModel:
                LevelModelController.Create(common);

                break;
            case (int)SceneEnum.Level:
                LevelController.Create(common);

                break;
            case (int)SceneEnum.Car:
                CarController.Create(common);

                break;
        }

        sceneIndex = 0;
    }

    public static void ShowCommonScene(int scene)
    {
        sceneIndex = scene;
        // There is no clamping here, so scene 0 records -1.
        sceneLast = sceneIndex - 1;

        Application.LoadLevel("PrimaryScene");
    }

    public static CommonController CommonController
    {
        get
        {
            GameObject objCamera = GameObject.FindGameObjectWithTag("CameraBG");

            // Returns null when no object is tagged CameraBG, and CreateScene then passes that
            // null to the controller's Create.
            if (null == objCamera)
                return null;

            return objCamera.GetComponent<CommonController>();
        }
    }
}
