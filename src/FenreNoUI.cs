/*
 * Lets an operator edit two point lists held in CurrentTarget.MovingPath.AutoPath. Candidate
 * points appear in listBox_CandidatePoints through an optional X and azimuth range filter, and raw
 * path points appear in listBox_RawPathPoints one row per point. Each edit changes the point list
 * and its list box together. For candidate points, FilteredIndex maps each list-box row to a
 * position in CandidatePoints.Points and must be kept in step, because points the filter hides
 * stay in the list but get no row. Selecting a row sends its point to the display targets through
 * ShowPoint, and the lists are loaded from and saved to text files.
 */
using System;
using System.IO;
using System.Windows.Forms;
using UniExpCommon;
using UniExpTools;
using System.Collections.Generic;

namespace FenreNo
{
	/// <summary>
	/// FenreNo 的摘要说明。
	/// </summary>
	public partial class FenreNo : System.Windows.Forms.Form
	{
        /// <summary>
        /// Adds the target's present pose as a candidate point. GetPointText fills two texts: the
        /// 6D one builds ARM points, the other builds points for every other type and is always
        /// used as the row text.
        /// </summary>
        private void button_SetCurrentCandidatePoint_Click(object sender, System.EventArgs e)
        {
            ProcessInteraction(sender, e, "Clicked");
            string strPosOrient = "";
            string strPosOrient6D = "";
            GetPointText(ref strPosOrient, ref strPosOrient6D);
            TeleRobotPosOrientClassList candidatePoints = CurrentTarget.MovingPath.AutoPath.CandidatePoints;
            // When a filter hides points, the last visible row need not hold the last point; the
            // append branch still puts the new point at the very end of Points, after any hidden
            // ones. With fewer than two points, any selection is ignored.
            if (candidatePoints.Points.Count < 2 || listBox_CandidatePoints.SelectedIndex == -1 || (listBox_CandidatePoints.SelectedIndex == listBox_CandidatePoints.Items.Count - 1))
            {
                // 如果原来的点少于2个、或者没有选中某个点、或者选中了最后一个点，则把当前的位置追加到最后
                if (CurrentTarget.TargetObjectType == object_type.ARM)
                {
                    candidatePoints.Points.Add(new TeleRobotPosOrientClass(strPosOrient6D));
                }
                else
                {
                    candidatePoints.Points.Add(new TeleRobotPosOrientClass(strPosOrient));
                }
                listBox_CandidatePoints.Items.Add(strPosOrient);
                // The new row maps to the new last position. For example, with 5 points of which 3
                // are visible, the new row 3 maps to index 5.
                FilteredIndex.Add(listBox_CandidatePoints.Items.Count - 1, candidatePoints.Points.Count - 1);
                listBox_CandidatePoints.SelectedIndex = listBox_CandidatePoints.Items.Count - 1;
            }
            else
            {
                // 如果选中了某个点，则把当前的位置追加到该点的后面
                if (CurrentTarget.TargetObjectType == object_type.ARM)
                {
                    // The mapped position of the selected row plus one puts the new point directly
                    // after the selected point, even when hidden points follow it.
                    candidatePoints.Points.Insert(FilteredIndex[listBox_CandidatePoints.SelectedIndex] + 1, new TeleRobotPosOrientClass(strPosOrient6D));
                }
                else
                {
                    candidatePoints.Points.Insert(FilteredIndex[listBox_CandidatePoints.SelectedIndex] + 1, new TeleRobotPosOrientClass(strPosOrient));
                }
                listBox_CandidatePoints.Items.Insert(listBox_CandidatePoints.SelectedIndex + 1, strPosOrient);
                // The rows below move down one and their points one on in the list.
                for (int Row = listBox_CandidatePoints.Items.Count - 1; Row > listBox_CandidatePoints.SelectedIndex + 1; Row--)
                    FilteredIndex[Row] = FilteredIndex[Row - 1] + 1;
                // Worked case: the map is {0→2, 1→5, 2→7} and row 1 is selected. The point goes in
                // at index 6, the loop sets row 3 to 8 (its first write adds the key for the new
                // last row), and this line sets row 2 to 6. The result is {0→2, 1→5, 2→6, 3→8}.
                FilteredIndex[listBox_CandidatePoints.SelectedIndex + 1] = FilteredIndex[listBox_CandidatePoints.SelectedIndex] + 1;
                listBox_CandidatePoints.SelectedIndex = listBox_CandidatePoints.SelectedIndex + 1;
            }
            button_SaveCandidatePoints.Enabled = true;
        }

        /// <summary>
        /// Replaces the selected candidate point with the present pose and keeps its place. The new
        /// point is inserted after the old one and the old one is then removed, so the new point
        /// ends up at the old index and FilteredIndex needs no change.
        /// </summary>
        private void button_UpdateSelectedCandidatePoint_Click(object sender, System.EventArgs e)
        {
            string strPosOrient = "";
            string strPosOrient6D = "";
            GetPointText(ref strPosOrient, ref strPosOrient6D);
            TeleRobotPosOrientClassList candidatePoints = CurrentTarget.MovingPath.AutoPath.CandidatePoints;
            int _SelectedIndex = listBox_CandidatePoints.SelectedIndex;
            // With nothing selected, only the message is shown and nothing is logged.
            if (_SelectedIndex < 0)
            {
                DisplayMsg("需先选择待更新的预设点。");
                return;
            }
            if (CurrentTarget.TargetObjectType == object_type.ARM)
            {
                candidatePoints.Points.Insert(FilteredIndex[listBox_CandidatePoints.SelectedIndex] + 1, new TeleRobotPosOrientClass(strPosOrient6D));
            }
            else
            {
                candidatePoints.Points.Insert(FilteredIndex[listBox_CandidatePoints.SelectedIndex] + 1, new TeleRobotPosOrientClass(strPosOrient));
            }
            candidatePoints.Points.RemoveAt(FilteredIndex[listBox_CandidatePoints.SelectedIndex]);
            // The list box gets the same insert-then-remove, so the new text takes the old row's
            // place.
            listBox_CandidatePoints.Items.Insert(listBox_CandidatePoints.SelectedIndex + 1, strPosOrient);
            listBox_CandidatePoints.Items.RemoveAt(listBox_CandidatePoints.SelectedIndex);
            // Removing the selected row disturbs the list box selection, so the index saved before
            // the edit is selected again.
            listBox_CandidatePoints.SelectedIndex = _SelectedIndex;
            button_SaveCandidatePoints.Enabled = true;
            ProcessInteraction(sender, e, "Clicked");
        }

