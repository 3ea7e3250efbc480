/*
 * Static helpers that build and tear down the shared pop-ups: a confirm dialog, a smaller alert,
 * and a loading indicator. Each builder instantiates a prefab from Resources, places it against a
 * tagged scene object, lets the prefab's view set its text and callbacks, and returns the prefab's
 * controller. Dialogs and alerts are pushed onto a caller-supplied controller. The loading
 * indicator is retained instead. The two Remove methods find a live pop-up by tag and destroy it,
 * so they depend on those prefabs carrying the "DialogCommon" or "DialogLoading" tags.
 */
using UnityEngine;
using System;

public class ComponentConstant : MonoBehaviour
{
    /// <summary>
    /// Creates the dialog.
    /// </summary>
    /// <returns>The dialog.</returns>
    /// <param name="commonController">Common controller.</param>
    /// <param name="parent">Parent.</param>
    /// <param name="msg">Message.</param>
    /// <param name="delConfirm">Del confirm.</param>
    /// <param name="delCancel">Del cancel.</param>
    public static DialogCommonController CreateDialog(CommonController commonController, AbstractController parent, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel = null)
    {
        // Resolves the "PanelRoot" object here and passes it on as the panel to place the dialog
        // against. The other overload repeats the lookup only when it gets null.
        return CreateDialog(commonController, GameObject.FindGameObjectWithTag("PanelRoot"), parent, msg, delConfirm, delCancel);
    }

    /// <summary>
    /// Creates the dialog.
    /// </summary>
    /// <returns>The dialog.</returns>
    /// <param name="commonController">Common controller.</param>
    /// <param name="parent">Parent.</param>
    /// <param name="msg">Message.</param>
    /// <param name="delConfirm">Del confirm.</param>
    /// <param name="delCancel">Del cancel.</param>
    public static DialogCommonController CreateDialog(CommonController commonController, GameObject parentPanel, AbstractController parent, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        //生成缩放动画, 设置蒙盘遮罩.
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefabs/View/DialogCommon"));
        // A null panel falls back to the tagged "PanelRoot", so placement always has an anchor.
        if (null == parentPanel)
        {
            parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        // The dialog is parented to the panel's parent, not to the panel itself, which makes it a
        // sibling of that panel.
        obj.transform.parent = parentPanel.transform.parent;
        obj.transform.localPosition = new Vector3(0, 0, 0);
        obj.transform.localScale = new Vector3(1f, 1f, 1f);
        obj.transform.localEulerAngles = parentPanel.transform.localEulerAngles;
        // The view receives the caller's text and callbacks before the controller is pushed, so
        // the dialog is configured by the time the parent sees it.
        obj.GetComponent<DialogCommonView>().InitDialog(commonController, msg, delConfirm, delCancel);
        // With no parent controller, the dialog is still shown and returned but is never pushed.
        if (null != parent)
        {
            parent.PushView(obj.GetComponent<DialogCommonController>());
        }
        return obj.GetComponent<DialogCommonController>();
    }

    /// <summary>
    /// Creates the alert.
    /// </summary>
    /// <returns>The alert.</returns>
    /// <param name="commonController">Common controller.</param>
    /// <param name="msg">Message.</param>
    /// <param name="delConfirm">Del confirm.</param>
    /// <param name="delCancel">Del cancel.</param>
    public static AbstractController CreateAlert(CommonController commonController, AbstractController parent, string msg, UIEventListener.VoidDelegate delConfirm = null, UIEventListener.VoidDelegate delCancel = null)
    {
        //生成缩放动画, 设置蒙盘遮罩.
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefabs/View/DialogCommon"));
        // The alert is always anchored to the tagged "PanelRoot"; unlike CreateDialog, it takes no
        // panel argument.
        GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
        obj.transform.parent = panelRoot.transform.parent;
        obj.transform.localPosition = panelRoot.transform.localPosition;
        // Alerts use half scale, 0.5 against CreateDialog's 1.
        obj.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        obj.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
        obj.GetComponent<DialogCommonView>().InitAlert(commonController, msg, delConfirm, delCancel);
        // parent is used without a null check, so callers must supply a controller.
        parent.PushView(obj.GetComponent<DialogCommonController>());
        return obj.GetComponent<DialogCommonController>();
    }

    /// <summary>
    /// Creates the dialog loading.
    /// </summary>
    /// <returns>The dialog loading.</returns>
    /// <param name="msg">Message.</param>
    public static AbstractController CreateDialogLoading(string msg)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefabs/View/DialogLoading"));
        // The loading prefab gets no parent. It only copies UIRoot's local position, scale and
        // rotation.
        GameObject uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
        obj.transform.localPosition = uiRoot.transform.localPosition;
        obj.transform.localScale = uiRoot.transform.localScale;
        obj.transform.localEulerAngles = uiRoot.transform.localEulerAngles;
        obj.GetComponent<DialogLoadingView>().Init(msg);
        // The loading controller is retained instead of being pushed onto any controller, and
        // RemoveDialogLoading is the matching way to dismiss it.
        obj.GetComponent<DialogLoadingController>().Retain();
        return obj.GetComponent<DialogLoadingController>();
    }

    /// <summary>
    /// Removes the dialog.
    /// </summary>
    /// <returns><c>true</c> success, <c>false</c> otherwise.</returns>
    public static bool RemoveDialog()
    {
        // Only one object tagged "DialogCommon" is found and destroyed per call. If several are
        // open, repeated calls are needed.
        GameObject obj = GameObject.FindGameObjectWithTag("DialogCommon");
        if (null != obj)
        {
            // Unity destroys the object at the end of the current frame, so it can still be found
            // by tag until then.
            UnityEngine.Object.Destroy(obj);
            return true;
        }
        else
        {
            // Returns false when no such pop-up exists, so an extra call does nothing.
            return false;
        }
    }

    /// <summary>
    /// Removes the dialog loading.
    /// </summary>
    /// <returns><c>true</c> success, <c>false</c> otherwise.</returns>
    public static bool RemoveDialogLoading()
    {
        // Same tag-based lookup as RemoveDialog, for the loading prefab.
        GameObject obj = GameObject.FindGameObjectWithTag("DialogLoading");
        if (null != obj)
        {
            UnityEngine.Object.Destroy(obj);
            return true;
        }
        else
        {
            return false;
        }
    }
}
