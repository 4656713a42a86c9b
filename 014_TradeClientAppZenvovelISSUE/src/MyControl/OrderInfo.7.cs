/*
 * Handles keyboard navigation and label-click shortcuts for an order-entry control with two
 * matching sides, B and S, each with a code combo, a name combo, price and quantity spinners, and
 * a submit and reset button. ProcessCmdKey catches navigation keys and sends them to SetFocus,
 * which moves focus around a fixed ring on each side, moves the caret inside spinners, or fires
 * the button click handlers. When lbmain is visible, keys go to the focused combo's KeyDown
 * handler instead. Clicking a label copies its text into a price or quantity spinner. The S side
 * is picked only when State is 3 and isPanelSBorder is set. The KeyBoard, ClickBtnB and ClickBtnS
 * flags on operationManager are set from the focus and key-up handlers here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl {
    public partial class OrderInfo : UserControl {
        /// <summary>
        /// In State 3 the S panel gets a blue border when isPanelSBorder is set. The three S-side
        /// inputs are then redrawn at once with Refresh, so they appear again after the panel's own
        /// painting.
        /// </summary>
        private void panelS_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            if (State == 3 && isPanelSBorder) {
                DrawLabelBorder(sender, System.Drawing.Color.Blue);
            }

            CobComCodeS.Refresh();
            NudNumS.Refresh();
            NudPriceS.Refresh();
        }

        /// <summary>
        /// Returning true marks the key as handled. Only the six navigation keys are taken over,
        /// and every other key goes to the base implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg,
            System.Windows.Forms.Keys keyData) {
            bool flag = false;
            // If lbmain is hidden, the keys drive focus movement. If it is visible, they are
            // handed to the focused combo.
            if (!lbmain.Visible) {
                switch (keyData) {
                    case System.Windows.Forms.Keys.Return:
                    case System.Windows.Forms.Keys.Up:
                    case System.Windows.Forms.Keys.Down:
                    case System.Windows.Forms.Keys.Left:
                    case System.Windows.Forms.Keys.Right:
                    case System.Windows.Forms.Keys.Tab:
                        // SetFocus returns false only for Tab when neither reset button has focus,
                        // so normal tab order then applies. Return, the arrows and Tab from a
                        // reset button are always reported as handled, even when no branch in
                        // SetFocus matches.
                        flag = SetFocus(ref msg, keyData);
                        break;
                    default:
                        flag = base.ProcessCmdKey(ref msg, keyData);
                        break;
                }
            } else {
                if (this.cobComCodeB.Focused) {
                    // The KeyDown handlers are called with a null sender and a newly built
                    // KeyEventArgs. Afterwards the key still goes to the base implementation, so
                    // it is not swallowed.
                    this.cobComCodeB_KeyDown(null, new System.Windows.Forms.KeyEventArgs(keyData));
                } else if (this.cobComNameB.Focused) {
                    this.cobComNameB_KeyDown(null, new System.Windows.Forms.KeyEventArgs(keyData));
                } else if (this.CobComCodeS.Focused) {
                    this.CobComCodeS_KeyDown(null, new System.Windows.Forms.KeyEventArgs(keyData));
                } else if (this.cobComNameS.Focused) {
                    this.cobComNameS_KeyDown(null, new System.Windows.Forms.KeyEventArgs(keyData));
                }

                flag = base.ProcessCmdKey(ref msg, keyData);
            }

            return flag;
        }

        /// <summary>
        /// Each side has its own ring: code, name, price, quantity, button. Return and Down move
        /// forward, Up moves back, and both wrap at the ends. Left and Right swap between the
        /// submit and reset buttons, or move the caret when a spinner has focus.
        /// </summary>
        private bool SetFocus(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData) {
            bool result = true;

            // Tab from either reset button wraps to the code combo on the same side. From any
            // other control, Tab is left to the base processing.
            if (keyData == System.Windows.Forms.Keys.Tab) {
                if (this.BtnReset.Focused) {
                    this.cobComCodeB.Focus();
                } else if (this.BtnResetS.Focused) {
                    this.CobComCodeS.Focus();
                } else {
                    result = false;
                }
            } else if (keyData == System.Windows.Forms.Keys.Return || keyData == System.Windows.Forms.Keys.Down) {
                if (this.cobComCodeB.Focused) {
                    this.cobComNameB.Focus();
                } else if (this.cobComNameB.Focused) {
                    this.NudPriceB.Focus();
                } else if (this.NudPriceB.Focused) {
                    this.NudNumB.Focus();
                } else if (this.NudNumB.Focused) {
                    this.BtnB.Focus();
                } else if (this.BtnB.Focused && keyData == System.Windows.Forms.Keys.Return) {
                    // The click runs only when ClickBtnB is true, and BtnB_KeyUp sets it true. A
                    // Return while BtnB has focus does nothing when the flag is false.
                    if (this.operationManager.ClickBtnB) this.BtnB_Click(this.BtnB, null);
                } else if (this.BtnB.Focused && keyData == System.Windows.Forms.Keys.Down) {
                    this.cobComCodeB.Focus();
                } else if (this.BtnReset.Focused && keyData == System.Windows.Forms.Keys.Return) {
                    this.BtnReset_Click(this.BtnReset, null);
                } else if (this.CobComCodeS.Focused) {
                    this.cobComNameS.Focus();
                } else if (this.cobComNameS.Focused) {
                    this.NudPriceS.Focus();
                } else if (this.NudPriceS.Focused) {
                    this.NudNumS.Focus();
                } else if (this.NudNumS.Focused) {
                    this.BtnS.Focus();
                } else if (this.BtnS.Focused && keyData == System.Windows.Forms.Keys.Return) {
                    if (this.operationManager.ClickBtnS) this.BtnS_Click(this.BtnS, null);
                } else if (this.BtnS.Focused && keyData == System.Windows.Forms.Keys.Down) {
                    this.CobComCodeS.Focus();
                } else if (this.BtnResetS.Focused && keyData == System.Windows.Forms.Keys.Return) {
                    this.BtnResetS_Click(this.BtnResetS, null);
                }
            } else if (keyData == System.Windows.Forms.Keys.Up) {
                // Up runs the ring backwards. From the code combo it wraps to that side's submit
                // button.
                if (this.BtnB.Focused) {
                    this.NudNumB.Focus();
                } else if (this.NudNumB.Focused) {
                    this.NudPriceB.Focus();
                } else if (this.NudPriceB.Focused) {
                    this.cobComNameB.Focus();
                } else if (this.cobComNameB.Focused) {
                    this.cobComCodeB.Focus();
                } else if (this.cobComCodeB.Focused) {
                    this.BtnB.Focus();
                } else if (this.BtnS.Focused) {
                    this.NudNumS.Focus();
                } else if (this.NudNumS.Focused) {
                    this.NudPriceS.Focus();
                } else if (this.NudPriceS.Focused) {
                    this.cobComNameS.Focus();
                } else if (this.cobComNameS.Focused) {
                    this.CobComCodeS.Focus();
                } else if (this.CobComCodeS.Focused) {
                    this.BtnS.Focus();
                }
            } else if (keyData == System.Windows.Forms.Keys.Left || keyData == System.Windows.Forms.Keys.Right) {
                // Left and Right both just toggle between the submit and reset button on a side.
                // Direction only matters inside a spinner.
                if (this.BtnB.Focused) {
                    this.BtnReset.Focus();
                } else if (this.BtnReset.Focused) {
                    this.BtnB.Focus();
                } else if (this.BtnResetS.Focused) {
                    this.BtnS.Focus();
                } else if (this.BtnS.Focused) {
                    this.BtnResetS.Focus();
                } else if (this.NudPriceB.Focused) {
                    SetPosition(this.NudPriceB, keyData);
                } else if (this.NudNumB.Focused) {
                    SetPosition(this.NudNumB, keyData);
                } else if (this.NudPriceS.Focused) {
                    SetPosition(this.NudPriceS, keyData);
                } else if (this.NudNumS.Focused) {
                    SetPosition(this.NudNumS, keyData);
                }
            }

            return result;
        }

        /// <summary>
        /// The parameter name is only a label here: all four spinners are passed in. The
        /// NumericUpDown's child at Controls[1] is its edit box, which derives from TextBox, and
        /// the cast relies on that order.
        /// </summary>
        private void SetPosition(System.Windows.Forms.NumericUpDown NudPriceB, System.Windows.Forms.Keys keyData) {
            int num = 0;
            if (NudPriceB != null) {
                System.Windows.Forms.NumericUpDown numericUpDown = NudPriceB;
                System.Windows.Forms.TextBox textBox = (System.Windows.Forms.TextBox)numericUpDown.Controls[1];
                // When the whole text is selected, the caret starts at the end. For example, with
                // "12.5" fully selected and Left pressed, num starts at 4 and becomes 3, putting
                // the caret before "5".
                if (textBox.SelectedText == numericUpDown.Text) {
                    num = numericUpDown.Text.Length;
                } else {
                    num = textBox.SelectionStart;
                }

                // The caret is clamped to between 0 and the text length. Right at position 4 of
                // "12.5" stays at 4, and Left at 0 stays at 0.
                if (keyData == System.Windows.Forms.Keys.Right) {
                    num++;
                    if (num > NudPriceB.Text.Length) {
                        num = NudPriceB.Text.Length;
                    }
                } else if (keyData == System.Windows.Forms.Keys.Left) {
                    num--;
                    if (num < 0) {
                        num = 0;
                    }
                }

                // A length of 0 collapses any selection, so only the caret is moved.
                numericUpDown.Select(num, 0);
            }
        }

        /// <summary>
        /// Applies a commodity code coming from outside the control. It does nothing unless both
        /// orderOperator checks accept the code. The price parameters are not read here.
        /// </summary>
        public void SetComText(string CommodityCode, float BuyPrice, float SellPrice) {
            if (!this.operationManager.orderOperator.CheckCommodity(CommodityCode)) return;
            if (!this.operationManager.orderOperator.CheckMyCommodity(CommodityCode)) return;
            // In State 3 each side is updated only if its border flag is set, and both sides can
            // change at once. In any other state only the B combo is updated.
            if (this.State == 3) {
                if (this.cobComCodeB.Text != CommodityCode && this.isPanelBBorder) {
                    // ConnectHQ is cleared just before the combo text changes, and only when the
                    // new code differs from the current text.
                    this.ConnectHQ = false;
                    this.cobComCodeB.Text = CommodityCode;
                }

                if (this.CobComCodeS.Text != CommodityCode && this.isPanelSBorder) {
                    this.ConnectHQ = false;
                    this.CobComCodeS.Text = CommodityCode;
                }
            } else {
                if (this.cobComCodeB.Text != CommodityCode) {
                    this.ConnectHQ = false;
                    this.cobComCodeB.Text = CommodityCode;
                }
            }
        }

        /// <summary>
        /// MouseDown and MouseUp make a pressed look. Each applies Rotate180FlipX once and shifts
        /// the button by one pixel, so a down and up pair restores both the image and the position.
        /// </summary>
        private void BtnRefresh_MouseDown(object sender, MouseEventArgs e) {
            this.BtnRefresh.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);
            this.BtnRefresh.Location = new System.Drawing.Point(this.BtnRefresh.Location.X + 1,
                this.BtnRefresh.Location.Y + 1);
        }

        private void BtnRefresh_MouseUp(object sender, MouseEventArgs e) {
            this.BtnRefresh.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);
            this.BtnRefresh.Location = new System.Drawing.Point(this.BtnRefresh.Location.X - 1,
                this.BtnRefresh.Location.Y - 1);
        }

        /// <summary>
        /// isRefreshFlag is cleared after GetFundInfo is called. Further clicks do nothing until
        /// the flag is set true again.
        /// </summary>
        private void BtnRefresh_Click(object sender, System.EventArgs e) {
            if (this.isRefreshFlag) {
                this.operationManager.orderOperator.GetFundInfo();
                this.isRefreshFlag = false;
            }
        }

        /// <summary>
        /// All ten quantity labels and the fourteen price labels below share the same pattern. The
        /// sender is cast with "as", so a sender that is not a Label becomes null and the helper's
        /// catch block sets the value to 0.
        /// </summary>
        private void labFiveNumS_Click(object sender, System.EventArgs e) {
            SetNumWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labFourNumS_Click(object sender, System.EventArgs e) {
            SetNumWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labThreeNumS_Click(object sender, System.EventArgs e) {
            SetNumWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labTwoNumS_Click(object sender, System.EventArgs e) {
            SetNumWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labOneNumS_Click(object sender, System.EventArgs e) {
            SetNumWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labOneNumB_Click(object sender, System.EventArgs e) {
            SetNumWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labTwoNumB_Click(object sender, System.EventArgs e) {
            SetNumWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labThreeNumB_Click(object sender, System.EventArgs e) {
            SetNumWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labFourNumB_Click(object sender, System.EventArgs e) {
            SetNumWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labFiveNumB_Click(object sender, System.EventArgs e) {
            SetNumWithHQ(sender as System.Windows.Forms.Label);
        }

        /// <summary>
        /// The text is parsed with Convert.ToDecimal in the current culture. Any failure sets the
        /// spinner to 0, including non-numeric text such as "--" or a value outside the spinner's
        /// Minimum and Maximum, which makes the Value setter throw. The S spinner is used only in
        /// State 3 with isPanelSBorder set, and otherwise B is used.
        /// </summary>
        private void SetNumWithHQ(System.Windows.Forms.Label label) {
            if (this.State == 3) {
                if (this.isPanelSBorder) {
                    try {
                        this.NudNumS.Value = System.Convert.ToDecimal(label.Text);
                    } catch {
                        this.NudNumS.Value = new System.Decimal(0);
                    }

                    return;
                }
            }

            try {
                this.NudNumB.Value = System.Convert.ToDecimal(label.Text);
            } catch {
                this.NudNumB.Value = new System.Decimal(0);
            }
        }

        private void labFivePriceS_Click(object sender, System.EventArgs e) {
            SetPriceWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labFourPriceS_Click(object sender, System.EventArgs e) {
            SetPriceWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labThreePriceS_Click(object sender, System.EventArgs e) {
            SetPriceWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labTwoPriceS_Click(object sender, System.EventArgs e) {
            SetPriceWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labOnePriceS_Click(object sender, System.EventArgs e) {
            SetPriceWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labNewest_Click(object sender, System.EventArgs e) {
            SetPriceWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labOnePriceB_Click(object sender, System.EventArgs e) {
            SetPriceWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labTwoPriceB_Click(object sender, System.EventArgs e) {
            SetPriceWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labThreePriceB_Click(object sender, System.EventArgs e) {
            SetPriceWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labFourPriceB_Click(object sender, System.EventArgs e) {
            SetPriceWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labFivePriceB_Click(object sender, System.EventArgs e) {
            SetPriceWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labGrowStop_Click(object sender, System.EventArgs e) {
            SetPriceWithHQ(sender as System.Windows.Forms.Label);
        }

        private void labDownStop_Click(object sender, System.EventArgs e) {
            SetPriceWithHQ(sender as System.Windows.Forms.Label);
        }

        /// <summary>
        /// Works the same way as SetNumWithHQ but targets the price spinners. A parse or range
        /// failure sets the price to 0.
        /// </summary>
        private void SetPriceWithHQ(System.Windows.Forms.Label label) {
            if (this.State == 3) {
                if (this.isPanelSBorder) {
                    try {
                        this.NudPriceS.Value = System.Convert.ToDecimal(label.Text);
                    } catch {
                        this.NudPriceS.Value = new decimal(0);
                    }

                    return;
                }
            }

            try {
                this.NudPriceB.Value = System.Convert.ToDecimal(label.Text);
            } catch {
                this.NudPriceB.Value = new decimal(0);
            }
        }

        /// <summary>
        /// Entering any of the four combos sets KeyBoard true. Only leaving a name combo sets it
        /// back to false.
        /// </summary>
        private void cobComCodeB_Enter(object sender, System.EventArgs e) {
            this.operationManager.KeyBoard = true;
        }

        private void cobComNameB_Enter(object sender, System.EventArgs e) {
            this.operationManager.KeyBoard = true;
        }

        private void cobComNameB_Leave(object sender, System.EventArgs e) {
            this.operationManager.KeyBoard = false;
        }

        private void CobComCodeS_Enter(object sender, System.EventArgs e) {
            this.operationManager.KeyBoard = true;
        }

        private void cobComNameS_Enter(object sender, System.EventArgs e) {
            this.operationManager.KeyBoard = true;
        }

        private void cobComNameS_Leave(object sender, System.EventArgs e) {
            this.operationManager.KeyBoard = false;
        }

        /// <summary>
        /// Releasing a key on BtnB sets ClickBtnB, which SetFocus checks before calling BtnB_Click
        /// on Return. BtnS_KeyUp does the same for the S side.
        /// </summary>
        private void BtnB_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
            this.operationManager.ClickBtnB = true;
        }

        private void BtnS_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
            this.operationManager.ClickBtnS = true;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            // components holds the designer-created components. It is disposed only on an explicit
            // Dispose call, when disposing is true, and the base class then disposes the child
            // controls.
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