        /// <summary>
        /// Deletes the selected candidate point and closes the gap in FilteredIndex.
        /// </summary>
        private void button_DeleteSelectedCandidatePoint_Click(object sender, System.EventArgs e)
        {
			int _SelectedIndex = listBox_CandidatePoints.SelectedIndex;
            if (_SelectedIndex < 0)
            {
                DisplayMsg("需先选择待删除点。");
                return;
            }
            ProcessInteraction(sender, e, "Clicked");
            // The list position is looked up through the map before the row is removed.
            CurrentTarget.MovingPath.AutoPath.CandidatePoints.Points.RemoveAt(FilteredIndex[_SelectedIndex]);
            listBox_CandidatePoints.Items.RemoveAt(_SelectedIndex);
            // The rows below move up one and their points one back in the list.
            for (int Row = _SelectedIndex; Row < listBox_CandidatePoints.Items.Count; Row++)
                FilteredIndex[Row] = FilteredIndex[Row + 1] - 1;
            // Worked case: the map is {0→2, 1→5, 2→7} and row 1 is deleted. Point 5 is removed,
            // the loop sets row 1 to 6, and the old last key 2 (equal to the new row count) is
            // dropped. The result is {0→2, 1→6}.
            FilteredIndex.Remove(listBox_CandidatePoints.Items.Count);
            // When the list box is now empty, Count - 1 is -1, which clears the selection.
            if (_SelectedIndex < listBox_CandidatePoints.Items.Count - 1)
            {
                listBox_CandidatePoints.SelectedIndex = _SelectedIndex;
            }
            else
            {
                listBox_CandidatePoints.SelectedIndex = listBox_CandidatePoints.Items.Count - 1;
            }
            // The save button is enabled only if rows remain; deleting the only visible row leaves
            // the button as it was.
            if (listBox_CandidatePoints.Items.Count != 0)
                button_SaveCandidatePoints.Enabled = true;
        }

        /// <summary>
        /// Shows the selected candidate point in the labels and targets and, when the X or Theta
        /// filter is off, re-centres that filter's range on the point.
        /// </summary>
        private void listBox_CandidatePoints_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (listBox_CandidatePoints.SelectedIndex == -1)
                return;
            // A row without a key in FilteredIndex would make the lookup below throw, so such a
            // row shows nothing.
            if (!FilteredIndex.ContainsKey(listBox_CandidatePoints.SelectedIndex))
                return;
            // A participant in control mode gets no display update and no log entry.
            if (TeleRobotSettings.IfParticipant && IfControlMode)
            {
                return;
            }
            TeleRobotPosOrientClass point = CurrentTarget.MovingPath.AutoPath.CandidatePoints.Points[FilteredIndex[listBox_CandidatePoints.SelectedIndex]];
            label_CurrentX.Text = point.Pos_X.ToString("0");
            if (!checkBox_FilterX.Checked)
            {
                // Example: with Pos_X 1200 the X bounds become 1175 and 1225. A checked filter
                // keeps the bounds as typed, so the list is not re-filtered by merely selecting a
                // row.
                textBox_X1.Text = (point.Pos_X - 25).ToString("0");
                textBox_X2.Text = (point.Pos_X + 25).ToString("0");
            }
            // The azimuth is Math.Atan2(Pos_Z, Pos_Y), which lies in (-π, π], scaled by
            // Const.Rad2Degree. Y=100 and Z=0 give 0, and a negative Z gives a negative value, so
            // a range may straddle zero.
            double azimuth = Math.Atan2(point.Pos_Z, point.Pos_Y) * Const.Rad2Degree;
            label_CurrentTheta.Text = azimuth.ToString("0");
            if (!checkBox_FilterTheta.Checked)
            {
                // The Theta bounds are set to the azimuth minus and plus 10, e.g. 30 gives 20 and
                // 40.
                textBox_Theta1.Text = (azimuth - 10).ToString("0");
                textBox_Theta2.Text = (azimuth + 10).ToString("0");
            }
            ShowPoint(point);
            ProcessInteraction(sender, e, "SelectedIndexChanged to " + listBox_CandidatePoints.SelectedIndex.ToString());
        }

        /// <summary>
        /// The selected row's text is captured before the rebuild, because ListPointsWithFilter
        /// clears the rows. Afterwards the first row with equal text is selected, so among rows
        /// with identical text the first one wins.
        /// </summary>
        private void checkBox_FilterX_CheckedChanged(object sender, System.EventArgs e)
        {
            string _Selected = "";
            if (listBox_CandidatePoints.SelectedIndex != -1)
            {
                _Selected = listBox_CandidatePoints.SelectedItem.ToString();
            }
            ListPointsWithFilter();
            if (!String.IsNullOrEmpty(_Selected))
            {
                for (int i = 0; i < listBox_CandidatePoints.Items.Count; i++)
                {
                    if (listBox_CandidatePoints.Items[i].ToString() == _Selected)
                    {
                        listBox_CandidatePoints.SelectedIndex = i;
                        break;
                    }
                }
            }
            if (checkBox_FilterX.Checked)
                ProcessInteraction(sender, e, "Checked");
            else
                ProcessInteraction(sender, e, "Unchecked");
        }

