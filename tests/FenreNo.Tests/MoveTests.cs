/*
 * Checks the form's moving controls by driving the running program through FormHost. Each form
 * test chooses a target, clears the simulator records, acts as a user would (clicks, raised mouse
 * events, or text files the form reads), and then checks either the pose in the form's
 * CurrentTarget field or the float records the form sends to the simulator. Every class in the
 * "Form" collection shares one form. So the tests that switch on joystick, voice, animation or
 * smart move switch them off again in a finally block, and later tests start from the usual mode.
 * The last test calls TeleRobotSmartMove directly, without the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FenreNo.Tests
{
    /// <summary>
    /// Jobs 4 to 8: step buttons, end-effector icons, joystick, voice, animated and smart moves.
    /// </summary>
    [Collection("Form")]
    public class MoveTests
    {
        /// <summary>
        /// The collection fixture, which xUnit creates once and passes to every test class in the
        /// "Form" collection. Targets, records and control states therefore carry over between
        /// tests.
        /// </summary>
        readonly FormHost Host;

        public MoveTests(FormHost Host)
        {
            this.Host = Host;
        }

        /// <summary>
        /// Reads the form's CurrentTarget field by reflection on each call, off the form's thread,
        /// so it gives whichever target the form holds at that moment.
        /// </summary>
        TeleRobotTarget Current()
        {
            return Host.Get<TeleRobotTarget>("CurrentTarget");
        }

        /// <summary>
        /// Chooses an object with its pose known, sends nothing else.
        /// </summary>
        TeleRobotTarget ChooseObject(string Name)
        {
            Host.ChooseTarget("radioButton_Other", Name);
            Host.Do(() => Host.Get<RadioButton>("radioButton_DirectGo").Checked = true);
            // The records that choosing the target causes are dropped only after the form has
            // cleared the target's IfDataUpdated flag. A later WaitRecord then sees only what the
            // test's own action sends.
            FormHost.WaitFor(() => !Current().IfDataUpdated);
            Host.ClearRecords();
            return Current();
        }

        [Fact]
        public void StepButtonsMoveAJointOrAnAxisByItsIncrement()
        {
            Host.ChooseTarget("radioButton_Arm", "大臂");
            Host.Do(() => Host.Get<RadioButton>("radioButton_Angle").Checked = true);
            // Read before the click, so the expected value is the old angle plus the box's
            // increment of 5. For example, 30 would become 35 in value 1 of the record with code
            // 98 and ID 1.
            float Angle2 = Current().TargetData.Data.Arm.Angle_2;
            Host.ClearRecords();
            Host.Click("button_StepMoveV2");
            Assert.Equal(Angle2 + 5, FormHost.At(Host.WaitRecord(14, 98, 1, 0), 1));

            float Angle1 = Current().TargetData.Data.Arm.Angle_1;
            Host.ClearRecords();
            // A press held for a second repeats the step. Angle_1 must fall by at least two steps,
            // and by a whole number of 5-degree steps: from 0, a hold reaching -15 passes because
            // 15 % 5 is 0.
            Host.Raise("button_StepMoveV1R", "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Thread.Sleep(1000);
            Host.Raise("button_StepMoveV1R", "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            float Held = Current().TargetData.Data.Arm.Angle_1;
            Assert.True(Held <= Angle1 - 10, "held -5 steps reached " + Held + " from " + Angle1);
            Assert.Equal(0, (Angle1 - Held) % 5);

            TeleRobotTarget Object = ChooseObject("货架");
            float X = Object.TargetData.Data.Pos_X;
            // For an object, the increment box of V1 moves Pos_X. The sent record (code 100, ID
            // 10) carries the new X as value 0.
            float Step = float.Parse(Host.Text("textBox_StepMoveDeltaV1"));
            Host.Click("button_StepMoveV1");
            Assert.Equal(X + Step, FormHost.At(Host.WaitRecord(14, 100, 10, 0), 0));
        }

        [Fact]
        public void AZeroOrUnreadableIncrementTurnsItsStepButtonsOff()
        {
            Host.ChooseTarget("radioButton_Arm", "大臂");
            // Setting Text does not validate the box, so the test raises OnValidated as leaving
            // the box would. Only the V3 pair is switched off; V4 keeps its buttons.
            Host.Do(() => Host.Get<TextBox>("textBox_StepMoveDeltaV3").Text = "0");
            Host.Raise("textBox_StepMoveDeltaV3", "OnValidated", EventArgs.Empty);
            Assert.False(Host.Do(() => Host.Get<Button>("button_StepMoveV3").Enabled || Host.Get<Button>("button_StepMoveV3R").Enabled));
            Assert.True(Host.Do(() => Host.Get<Button>("button_StepMoveV4").Enabled));
            Host.Do(() => Host.Get<TextBox>("textBox_StepMoveDeltaV3").Text = "5");
            Host.Raise("textBox_StepMoveDeltaV3", "OnValidated", EventArgs.Empty);
            Assert.True(Host.Do(() => Host.Get<Button>("button_StepMoveV3").Enabled && Host.Get<Button>("button_StepMoveV3R").Enabled));
        }

        [Fact]
        public void IconsMoveAndTurnTheEndEffectorInItsOwnFrame()
        {
            TeleRobotTarget Object = ChooseObject("载荷");
            // The pose order is X, Y, Z, Rz, Ry, Rx, so the object is turned 90 degrees about Z.
            Object.TargetData.Data.SetPosOrient(6000, 3000, -2000, 90, 0, 0);
            Host.Click("button_EndMoveStepForward");
            byte[] Record = Host.WaitRecord(14, 100, 9, 0);
            // Turned 90 degrees about Z, its forward is the scene's +Y.
            Assert.Equal(6000, FormHost.At(Record, 0), 1);
            Assert.Equal(3100, FormHost.At(Record, 1), 1);
            Host.ClearRecords();
            Host.Click("button_EndRotateTwistLeft");
            // Value 3 is Rz. One twist left takes it from 90 to 92, checked to one decimal.
            Assert.Equal(92, FormHost.At(Host.WaitRecord(14, 100, 9, 0), 3), 1);

            Host.ClearRecords();
            Host.Raise("button_EndMoveStepUp", "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Thread.Sleep(1000);
            Host.Raise("button_EndMoveStepUp", "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            // The hold is judged from the pose the form keeps, not from records. A second of
            // holding must lift Z by at least 200 from -2000.
            Assert.True(Object.TargetData.Data.Pos_Z >= -2000 + 200, "held up reached " + Object.TargetData.Data.Pos_Z);
        }

        [Fact]
        public void TheJoystickDeflectionMovesTheEndEffectorAndShowsOnTheBars()
        {
            TeleRobotTarget Object = ChooseObject("天线");
            float X = Object.TargetData.Data.Pos_X, Z = Object.TargetData.Data.Pos_Z;
            // One line per device, three numbers each. Only the first device's middle number is
            // deflected.
            File.WriteAllText(Path.Combine(Host.WorkDir, "JoyStick.txt"), "0 500 0\n0 0 0\n");
            Host.Do(() => Host.Get<CheckBox>("checkBox_JoyStickCtrl").Checked = true);
            try
            {
                FormHost.WaitFor(() => Object.TargetData.Data.Pos_X > X + 5);
                Assert.Equal(Z, Object.TargetData.Data.Pos_Z);
                // A deflection of 500 shows as 50 on Bar1_Y, and later -300 shows as 30 on Bar1_Z.
                // The bars show the size of the deflection divided by ten, whatever its sign,
                // while Bar_Y stays at 0.
                Assert.Equal(50, Host.Do(() => Host.Get<UniExpControls.ColorBar>("Bar1_Y").Bar.Value));
                Assert.Equal(0, Host.Do(() => Host.Get<UniExpControls.ColorBar>("Bar_Y").Bar.Value));
                // The moves are also sent, as records with code 100 and ID 8.
                Host.WaitRecord(14, 100, 8, 0);

                // The first device's X moves sideways, its Rz up and down; the second device turns.
                File.WriteAllText(Path.Combine(Host.WorkDir, "JoyStick.txt"), "0 0 -300\n0 0 200\n");
                float Rz = Object.TargetData.Data.Orient_Rz;
                FormHost.WaitFor(() => Object.TargetData.Data.Pos_Z < Z - 5 && Object.TargetData.Data.Orient_Rz != Rz);
                Assert.Equal(30, Host.Do(() => Host.Get<UniExpControls.ColorBar>("Bar1_Z").Bar.Value));
            }
            finally
            {
                // The file is deleted before the box is unchecked, even after a failed assert, so
                // no later test inherits a deflection.
                File.Delete(Path.Combine(Host.WorkDir, "JoyStick.txt"));
                Host.Do(() => Host.Get<CheckBox>("checkBox_JoyStickCtrl").Checked = false);
            }
        }

        [Fact]
        public void ASpokenPhraseMovesTheEndEffectorAndTheNumberRulesApply()
        {
            TeleRobotTarget Object = ChooseObject("太阳翼");
            float Z = Object.TargetData.Data.Pos_Z, Y = Object.TargetData.Data.Pos_Y;
            Host.Do(() => Host.Get<CheckBox>("checkBox_VoiceCtrl").Checked = true);
            try
            {
                Func<string, string> Say = Phrase =>
                {
                    // Clearing the label first makes the wait below see the reply to this phrase,
                    // not the label left by the previous one.
                    Host.Do(() => Host.Get<Label>("label_VoiceCmd").Text = "");
                    File.AppendAllText(Path.Combine(Host.WorkDir, "SpeechInput.txt"), Phrase + "\n");
                    FormHost.WaitFor(() => Host.Text("label_VoiceCmd") != "");
                    return Host.Text("label_VoiceCmd");
                };
                // The spoken number is shown in digits, and the move is applied, raising Z by
                // exactly 20.
                Assert.Equal("上升20", Say("上升 二十"));
                FormHost.WaitFor(() => Object.TargetData.Data.Pos_Z == Z + 20);
                // A spoken 1 means "a bit", 100 mm; 4 means 10 mm.
                Assert.Equal("左移100", Say("左移一"));
                Assert.Equal("右移10", Say("右移四"));
                // Left 100 and then right 10 leave Y at Y + 100 - 10 = Y + 90, so left moves along
                // +Y.
                FormHost.WaitFor(() => Object.TargetData.Data.Pos_Y == Y + 90);
                // A turn of 20 is answered with the message that names the value rather than being
                // applied. A phrase the form cannot parse gets the retry message, and Rz stays at
                // 0 after both.
                Assert.Equal("左转角度值太大:20", Say("左转二十"));
                Assert.Equal("没听清，请重试", Say("转个圈"));
                Assert.Equal(0, Object.TargetData.Data.Orient_Rz);
            }
            finally
            {
                Host.Do(() => Host.Get<CheckBox>("checkBox_VoiceCtrl").Checked = false);
            }
        }

        [Fact]
        public void AnAnimatedMovePassesThroughInterpolatedNodesAndASmartMoveExtendsLikeSteps()
        {
            Host.Do(() => Host.Get<RadioButton>("radioButton_ControlMode").Checked = true);
            TeleRobotTarget Object = ChooseObject("工作台");
            TeleRobotPosOrientClass Start = new TeleRobotPosOrientClass(Object.TargetData.Data);
            float X = Start.Pos_X;
            Host.Do(() =>
            {
                Host.Get<RadioButton>("radioButton_Animation").Checked = true;
                // In animation mode, one click of 300 is played as a chain of nodes rather than
                // one jump.
                Host.Get<TextBox>("textBox_StepMoveDeltaV1").Text = "300";
            });
            try
            {
                Host.MouseClick("button_StepMoveV1");
                // The simulator echoes the first node, the object's state the choice asked for.
                Host.WaitRecord(14, 100, 11, 0);
                // The reply uses code 0x65, ID 11 and the object's starting pose. This is the echo
                // the form waits for before it plays the following nodes.
                Host.SendToClient(FormHost.Record(0x65, 11, X, Start.Pos_Y, Start.Pos_Z, Start.Orient_Rz, Start.Orient_Ry, Start.Orient_Rx));
                // AnimatedTarget returns to null when the animation ends; up to 15 s is allowed
                // for the run.
                FormHost.WaitFor(() => Host.Get<TeleRobotTarget>("AnimatedTarget") == null, 15000);
                List<float> Xs = Host.Records(14, 100, 11, 0).Select(r => FormHost.At(r, 0)).ToList();
                // Distinct keeps first-seen order. The nodes go 100 apart in order, from X to X +
                // 300, and the last record is the end point.
                Assert.Equal(new float[] { X, X + 100, X + 200, X + 300 }, Xs.Distinct());
                Assert.Equal(X + 300, Xs.Last());

                // Three quick like clicks, which reach the form together as a user's do, make
                // six recent moves within a second: the path goes on MaxSmartMoveDis past the last
                // click, at the smart-move speed.
                Host.Do(() =>
                {
                    Host.Get<RadioButton>("radioButton_DirectGo").Checked = true;
                    Host.Get<TextBox>("textBox_StepMoveDeltaV1").Text = "10";
                    Host.Get<CheckBox>("checkBox_SmartMove").Checked = true;
                    Host.Get<TextBox>("textBox_SmartMoveSpeed").Text = "2000";
                });
                X = Object.TargetData.Data.Pos_X;
                Host.ClearRecords();
                Host.Do(() => { for (int i = 0; i < 3; i++) Host.MouseClick("button_StepMoveV1"); });
                // The wait needs a record at X + 10 + 2000, less 1 for float error, so the path
                // has gone well past where the three 10 mm clicks alone would end.
                FormHost.WaitFor(() => Host.Records(14, 100, 11, 0).Any(r => FormHost.At(r, 0) >= X + 10 + 2000 - 1));
                // At least one record lies strictly between X + 100 and X + 2000, so the smart
                // move passes through points on the way rather than sending only its end.
                Assert.Contains(Host.Records(14, 100, 11, 0), r => FormHost.At(r, 0) > X + 100 && FormHost.At(r, 0) < X + 2000);
                FormHost.WaitFor(() => Host.Get<TeleRobotTarget>("SmartMovingTarget") == null);
            }
            finally
            {
                Host.Do(() =>
                {
                    Host.Get<CheckBox>("checkBox_SmartMove").Checked = false;
                    Host.Get<RadioButton>("radioButton_DirectGo").Checked = true;
                    // The form is shared, so the increment, the direct mode and the debug mode are
                    // all set back here for the tests that follow.
                    Host.Get<TextBox>("textBox_StepMoveDeltaV1").Text = "100";
                    Host.Get<RadioButton>("radioButton_DebugMode").Checked = true;
                });
            }
        }

        [Fact]
        public void ASmartMoveNeedsSixRecentMovesAlternatingTheSameControlWithinASecond()
        {
            Func<string[], int, bool> Check = (Names, Spread) =>
            {
                TeleRobotSmartMove SmartMove = new TeleRobotSmartMove();
                foreach (string Name in Names) SmartMove.AddMove(new TeleRobotMove { ControlName = Name });
                // Backdates RecentMoves[Count - 5] by Spread ms. With six moves added that is
                // index 1; with five it is index 0.
                SmartMove.RecentMoves[SmartMove.RecentMoves.Count - 5].MoveDateTime = DateTime.Now.AddMilliseconds(-Spread);
                return SmartMove.CheckSmartMove();
            };
            Assert.True(Check(new[] { "a", "a", "a", "a", "a", "a" }, 500));
            // Only every other move, counting back from the last, has to be the same control. Here
            // indices 5, 3 and 1 are all "a", while indices 0, 2 and 4 differ.
            Assert.True(Check(new[] { "b", "a", "c", "a", "d", "a" }, 500));
            // Five moves are one too few, even when they are alike and quick.
            Assert.False(Check(new[] { "a", "a", "a", "a", "a" }, 500));
            // Indices 5, 3 and 1 are "a", "a", "b", so the alternation breaks even though five of
            // the six moves are "a".
            Assert.False(Check(new[] { "a", "b", "a", "a", "a", "a" }, 500));
            // The same six moves spread over 1.5 s fail the one-second limit.
            Assert.False(Check(new[] { "a", "a", "a", "a", "a", "a" }, 1500));
        }
    }
}
