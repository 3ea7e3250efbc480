/*
 * Shared base for the race HUD. Each frame it turns keyboard or accelerometer input into a
 * motorSteer value, and it forwards pause, continue and restart requests to the RaceManager and
 * opens or closes the pause and result controllers. Setup must run first, because it supplies the
 * RaceManager and the watched motor that pausing, car reset and the application-pause handler
 * read. A pause request from Escape or OnApplicationPause only sets applicationPaused, and the
 * next Update consumes it. Subclasses supply the concrete HUD through the abstract show, fire and
 * help members.
 */
using System.Text;
using UnityEngine;

public abstract class RaceUIBase : AbstractController, ItemSettingWidget.SettingChangedListener,RaceUI ,UserControlInput {

        public enum InputMode
        {
            ScreenMode,
            SensorMode,
            /// <summary>
            /// KEY and GRAVITY are aliases that share the values of ScreenMode and SensorMode, so
            /// either name compares equal to its pair.
            /// </summary>
            KEY = ScreenMode,
            GRAVITY = SensorMode
        };
        public enum HelpStep
        {
            HelpAccel,
            HelpTurn,
            HelpBrake,
            HelpNitro,
            HelpInput
        };
        public GameObject viewPause;
        public GameObject viewSetting;
        public GameObject viewResult;
        public GameObject viewFinishedStatus;
        protected RaceManager raceManager;
        protected MotorPlayer watchMotor;
        protected bool applicationPaused;
        protected InputMode inputMode;
        protected float motorSteer;
        protected abstract void ShowInputScreen();
        protected abstract void ShowInputSensor();

        protected int countDownNum;
        protected float showReset;
        /// <summary>
        /// One builder is reused by every FormatSeconds call and cleared at its start, and each
        /// call returns a new string.
        /// </summary>
        private static StringBuilder tempStr = new StringBuilder();

        private AbstractController pauseController;
        private AbstractController resultController;


        private GameObject finishedView;

        private float steerTime;
        protected RaceUIBase()
        {
        }


        public float MotorSteer
        {
            get
            {
                return this.motorSteer;
            }
        }

        public override void Update()
        {
            // The flag set on an earlier frame is consumed here, so the race pauses one frame
            // after the request and input is not read on that frame.
            if (this.applicationPaused)
            {
                this.applicationPaused = false;
                this.PauseRace();
            }
            else
            {
                if (this.inputMode == InputMode.SensorMode)
                {
                    this.InputSensor();
                }
                else
                {
                    this.InputEditor();
                }
                this.UpdateControls();
                // Escape only raises the flag, so the pause itself happens through PauseRace on
                // the following frame.
                if (Input.GetKeyUp(KeyCode.Escape))
                {
                    this.applicationPaused = true;
                }
            }
        }

        /// <summary>
        /// A non-negative i is written first, followed by three spaces, and a negative i omits it.
        /// sec100 is in hundredths of a second: 12345 gives minutes 2, seconds (12345 - 12000) /
        /// 100 = 3 and hundredths 45, formatted as 02:03.45. A negative sec100 gets a leading minus
        /// and is then formatted by its magnitude.
        /// </summary>
        public static string FormatSeconds(int i, int sec100)
        {
            tempStr.Remove(0, tempStr.Length);
            if (i >= 0)
            {
                tempStr.Append(i);
                tempStr.Append("   ");
            }
            if (sec100 < 0)
            {
                tempStr.Append("-");
                sec100 = -sec100;
            }
            int minutes = sec100 / 6000;
            int seconds = (sec100 - (minutes * 6000)) / 100;
            int hundredths = sec100 % 100;
            // Each field gets a leading zero below 10, and minutes above 99 print with three or
            // more digits.
            if (minutes > 9)
            {
                tempStr.Append(minutes);
            }
            else
            {
                tempStr.Append("0");
                tempStr.Append(minutes);
            }
            tempStr.Append(":");
            if (seconds > 9)
            {
                tempStr.Append(seconds);
            }
            else
            {
                tempStr.Append("0");
                tempStr.Append(seconds);
            }
            tempStr.Append(".");
            if (hundredths > 9)
            {
                tempStr.Append(hundredths);
            }
            else
            {
                tempStr.Append("0");
                tempStr.Append(hundredths);
            }
            return tempStr.ToString();
        }
        public MotorControl RacerCar
        {
            get
            {
                return this.watchMotor;
            }
        }
        public InputMode GetInputMode()
        {
            return this.inputMode;
        }

        public virtual void ShowDangrous(bool show) {
        }


        public abstract void ShowHelp();
        public abstract void StopHelp();
        public abstract void SuspendHelp();
        public abstract void ContinueHelp();

        public abstract void NewLap(int lap);

        public abstract void HideRacingWindow();

        public abstract void NitroFire();
        public abstract void BulletFire();
        public abstract void SuperFire();
        public abstract void MagnetFire();
        public abstract void NextCheckPoint(bool newLap);
        public abstract void ShowSuperProp(RaceConst.RandomProperty prop);
        public abstract void ShowCoinNum(int total, bool coinLimit);
        public abstract void ShowCrashNum(int total);
        public abstract void BiBi(string words,bool boySay);
        public abstract RaceUI_ModeInfo ShowRaceInfo();
        public abstract void HideRaceInfo();
        public abstract void FlashScreen();


