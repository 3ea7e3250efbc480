/*
 * Builds the first-race tutorial sequence for TutorialController. It hides the race controls and
 * pickup UI, then fills the step array in display order. The race-mode intro is added only on the
 * first race of the current mode, and the input step only when the gravity sensor is enabled.
 */
using UnityEngine;

public class NewerTutorial : TutorialController
{
    MotorControl targetMotor;

    protected override HelpStepBase[] GetTutorialSteps()
    {
        // Slots left unfilled stay null; SwitchStep treats the first null entry as the end of the
        // tutorial and calls Hide.
        HelpStepBase[] steps = new HelpStepBase[12];

        int index = 0;

        // Runs before any step is created, so every control listed starts hidden.
        init();

        if (GameSettings.GetFirstRaceOfMode(RaceManager.levelConfig.mode))
            steps[index++] = new Help1_RaceMode(tutorialView, 0.5f);

        steps[index++] = new Help2_AutoAccel(tutorialView, 3f);
        steps[index++] = new Help3_Turn(tutorialView, 0f);

        steps[index++] = new Help16_Attack(tutorialView, 4f);
        helpAttack = (Help16_Attack)steps[index - 1];
        steps[index++] = new Help15_Bullet(tutorialView, 4f);
        steps[index++] = new Help17_PickupN(tutorialView, 4f);
        steps[index++] = new Help11_Nitro(tutorialView, 4f);
        steps[index++] = new Help13_Magnent(tutorialView, 780f);
        steps[index++] = new Help12_Super(tutorialView, 4.5f);

        if (GameSettings.GravitySensorEnable)
            steps[index++] = new Help5_Input(tutorialView, 2f);

        return steps;
    }

    void init()
    {
        tutorialView.ShowControl_SwitchInput(false);
        tutorialView.ShowControl_Nitro(false);
        tutorialView.ShowControl_Bullet(false);
        tutorialView.ShowControl_Super(false);
        tutorialView.ShowControl_Magnent(false);
        tutorialView.ShowControl_Turn(false);
        tutorialView.ShowControl_Attack(false);

        RaceManager.instance.Resource.ShowPropManager(false);
        RaceManager.instance.Resource.coinPointContainer.gameObject.SetActive(false);
    }
}