        /// <summary>
        /// Works the same way as the X filter toggle, for the azimuth range.
        /// </summary>
        private void checkBox_FilterTheta_CheckedChanged(object sender, System.EventArgs e)
        {
            string _Selected = "";
            if (listBox_CandidatePoints.SelectedIndex != -1)
            {
                _Selected = listBox_CandidatePoints.SelectedItem.ToString();
            }
            ListPointsWithFilter();
            if (!String.IsNullOrEmpty(_Selected))
            {
                for (int i = 0; i < listBox_CandidatePoints.Items.Count; i++)
                {
                    if (listBox_CandidatePoints.Items[i].ToString() == _Selected)
                    {
                        listBox_CandidatePoints.SelectedIndex = i;
                        break;
                    }
                }
            }
            if (checkBox_FilterTheta.Checked)
                ProcessInteraction(sender, e, "Checked");
            else
                ProcessInteraction(sender, e, "Unchecked");
        }

        /// <summary>
        /// Only rebuilds the list when the X filter is on. ListPointsWithFilter reads the bounds
        /// straight from the text boxes, so a bound typed while the filter is off takes effect when
        /// the box is checked.
        /// </summary>
        private void textBox_X1_Validated(object sender, System.EventArgs e)
        {
            // Checked in case of Validated is called during TextChange
            if (checkBox_FilterX.Checked)
                ListPointsWithFilter();
            ProcessInteraction(sender, e, "Validated with " + textBox_X1.Text);
        }

        private void textBox_X2_Validated(object sender, System.EventArgs e)
        {
            // Checked in case of Validated is called during TextChange
            if (checkBox_FilterX.Checked)
                ListPointsWithFilter();
            ProcessInteraction(sender, e, "Validated with " + textBox_X2.Text);
        }

        /// <summary>
        /// Works the same way for the lower azimuth bound; the list is rebuilt only when the Theta
        /// filter is on.
        /// </summary>
        private void textBox_Theta1_Validated(object sender, System.EventArgs e)
        {
            // Checked in case of Validated is called during TextChange
            if (checkBox_FilterTheta.Checked)
                ListPointsWithFilter();
            ProcessInteraction(sender, e, "Validated with " + textBox_Theta1.Text);
        }

        private void textBox_Theta2_Validated(object sender, System.EventArgs e)
        {
            // Checked in case of Validated is called during TextChange
            if (checkBox_FilterTheta.Checked)
                ListPointsWithFilter();
            ProcessInteraction(sender, e, "Validated with " + textBox_Theta2.Text);
        }