        /// <summary>
        /// force applies the mode and calls the matching show method even when it equals the
        /// current one.
        /// </summary>
        protected void SwitchInputMode(InputMode mode, bool force)
        {
            if (force || (mode != this.inputMode))
            {
                this.inputMode = mode;
                if (mode == InputMode.ScreenMode)
                {
                    this.ShowInputScreen();
                }
                else
                {
                    this.ShowInputSensor();
                }
            }
        }

        public void ResetCar()
        {
            this.watchMotor.RecoverFromCrashed();
        }


        public void PauseRace()
        {
            this.raceManager.Pause();
        }

        public void OnSettingBack()
        {
            this.HideSettingWindow();
            this.ShowPauseWindow();
        }



        public void OnSettingChanged(string key, int val)
        {
            Debug.Log("OnSettingChanged:" + key + "=" + val);
        }


        public void SwitchCameraView()
        {
        }

        public void SwitchInputScreen()
        {
            // The choice is stored in GameSettings, and ShowRacingWindow maps it back to the same
            // mode.
            GameSettings.ControlWay = (int)GameSettings.ControlWayEnum.KEY;
            this.SwitchInputMode(InputMode.ScreenMode, false);
        }

        public void SwitchInputSensor()
        {
            GameSettings.ControlWay = (int)GameSettings.ControlWayEnum.GRAVITY;
            this.SwitchInputMode(InputMode.SensorMode, false);
        }

        public virtual void Setup(RaceManager mgr)
        {
            this.raceManager = mgr;
            this.watchMotor = this.raceManager.GetWatchMotor();
        }


        public virtual void Reset()
        {
            this.motorSteer = 0f;
         }

        public void ContinueRace()
        {
            this.HidePauseWindow();
            this.raceManager.Resume();
        }

        /// <summary>
        /// The pause window is removed before the manager restarts, and motorSteer is cleared
        /// afterwards through the virtual Reset, which subclasses may extend.
        /// </summary>
        public void RestartRace()
        {
            this.HidePauseWindow();
            this.raceManager.RestartGame();
            this.Reset();
        }

        public virtual void ShowCountDown(int num)
        {
            this.countDownNum = num;
        }

        public void ShowSettingWindow()
        {
            SettingController.Create(this);
        }

        public void HideSettingWindow()
        {
        }

        public virtual void ShowRacingWindow(bool showGo)
        {
            // Any ControlWay other than KEY selects SensorMode.
            InputMode mode = GameSettings.ControlWay == (int)GameSettings.ControlWayEnum.KEY ? InputMode.ScreenMode : InputMode.SensorMode;
            if (this.inputMode != mode)
            {
                this.SwitchInputMode(mode, false);
            }
        }

        /// <summary>
        /// The cached controller stops a second pause window from being created while one exists,
        /// and HidePauseWindow clears it.
        /// </summary>
        public void ShowPauseWindow()
        {
            if (pauseController == null)
            {
                pauseController = PauseController.Create();
            }
        }

        public void HidePauseWindow()
        {
            if (pauseController != null)
            {
                pauseController.Remove();
                pauseController = null;
            }
        }

        public void ShowFinishedWindow()
        {
            // Calls ShowFinishedWindowImp by name after a one-second delay, and the cached
            // resultController keeps repeated calls from creating a second result window.
            Invoke("ShowFinishedWindowImp", 1);
        }

        public void ShowFinishedWindowImp()
        {
            if (resultController == null)
            {
                resultController = ResultController.Create(raceManager.registers);
            }
        }

        public void HideFinishedWindow()
        {
          if (resultController != null)
            {
                resultController.Remove();
                resultController = null;
            }
        }

        private void InputEditor()
        {
            // Multiplying by its own absolute value keeps the sign and softens small inputs: an
            // axis of 0.5 becomes 0.25, -0.5 becomes -0.25, and ±1 stays ±1.
            this.motorSteer = Input.GetAxis("Horizontal");
            this.motorSteer *= Mathf.Abs(this.motorSteer);
            if (Input.GetKeyDown(KeyCode.N))
            {
                this.NitroFire();
            }
            if (Input.GetKeyDown(KeyCode.B))
            {
                this.SuperFire();
            }
            if (Input.GetKeyDown(KeyCode.M))
            {
                this.MagnetFire();
            }
            if (Input.GetKeyDown(KeyCode.C))
            {
                this.SwitchCameraView();
            }
            if (Input.GetKeyDown(KeyCode.P))
            {
                this.PauseRace();
            }
            // R acts on key release, while the other keys act on press.
            if (Input.GetKeyUp(KeyCode.R))
            {
                this.ResetCar();
            }
        }

        private void InputSensor()
        {
            float x = Input.acceleration.x;
            // Cubing the tilt keeps its sign and flattens small tilts. With the factor 8, x = 0.5
            // gives 1.0 and x = 0.25 gives 0.125, and tilts above 0.5 give values beyond 1.
            this.motorSteer = ((x * x) * x) * 8f;
        }

        protected virtual void UpdateControls()
        {
        }

        private void OnApplicationPause()
        {
            // Only Idle, Ready and Racing raise the flag and stop the sound, and other statuses
            // leave it alone. The race itself is paused by the next Update.
            switch (this.raceManager.Status)
            {
                case RaceStatus.Idle:
                case RaceStatus.Ready:
                case RaceStatus.Racing:
                    this.applicationPaused = true;
                    this.raceManager.sound.OnPauseGame();
                    this.raceManager.sound.StopBackgroundMusic();
                    break;

                default:
                    break;
            }
        }
}