        /// <summary>
        /// Rebuilds the candidate rows from the whole point list. It skips points outside each
        /// checked range and maps every kept row to its point's index.
        /// </summary>
        public void ListPointsWithFilter()
        {
            // Invoke runs the method again on the UI thread and waits for it, so returning here
            // keeps the body from running on any other thread.
            if (this.InvokeRequired)
            {
                // 转到UI线程去刷新控件
                this.Invoke(new ListPointsWithFilterDel(ListPointsWithFilter));
                return;
            }
            string _Selected = "";
            if (listBox_CandidatePoints.SelectedIndex != -1)
            {
                _Selected = listBox_CandidatePoints.SelectedItem.ToString();
            }
            TeleRobotPosOrientClassList _Points = CurrentTarget.MovingPath.AutoPath.CandidatePoints;
            listBox_CandidatePoints.Items.Clear();
            // The map is cleared with the rows, so the rows get keys 0, 1, 2… in list order.
            FilteredIndex.Clear();
            float Bound;
            for (int i = 0; i < _Points.Points.Count; i++)
            {
                // An empty bound box, or one whose text float.TryParse (current culture) cannot
                // read, means that side of the range is open.
                if (checkBox_FilterX.Checked && float.TryParse(textBox_X1.Text, out Bound) && _Points.Points[i].Pos_X < Bound)
                    continue;
                // Both bounds are inclusive. With X1=1175 and X2=1225, a point at 1175 is kept and
                // one at 1230 is skipped.
                if (checkBox_FilterX.Checked && float.TryParse(textBox_X2.Text, out Bound) && _Points.Points[i].Pos_X > Bound)
                    continue;
                double azimuth = Math.Atan2(_Points.Points[i].Pos_Z, _Points.Points[i].Pos_Y) * Const.Rad2Degree;
                if (checkBox_FilterTheta.Checked && float.TryParse(textBox_Theta1.Text, out Bound) && azimuth < Bound)
                    continue;
                if (checkBox_FilterTheta.Checked && float.TryParse(textBox_Theta2.Text, out Bound) && azimuth > Bound)
                    continue;
                string strPosOrient = "";
                // An ARM with radioButton_Angle gives nine values: seven joint angles, then
                // TH_Pitch and TH_Yaw. Otherwise the row holds X, Y, Z, Rz, Ry, Rx, with
                // FieldOfView added for CAMERA (seven values) or TH_Pitch and TH_Yaw added for ARM
                // (eight values).
                if (CurrentTarget.TargetObjectType == object_type.ARM && radioButton_Angle.Checked)
                {
                    strPosOrient = _Points.Points[i].Arm.Angle_1.ToString() + "," + _Points.Points[i].Arm.Angle_2.ToString() + "," + _Points.Points[i].Arm.Angle_3.ToString() + "," + _Points.Points[i].Arm.Angle_4.ToString() + "," + _Points.Points[i].Arm.Angle_5.ToString() + "," + _Points.Points[i].Arm.Angle_6.ToString() + "," + _Points.Points[i].Arm.Angle_7.ToString() + "," + _Points.Points[i].Arm.TH_Pitch.ToString() + "," + _Points.Points[i].Arm.TH_Yaw.ToString();
                }
                else
                {
                    strPosOrient = _Points.Points[i].Pos_X.ToString() + "," + _Points.Points[i].Pos_Y.ToString() + "," + _Points.Points[i].Pos_Z.ToString() + "," + _Points.Points[i].Orient_Rz.ToString() + "," + _Points.Points[i].Orient_Ry.ToString() + "," + _Points.Points[i].Orient_Rx.ToString();
                    if (CurrentTarget.TargetObjectType == object_type.CAMERA)
                    {
                        strPosOrient += "," + _Points.Points[i].FieldOfView.ToString();
                    }
                    if (CurrentTarget.TargetObjectType == object_type.ARM)
                        strPosOrient = strPosOrient + "," + _Points.Points[i].Arm.TH_Pitch.ToString() + "," + _Points.Points[i].Arm.TH_Yaw.ToString();
                }
                // This row format must match the one in RefreshCandidatePointsListBox, because
                // selection restore in both places compares row text.
                listBox_CandidatePoints.Items.Add(strPosOrient);
                FilteredIndex.Add(listBox_CandidatePoints.Items.Count - 1, i);
            }
            if (!String.IsNullOrEmpty(_Selected))
            {
                for (int i = 0; i < listBox_CandidatePoints.Items.Count; i++)
                {
                    if (listBox_CandidatePoints.Items[i].ToString() == _Selected)
                    {
                        listBox_CandidatePoints.SelectedIndex = i;
                        break;
                    }
                }
            }
            // If the old row is gone (filtered out, or there was none), the first row is selected;
            // an empty list keeps no selection.
            if (listBox_CandidatePoints.SelectedIndex == -1 && listBox_CandidatePoints.Items.Count > 0)
            {
                listBox_CandidatePoints.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Moves the X window 500 up and keeps its width, e.g. 1175–1225 becomes 1675–1725. Both
        /// bounds are parsed with the invariant culture, and if either fails to parse nothing
        /// changes.
        /// </summary>
        private void button_IncreaseX_Click(object sender, System.EventArgs e)
        {
            float x1;
            if (!float.TryParse(textBox_X1.Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out x1))
            {
                return;
            }
            float x2;
            if (!float.TryParse(textBox_X2.Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out x2))
            {
                return;
            }
            x1 += 500;
            x2 += 500;
            // The new bounds are written back with the default ToString, the form that
            // ListPointsWithFilter parses with the current culture.
            textBox_X1.Text = x1.ToString();
            textBox_X2.Text = x2.ToString();

            // With the filter off, only the text boxes change.
            if (checkBox_FilterX.Checked)
            {
                ListPointsWithFilter();
            }
        }

        /// <summary>
        /// Moves the X window 500 down, e.g. 1175–1225 becomes 675–725; the parse and refresh rules
        /// are the same as for moving up.
        /// </summary>
        private void button_DecreaseX_Click(object sender, System.EventArgs e)
        {
            float x1;
            if (!float.TryParse(textBox_X1.Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out x1))
            {
                return;
            }
            float x2;
            if (!float.TryParse(textBox_X2.Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out x2))
            {
                return;
            }
            x1 -= 500;
            x2 -= 500;
            textBox_X1.Text = x1.ToString();
            textBox_X2.Text = x2.ToString();

            if (checkBox_FilterX.Checked)
            {
                ListPointsWithFilter();
            }
        }

        /// <summary>
        /// Moves the azimuth window 10 up, e.g. -5–15 becomes 5–25. It does nothing unless both
        /// bounds parse.
        /// </summary>
        private void button_IncreaseTheta_Click(object sender, System.EventArgs e)
        {
            float x1;
            if (!float.TryParse(textBox_Theta1.Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out x1))
            {
                return;
            }
            float x2;
            if (!float.TryParse(textBox_Theta2.Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out x2))
            {
                return;
            }
            x1 += 10;
            x2 += 10;
            textBox_Theta1.Text = x1.ToString();
            textBox_Theta2.Text = x2.ToString();

            if (checkBox_FilterTheta.Checked)
            {
                ListPointsWithFilter();
            }
        }

        /// <summary>
        /// Moves the azimuth window 10 down, e.g. 5–25 becomes -5–15.
        /// </summary>
        private void button_DecreaseTheta_Click(object sender, System.EventArgs e)
        {
            float x1;
            if (!float.TryParse(textBox_Theta1.Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out x1))
            {
                return;
            }
            float x2;
            if (!float.TryParse(textBox_Theta2.Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out x2))
            {
                return;
            }
            x1 -= 10;
            x2 -= 10;
            textBox_Theta1.Text = x1.ToString();
            textBox_Theta2.Text = x2.ToString();

            if (checkBox_FilterTheta.Checked)
            {
                ListPointsWithFilter();
            }
        }

        /// <summary>
        /// Adds the present pose as a raw path point. The rows match Points one to one, so the row
        /// index serves directly as the list position and there is no map to update.
        /// </summary>
        private void button_SetCurrentPathPoint_Click(object sender, System.EventArgs e)
        {
            // 设置pathpoint的时候不用估计角度分布
            ProcessInteraction(sender, e, "Clicked");
            string strPosOrient = "";
            string strPosOrient6D = "";
            GetPointText(ref strPosOrient, ref strPosOrient6D);
            // The same append-or-insert rule as for candidate points applies; with fewer than two
            // points any selection is ignored.
            if (CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.Count < 2 || listBox_RawPathPoints.SelectedIndex == -1 || (listBox_RawPathPoints.SelectedIndex == listBox_RawPathPoints.Items.Count - 1))
            {
                // 如果原来的点少于2个、或者没有选中某个点、或者选中了最后一个点，则把当前的位置追加到最后
                if (CurrentTarget.TargetObjectType == object_type.ARM)
                {
                    CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.Add(new TeleRobotPosOrientClass(strPosOrient6D));
                }
                else
                {
                    CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.Add(new TeleRobotPosOrientClass(strPosOrient));
                }
                listBox_RawPathPoints.Items.Add(strPosOrient);
                listBox_RawPathPoints.SelectedIndex = listBox_RawPathPoints.Items.Count - 1;
            }
            else
            {
                // 如果选中了某个点，则把当前的位置追加到该点的后面
                if (CurrentTarget.TargetObjectType == object_type.ARM)
                {
                    CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.Insert(listBox_RawPathPoints.SelectedIndex + 1, new TeleRobotPosOrientClass(strPosOrient6D));
                }
                else
                {
                    CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.Insert(listBox_RawPathPoints.SelectedIndex + 1, new TeleRobotPosOrientClass(strPosOrient));
                }
                listBox_RawPathPoints.Items.Insert(listBox_RawPathPoints.SelectedIndex + 1, strPosOrient);
                // The selection follows the new row, so repeated clicks build the path in order.
                listBox_RawPathPoints.SelectedIndex = listBox_RawPathPoints.SelectedIndex + 1;
            }
            button_SaveRawPathPoints.Enabled = true;
        }

        /// <summary>
        /// Replaces the selected raw path point with the present pose at the same index.
        /// </summary>
        private void button_UpdateSelectedPathPoint_Click(object sender, System.EventArgs e)
        {
            string strPosOrient = "";
            string strPosOrient6D = "";
            // Start-point protection needs both CurrentTarget.IfPosAdjust and checkBox_PathCtrl.
            // When both hold, row 0 is refused after CopyTargetPos, and the message tells the user
            // that the current value was copied to the clipboard.
            if(CurrentTarget.IfPosAdjust)
                if(checkBox_PathCtrl.Checked)
                {
                    if (listBox_RawPathPoints.SelectedIndex == 0)
                    {
                        // 起点不能修改
                        CopyTargetPos();
                        DisplayMsg("起点不能修改。当前值已被复制到剪贴板，可以粘贴恢复。");
                        return;
                    }
                }
            // The pose text is read only after the start-point check has passed.
            GetPointText(ref strPosOrient, ref strPosOrient6D);
            if (listBox_RawPathPoints.SelectedIndex != -1)
            {
                // 如果选中了某个点，则把当前的位置追加到该点的后面
                if (CurrentTarget.TargetObjectType == object_type.ARM)
                {
                    CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.Insert(listBox_RawPathPoints.SelectedIndex + 1, new TeleRobotPosOrientClass(strPosOrient6D));
                }
                else
                {
                    CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.Insert(listBox_RawPathPoints.SelectedIndex + 1, new TeleRobotPosOrientClass(strPosOrient));
                }
                // Inserting after and then removing the original leaves the new point at the
                // selected index; the list box text is swapped the same way.
                CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.RemoveAt(listBox_RawPathPoints.SelectedIndex);
                listBox_RawPathPoints.Items.Insert(listBox_RawPathPoints.SelectedIndex + 1, strPosOrient);
                listBox_RawPathPoints.Items.RemoveAt(listBox_RawPathPoints.SelectedIndex);
                button_SaveRawPathPoints.Enabled = true;
            }
            else
            {
                DisplayMsg("需先选择待更新的预设点。");
            }
            // The click is logged whether or not a point was changed.
            ProcessInteraction(sender, e, "Clicked");
        }

        /// <summary>
        /// Deletes the selected raw path point, except the start row when start-point protection is
        /// on.
        /// </summary>
        private void button_DeleteSelectedPathPoint_Click(object sender, System.EventArgs e)
        {
			int _SelectedIndex = listBox_RawPathPoints.SelectedIndex;
            if (_SelectedIndex < 0)
            {
                DisplayMsg("需先选择待删除点。");
                return;
            }
            if (CurrentTarget.IfPosAdjust)
                if (checkBox_PathCtrl.Checked)
                {
                    if (listBox_RawPathPoints.SelectedIndex == 0)
                    {
                        // 起点不能删除
                        DisplayMsg("起点不能删除。");
                        return;
                    }
                }
            ProcessInteraction(sender, e, "Clicked");
            CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.RemoveAt(_SelectedIndex);
            listBox_RawPathPoints.Items.RemoveAt(_SelectedIndex);
            // The selection stays at the same index when possible; otherwise it moves to the last
            // row, or becomes -1 when no rows remain.
            if (_SelectedIndex < listBox_RawPathPoints.Items.Count - 1)
            {
                listBox_RawPathPoints.SelectedIndex = _SelectedIndex;
            }
            else
            {
                listBox_RawPathPoints.SelectedIndex = listBox_RawPathPoints.Items.Count - 1;
            }
            if (listBox_RawPathPoints.Items.Count != 0)
                button_SaveRawPathPoints.Enabled = true;
        }

        /// <summary>
        /// Swaps the selected raw path point with the one above it.
        /// </summary>
        private void button_MoveUpPathPoint_Click(object sender, System.EventArgs e)
        {
			int _SelectedIndex = listBox_RawPathPoints.SelectedIndex;
            if (_SelectedIndex < 0)
            {
                DisplayMsg("需先选择待移动点。");
                return;
            }
            if (_SelectedIndex == 0)
            {
                // 最高点不能上移
                DisplayMsg("已是最上面的点，无法再上移。");
                return;
            }
            if (CurrentTarget.IfPosAdjust)
                if (checkBox_PathCtrl.Checked)
                {
                    // With start-point protection on, row 1 may not move up, because that would
                    // swap it with the start point at row 0.
                    if (listBox_RawPathPoints.SelectedIndex == 1)
                    {
                        // 起点下面的点不能再上移
                        DisplayMsg("已是起点之下的第一个点，不能再上移。");
                        return;
                    }
                }
            ProcessInteraction(sender, e, "Clicked");
            // The swap removes the item and inserts it one place higher, in both Points and the
            // list box. Rows A, B, C with C selected become A, C, B, and row 1 is selected.
            TeleRobotPosOrientClass _Item = CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[_SelectedIndex];
            CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.RemoveAt(_SelectedIndex);
            CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.Insert(_SelectedIndex - 1, _Item);
            string _Items = listBox_RawPathPoints.Items[_SelectedIndex].ToString();
            listBox_RawPathPoints.Items.RemoveAt(_SelectedIndex);
            listBox_RawPathPoints.Items.Insert(_SelectedIndex - 1, _Items);
            listBox_RawPathPoints.SelectedIndex = _SelectedIndex - 1;
        }

        /// <summary>
        /// Swaps the selected raw path point with the one below it.
        /// </summary>
        private void button_MoveDownPathPoint_Click(object sender, System.EventArgs e)
        {
			int _SelectedIndex = listBox_RawPathPoints.SelectedIndex;
            if (_SelectedIndex < 0)
            {
                DisplayMsg("需先选择待移动点。");
                return;
            }
            // The last index is taken from Points, which is valid because the rows match Points
            // one to one.
            if (_SelectedIndex == CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.Count - 1)
            {
                // 最低点不能下移
                DisplayMsg("已是最下面的点，无法再下移。");
                return;
            }
            if (CurrentTarget.IfPosAdjust)
                if (checkBox_PathCtrl.Checked)
                {
                    // With start-point protection on, row 0 may not move down, because the start
                    // point must stay first.
                    if (listBox_RawPathPoints.SelectedIndex == 0)
                    {
                        // 起点不能下移
                        DisplayMsg("起点不能下移。");
                        return;
                    }
                }
            ProcessInteraction(sender, e, "Clicked");
            TeleRobotPosOrientClass _Item = CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[_SelectedIndex];
            CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.RemoveAt(_SelectedIndex);
            CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.Insert(_SelectedIndex + 1, _Item);
            string _Items = listBox_RawPathPoints.Items[_SelectedIndex].ToString();
            listBox_RawPathPoints.Items.RemoveAt(_SelectedIndex);
            listBox_RawPathPoints.Items.Insert(_SelectedIndex + 1, _Items);
            listBox_RawPathPoints.SelectedIndex = _SelectedIndex + 1;
        }

        /// <summary>
        /// Shows the selected raw path point and records its index on the target.
        /// </summary>
        private void listBox_RawPathPoints_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (listBox_RawPathPoints.SelectedIndex == -1)
                return;
            if (TeleRobotSettings.IfParticipant && IfControlMode)
            {
                return;
            }
            TeleRobotPosOrientClass point = CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points[listBox_RawPathPoints.SelectedIndex];
            // "0.#" keeps at most one decimal place, e.g. 1200.46 shows as "1200.5".
            label_XPathPoint.Text = point.Pos_X.ToString("0.#");
            double azimuth = Math.Atan2(point.Pos_Z, point.Pos_Y) * Const.Rad2Degree;
            label_ThetaPathPoint.Text = azimuth.ToString("0.#");
            ShowPoint(point);
            // The guards above run first, so a participant in control mode leaves
            // SelectedPathPointIndex at its previous value.
            CurrentTarget.SelectedPathPointIndex = listBox_RawPathPoints.SelectedIndex;
            ProcessInteraction(sender, e, "SelectedIndexChanged to " +  listBox_RawPathPoints.SelectedIndex.ToString());
        }

        /// <summary>
        /// Copies a point into whichever display targets their check boxes select, then refreshes
        /// the target data.
        /// </summary>
        public void ShowPoint(TeleRobotPosOrientClass point)
        {
            if (CurrentTarget.TargetObjectType == object_type.ARM)
            {
                // For an ARM, the TargetHTY5 box takes the whole point through CopyPosOrient6 when
                // IfWithOperator is set, and otherwise only point.EndEffector through
                // CopyPosOrient. Both check boxes may be on together.
                if (checkBox_ShowPosByHTY5.Checked)
                {
                    if (CurrentTarget.IfWithOperator)
                    {
                        CommonFun.CopyPosOrient6(TargetHTY5.TargetData.Data, point);
                    }
                    else
                    {
                        CommonFun.CopyPosOrient(TargetHTY5.TargetData.Data, point.EndEffector);
                    }
                    TargetHTY5.IfDataUpdated = true;
                    IfDataNotUpdated = true;
                }
                if (checkBox_ShowPosByBigArm.Checked)
                {
                    // TargetBigArm gets the point's arm angles, and SetArmPosOrient is then called
                    // with that copied arm data.
                    TargetBigArm.TargetData.Data.CopyArmAngles(point);
                    TargetBigArm.IfDataUpdated = true;
                    IfDataNotUpdated = true;
                    SetArmPosOrient(TargetBigArm, TargetBigArm.TargetData.Data.Arm);
                }
            }
            // CAMERA and OTHER targets use only the TargetHTY5 box and always copy the whole
            // point.
            if (CurrentTarget.TargetObjectType == object_type.CAMERA || CurrentTarget.TargetObjectType == object_type.OTHER)
            {
                if (checkBox_ShowPosByHTY5.Checked)
                {
                    CommonFun.CopyPosOrient6(TargetHTY5.TargetData.Data, point);
                    TargetHTY5.IfDataUpdated = true;
                    IfDataNotUpdated = true;
                }
            }
            // RefreshTargetData runs for every target type, even when no check box is on.
            RefreshTargetData();
        }

        /// <summary>
        /// Lets the user pick a candidate point file and load it.
        /// </summary>
        private void button_SelectCandidatePointsFile_Click(object sender, System.EventArgs e)
        {
			OpenFileDialog fileDlg = new OpenFileDialog();
			fileDlg.Filter = "可选路径点文件|*.txt";
			fileDlg.Title = "选择可选路径点文件";
			if(fileDlg.ShowDialog() == DialogResult.OK)
			{
                // The chosen path is kept even if the file does not exist, and saving later writes
                // to it.
                textBox_CandidatePointsFile.Text = fileDlg.FileName;
                if (System.IO.File.Exists(fileDlg.FileName))
                {
                    // false: the file replaces the loaded points. The edit and sort
                    // buttons are only enabled once a file that exists has been read.
                    CurrentTarget.MovingPath.AutoPath.CandidatePoints.ReadPosOrientFile(fileDlg.FileName, false);  // 常规文件不解析为角度
                    RefreshCandidatePointsListBox(false);
                    button_SetCurrentCandidatePoint.Enabled = true;
                    button_UpdateSelectedCandidatePoint.Enabled = true;
                    button_DeleteSelectedCandidatePoint.Enabled = true;
                    button_SortCandidatePoints.Enabled = true;
                }
			}
            // The click is logged even when the dialog is cancelled.
            ProcessInteraction(sender, e, "Clicked");
        }

        /// <summary>
        /// Lists every candidate point without applying the filter, so row i maps to point i.
        /// </summary>
        private void RefreshCandidatePointsListBox(bool IfKeepSelected)
        {
            string _Selected = "";
            // When IfKeepSelected is false, Items.Clear leaves nothing selected and no selection
            // is restored. Unlike ListPointsWithFilter, no fallback to row 0 is made.
            if (IfKeepSelected && listBox_CandidatePoints.SelectedIndex != -1)
            {
                _Selected = listBox_CandidatePoints.SelectedItem.ToString();
            }
            TeleRobotPosOrientClassList _Points = CurrentTarget.MovingPath.AutoPath.CandidatePoints;
            FilteredIndex.Clear();
            listBox_CandidatePoints.Items.Clear();
            for (int i = 0; i < _Points.Points.Count; i++)
            {
                string strPosOrient = "";
                if (CurrentTarget.TargetObjectType == object_type.ARM && radioButton_Angle.Checked)
                {
                    strPosOrient = _Points.Points[i].Arm.Angle_1.ToString() + "," + _Points.Points[i].Arm.Angle_2.ToString() + "," + _Points.Points[i].Arm.Angle_3.ToString() + "," + _Points.Points[i].Arm.Angle_4.ToString() + "," + _Points.Points[i].Arm.Angle_5.ToString() + "," + _Points.Points[i].Arm.Angle_6.ToString() + "," + _Points.Points[i].Arm.Angle_7.ToString() + "," + _Points.Points[i].Arm.TH_Pitch.ToString() + "," + _Points.Points[i].Arm.TH_Yaw.ToString();
                }
                else
                {
                    strPosOrient = _Points.Points[i].Pos_X.ToString() + "," + _Points.Points[i].Pos_Y.ToString() + "," + _Points.Points[i].Pos_Z.ToString() + "," + _Points.Points[i].Orient_Rz.ToString() + "," + _Points.Points[i].Orient_Ry.ToString() + "," + _Points.Points[i].Orient_Rx.ToString();
                    if (CurrentTarget.TargetObjectType == object_type.CAMERA)
                    {
                        strPosOrient += "," + _Points.Points[i].FieldOfView.ToString();
                    }
                    if (CurrentTarget.TargetObjectType == object_type.ARM)
                        strPosOrient = strPosOrient + "," + _Points.Points[i].Arm.TH_Pitch.ToString() + "," + _Points.Points[i].Arm.TH_Yaw.ToString();
                }
                listBox_CandidatePoints.Items.Add(strPosOrient);
                FilteredIndex.Add(listBox_CandidatePoints.Items.Count - 1, i);
            }
            if (!String.IsNullOrEmpty(_Selected))
            {
                for (int i = 0; i < listBox_CandidatePoints.Items.Count; i++)
                {
                    if (listBox_CandidatePoints.Items[i].ToString() == _Selected)
                    {
                        listBox_CandidatePoints.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// After SortByXAndAngle reorders the points, the list is rebuilt and the selection is kept
        /// by row text. The rows are unfiltered even when a filter box is checked, until
        /// ListPointsWithFilter runs again.
        /// </summary>
        private void button_SortCandidatePoints_Click(object sender, System.EventArgs e)
        {
            CurrentTarget.MovingPath.AutoPath.CandidatePoints.SortByXAndAngle();
            RefreshCandidatePointsListBox(true);
            button_SaveCandidatePoints.Enabled = true;
        }

        /// <summary>
        /// Writes the candidate points, with the target type, to the file named in the text box. An
        /// empty name only shows a message.
        /// </summary>
        private void button_SaveCandidatePoints_Click(object sender, System.EventArgs e)
        {
            if (String.IsNullOrEmpty(textBox_CandidatePointsFile.Text))
            {
                DisplayMsg("请先指定文件名。");
                return;
            }
            CurrentTarget.MovingPath.AutoPath.CandidatePoints.SavePosOrientFileWithNames(textBox_CandidatePointsFile.Text, CurrentTarget.TargetObjectType);
            ProcessInteraction(sender, e, "Clicked");
        }

        /// <summary>
        /// Lets the user pick a raw path point file and load it.
        /// </summary>
        private void button_SelectPathPointsFile_Click(object sender, System.EventArgs e)
        {
			OpenFileDialog fileDlg = new OpenFileDialog();
			fileDlg.Filter = "路径定义点文件|*.txt";
			fileDlg.Title = "选择路径定义点文件";
			if(fileDlg.ShowDialog() == DialogResult.OK)
			{
                textBox_RawPathPointsFile.Text = fileDlg.FileName;
                if (System.IO.File.Exists(fileDlg.FileName))
                {
                    // The point list is cleared before ReadRawPathPoints, so the file replaces the
                    // old points rather than adding to them.
                    CurrentTarget.MovingPath.AutoPath.RawPathPoints.Points.Clear();
                    CurrentTarget.MovingPath.AutoPath.ReadRawPathPoints(fileDlg.FileName);
                    if (CurrentTarget.TargetObjectType == object_type.ARM)
                    {
                        // For an ARM with a locked joint, a Yes answer recalculates the points
                        // from that arm and the target's current arm data. radioButton_DebugMode
                        // is checked whether the answer is Yes or No.
                        if (Arms.ArmList[CurrentTarget.TargetObjectIndex].IfHasJointLocked())
                        {
                            // 有故障时，如果要加载的文件不是基于当前故障点生成的，那么需要重新生成一次点
                            if (MessageBox.Show("检测到机械臂有故障！如果该路径定义点文件不是基于当前故障生成的，则需要重新定义这些点，系统也可以基于当前故障尝试重算这些点。是否现在就重新计算？", "问题", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                CurrentTarget.MovingPath.ReCalArmRawPathPoints(Arms.ArmList[CurrentTarget.TargetObjectIndex], CurrentTarget.TargetData.Data.Arm);
                            }
                            radioButton_DebugMode.Checked = true;
                        }
                    }
                    RefreshPathPoints(false);
                    // The edit and move buttons are enabled only after an existing file has been
                    // read.
                    button_SetCurrentPathPoint.Enabled = true;
                    button_UpdateSelectedPathPoint.Enabled = true;
                    button_DeleteSelectedPathPoint.Enabled = true;
                    button_MoveUpPathPoint.Enabled = true;
                    button_MoveDownPathPoint.Enabled = true;
                }
			}
            // TeleRobotSettings.MovingSpeed is written back to the box with
            // textBox_MovingSpeed_Validated detached and then attached again. This also runs when
            // the dialog is cancelled.
            textBox_MovingSpeed.Validated -= textBox_MovingSpeed_Validated;
            textBox_MovingSpeed.Text = TeleRobotSettings.MovingSpeed.ToString();
            textBox_MovingSpeed.Validated += textBox_MovingSpeed_Validated;
            ProcessInteraction(sender, e, "Clicked");
        }

        /// <summary>
        /// Saves the raw path points, with the target type, to the named file. An empty name only
        /// shows a message.
        /// </summary>
        private void button_SaveRawPathPoints_Click(object sender, System.EventArgs e)
        {
            if (String.IsNullOrEmpty(textBox_RawPathPointsFile.Text))
            {
                DisplayMsg("请先指定文件名。");
                return;
            }
            CurrentTarget.MovingPath.AutoPath.SaveRawPathPoints(textBox_RawPathPointsFile.Text, CurrentTarget.TargetObjectType);
            ProcessInteraction(sender, e, "Clicked");

        }

        /// <summary>
        /// Copies the check state into MovingPath.IfAutoPath and logs it.
        /// </summary>
        private void checkBox_AutoPath_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox_AutoPath.Checked)
            {
                CurrentTarget.MovingPath.IfAutoPath = true;
            }
            else
            {
                CurrentTarget.MovingPath.IfAutoPath = false;
            }
            if (checkBox_AutoPath.Checked)
                ProcessInteraction(sender, e, "Checked");
            else
                ProcessInteraction(sender, e, "Unchecked");
        }

        /// <summary>
        /// Copies the check state into MovingPath.IfReverse and logs it.
        /// </summary>
        private void checkBox_Reverse_CheckedChanged(object sender, System.EventArgs e)
        {
            CurrentTarget.MovingPath.IfReverse = checkBox_Reverse.Checked;
            if (checkBox_Reverse.Checked)
                ProcessInteraction(sender, e, "Checked");
            else
                ProcessInteraction(sender, e, "Unchecked");
        }

        /// <summary>
        /// Copies the check state into MovingPath.IfInterp and logs it.
        /// </summary>
        private void checkBox_Interp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox_Interp.Checked)
            {
                CurrentTarget.MovingPath.IfInterp = true;
            }
            else
            {
                CurrentTarget.MovingPath.IfInterp = false;
            }
            if (checkBox_Interp.Checked)
                ProcessInteraction(sender, e, "Checked");
            else
                ProcessInteraction(sender, e, "Unchecked");
        }
    }
}
