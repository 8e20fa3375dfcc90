/*
 * Lets the player edit a custom resolution: the overall size, the game screen rectangle, an
 * optional status strip and an optional comment box, all held in NumericUpDown controls. Every
 * control's ValueChanged goes to Resolution_ValueChanged, which clamps the edited area inside the
 * resolution and keeps the screen at 4:3. It then calls Preview, which redraws a scaled copy of
 * the layout. The Resolution property converts between the controls and a Resolution object in
 * both directions. Its setter writes the controls one by one with drawing turned off, then redraws
 * once.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NortaLix.GalCore;

namespace NortaLix.GameSetting {
    public partial class CustomResolutionDialog:Form {
        /// <summary>
        /// While false, Preview returns at once, so a batch of control writes in the Resolution
        /// setter does not redraw after every single write.
        /// </summary>
        private bool needPreview = true;
        /// <summary>
        /// Re-entrancy guard: the handler's own Value writes raise ValueChanged again, and those
        /// nested calls must skip the clamping and only redraw.
        /// </summary>
        private bool needCheck = true;

        public CustomResolutionDialog() {
            InitializeComponent();
            // Preview draws into this bitmap in place on every call, so it is created once at the
            // picture box's size.
            ptbPreview.BackgroundImage = new Bitmap(ptbPreview.Width, ptbPreview.Height);
        }

        /// <summary>
        /// Each read builds a new Resolution from the current control values. Writing it loads the
        /// controls, with the same clamping the handler applies to user edits.
        /// </summary>
        public Resolution Resolution {
            get {
                Resolution r = new Resolution();
                r.Size = new Size((int)nudResolutionWidth.Value, (int)nudResolutionHeight.Value);
                // A zero height gives an infinite or NaN ratio, which matches none of the ratios
                // below and falls through to the raw size.
                float ratio = (float)r.Size.Width / r.Size.Height;
                // Each known ratio matches within 0.01; 1366x768 gives about 1.7786, which is
                // within 0.0008 of 16/9 and is stored as 16:9.
                if (Math.Abs(ratio - 4.0f / 3) < 0.01f) {
                    r.Proportion = new Size(4, 3);
                } else if (Math.Abs(ratio - 16.0f / 10) < 0.01f) {
                    r.Proportion = new Size(16, 10);
                } else if (Math.Abs(ratio - 16.0f / 9) < 0.01f) {
                    r.Proportion = new Size(16, 9);
                } else if (Math.Abs(ratio - 5.0f / 4) < 0.01f) {
                    r.Proportion = new Size(5, 4);
                } else if (Math.Abs(ratio - 5.0f / 3) < 0.01f) {
                    r.Proportion = new Size(5, 3);
                } else {
                    // No known ratio matched, so the pixel size itself is stored, e.g. 1000x1000
                    // gives a proportion of 1000:1000.
                    r.Proportion = r.Size;
                }
                r.Bounds = new Rectangle((int)nudScreenX.Value, (int)nudScreenY.Value, (int)nudScreenWidth.Value, (int)nudScreenHeight.Value);
                // A zero width or height means the strip is absent; Preview uses the same test to
                // skip drawing it.
                if (nudStateWidth.Value == 0 || nudStateHeight.Value == 0) {
                    r.StateArea = Rectangle.Empty;
                } else {
                    r.StateArea = new Rectangle((int)nudStateX.Value, (int)nudStateY.Value, (int)nudStateWidth.Value, (int)nudStateHeight.Value);
                }
                if (nudCommentWidth.Value == 0 || nudCommentHeight.Value == 0) {
                    r.CommentArea = Rectangle.Empty;
                } else {
                    r.CommentArea = new Rectangle((int)nudCommentX.Value, (int)nudCommentY.Value, (int)nudCommentWidth.Value, (int)nudCommentHeight.Value);
                }
                // Font scale is relative to an 800-pixel-wide screen: a 1024-wide screen gives
                // 1.28.
                r.FontScale = r.Bounds.Width / 800f;
                return r;
            }
            set {
                needPreview = false;
                // The resolution is written first so that later writes are clamped against the new
                // size. Each write still runs the handler's clamping and 4:3 rules, so writing
                // screen width recomputes screen height before the stored height is applied.
                nudResolutionWidth.Value = value.Size.Width;
                nudResolutionHeight.Value = value.Size.Height;
                nudScreenX.Value = value.Bounds.X;
                nudScreenY.Value = value.Bounds.Y;
                nudScreenWidth.Value = value.Bounds.Width;
                nudScreenHeight.Value = value.Bounds.Height;
                nudStateX.Value = value.StateArea.X;
                nudStateY.Value = value.StateArea.Y;
                nudStateWidth.Value = value.StateArea.Width;
                nudStateHeight.Value = value.StateArea.Height;
                nudCommentX.Value = value.CommentArea.X;
                nudCommentY.Value = value.CommentArea.Y;
                nudCommentWidth.Value = value.CommentArea.Width;
                nudCommentHeight.Value = value.CommentArea.Height;
                // Drawing is turned back on and done once, after all controls are set.
                needPreview = true;
                Preview();
            }
        }

        /// <summary>
        /// Scales the resolution to fit the picture box, centres it, and paints the background
        /// black, the screen gray and the optional areas as white gradients.
        /// </summary>
        private void Preview() {
            if (!needPreview) {
                return;
            }

            using (Graphics g = Graphics.FromImage(ptbPreview.BackgroundImage)) {
                // Clears the whole bitmap so that any margin left by centring stays transparent.
                g.Clear(Color.Transparent);
                Rectangle viewRect = new Rectangle();
                double ratioX = (double)ptbPreview.Width / ((int)nudResolutionWidth.Value);
                double ratioY = (double)ptbPreview.Height / ((int)nudResolutionHeight.Value);
                // The smaller ratio makes the whole resolution fit: in a 320x240 box, 1280x720
                // gives ratios 0.25 and 0.333, so 0.25 is used. That draws 320x180, and the Y
                // offset below is (240-180)/2 = 30.
                double ratio = Math.Min(ratioX, ratioY);
                viewRect.Width = (int)((int)nudResolutionWidth.Value * ratio + 0.5);
                viewRect.Height = (int)((int)nudResolutionHeight.Value * ratio + 0.5);
                viewRect.X = (ptbPreview.Width - viewRect.Width) / 2;
                viewRect.Y = (ptbPreview.Height - viewRect.Height) / 2;
                g.FillRectangle(new SolidBrush(Color.Black), viewRect);

                Rectangle screenRect = new Rectangle();
                // Area coordinates are scaled and shifted by the view origin; adding 0.5 before
                // the int cast rounds to the nearest pixel.
                screenRect.X = (int)((int)nudScreenX.Value * ratio + viewRect.X + 0.5);
                screenRect.Y = (int)((int)nudScreenY.Value * ratio + viewRect.Y + 0.5);
                screenRect.Width = (int)((int)nudScreenWidth.Value * ratio + 0.5);
                screenRect.Height = (int)((int)nudScreenHeight.Value * ratio + 0.5);
                g.FillRectangle(new SolidBrush(Color.Gray), screenRect);

                if (nudStateWidth.Value != 0 && nudStateHeight.Value != 0) {
                    Rectangle stateRect = new Rectangle();
                    stateRect.X = (int)((int)nudStateX.Value * ratio + viewRect.X + 0.5);
                    stateRect.Y = (int)((int)nudStateY.Value * ratio + viewRect.Y + 0.5);
                    stateRect.Width = (int)((int)nudStateWidth.Value * ratio + 0.5);
                    stateRect.Height = (int)((int)nudStateHeight.Value * ratio + 0.5);
                    // The strip is drawn as two halves, each white at its outer edge and fading to
                    // transparent toward the middle. It is skipped when the half width is 0,
                    // because the gradient's start and end points would then be the same point.
                    if (stateRect.Width / 2 != 0) {
                        g.FillRectangle(new LinearGradientBrush(new Point(stateRect.X, stateRect.Y), new Point(stateRect.X + stateRect.Width / 2, stateRect.Y),
                                Color.White, Color.Transparent), stateRect.X, stateRect.Y, stateRect.Width / 2, stateRect.Height);
                        // The right half's gradient runs from the right edge back toward the
                        // centre, so white sits on the outside here as well.
                        g.FillRectangle(new LinearGradientBrush(new Point(stateRect.X + stateRect.Width, stateRect.Y), new Point(stateRect.X + stateRect.Width / 2 - 1, stateRect.Y),
                                Color.White, Color.Transparent), stateRect.X + stateRect.Width / 2, stateRect.Y, stateRect.Width / 2, stateRect.Height);
                    }
                }

                if (nudCommentWidth.Value != 0 && nudCommentHeight.Value != 0) {
                    Rectangle commentRect = new Rectangle();
                    commentRect.X = (int)((int)nudCommentX.Value * ratio + viewRect.X + 0.5);
                    commentRect.Y = (int)((int)nudCommentY.Value * ratio + viewRect.Y + 0.5);
                    commentRect.Width = (int)((int)nudCommentWidth.Value * ratio + 0.5);
                    commentRect.Height = (int)((int)nudCommentHeight.Value * ratio + 0.5);
                    // The gradient's rectangle needs a nonzero width and height. The box fades from
                    // transparent at the top to white at the bottom.
                    if (commentRect.Width != 0 && commentRect.Height != 0) {
                        g.FillRectangle(new LinearGradientBrush(commentRect, Color.Transparent, Color.White, LinearGradientMode.Vertical), 
                                commentRect);
                    }
                }
            }
            
            // Refresh repaints the picture box, because the bitmap was changed in place and the
            // box has not been told about it.
            ptbPreview.Refresh();
        }

        /// <summary>
        /// Shared ValueChanged handler for every NumericUpDown. Only the outermost call clamps;
        /// every call ends with a redraw.
        /// </summary>
        private void Resolution_ValueChanged(object sender, EventArgs e) {
            if (needCheck) {
                needCheck = false;

                //外部检查
                //以Width控制Height级别
                decimal now = ((NumericUpDown)sender).Value;
                // Screen width sets height at 4:3, and height sets width, rounding half up: width
                // 801 gives 600.75 + 0.5, so height 601; height 600 gives width 800. The derived
                // side is capped at the room left after Y or X, and the check at the end then
                // brings the edited side back to 4:3.
                if (sender == nudScreenWidth) {
                    nudScreenHeight.Value = Math.Min((int)(nudScreenWidth.Value * 3 / 4 + 0.5m), nudResolutionHeight.Value - nudScreenY.Value);
                }else if (sender == nudScreenHeight) {
                    nudScreenWidth.Value = Math.Min((int)(nudScreenHeight.Value * 4 / 3 + 0.5m), nudResolutionWidth.Value - nudScreenX.Value);
                }
                //以X, Area, Y, Area中的前者控制后者级别
                if (sender == nudScreenX && now > nudResolutionWidth.Value - nudScreenWidth.Value) {
                    if (now > nudResolutionWidth.Value) {
                        nudScreenX.Value = nudResolutionWidth.Value;
                        nudScreenWidth.Value = 0;
                    } else {
                        nudScreenWidth.Value = nudResolutionWidth.Value - nudScreenX.Value;
                    }
                } else if (sender == nudStateX && now > nudResolutionWidth.Value - nudStateWidth.Value) {
                    if (now > nudResolutionWidth.Value) {
                        nudStateX.Value = nudResolutionWidth.Value;
                        nudStateWidth.Value = 0;
                    } else {
                        nudStateWidth.Value = nudResolutionWidth.Value - nudStateX.Value;
                    }
                } else if (sender == nudCommentX && now > nudResolutionWidth.Value - nudCommentWidth.Value) {
                    if (now > nudResolutionWidth.Value) {
                        nudCommentX.Value = nudResolutionWidth.Value;
                        nudCommentWidth.Value = 0;
                    } else {
                        nudCommentWidth.Value = nudResolutionWidth.Value - nudCommentX.Value;
                    }
                }
                // The Y branches, the width/height branches and the resolution branches form one
                // else-if chain, and only the branch for the sender can run. Width and height
                // edits are capped at the space left after X or Y.
                if (sender == nudScreenY && now > nudResolutionHeight.Value - nudScreenHeight.Value) {
                    if (now > nudResolutionHeight.Value) {
                        nudScreenY.Value = nudResolutionHeight.Value;
                        nudScreenHeight.Value = 0;
                    } else {
                        nudScreenHeight.Value = nudResolutionHeight.Value - nudScreenY.Value;
                    }
                } else if (sender == nudStateY && now > nudResolutionHeight.Value - nudStateHeight.Value) {
                    if (now > nudResolutionHeight.Value) {
                        nudStateY.Value = nudResolutionHeight.Value;
                        nudStateHeight.Value = 0;
                    } else {
                        nudStateHeight.Value = nudResolutionHeight.Value - nudStateY.Value;
                    }
                } else if (sender == nudCommentY && now > nudResolutionHeight.Value - nudCommentHeight.Value) {
                    if (now > nudResolutionHeight.Value) {
                        nudCommentY.Value = nudResolutionHeight.Value;
                        nudCommentHeight.Value = 0;
                    } else {
                        nudCommentHeight.Value = nudResolutionHeight.Value - nudCommentY.Value;
                    }
                //反向检查
                } else if (sender == nudScreenWidth && nudScreenWidth.Value > nudResolutionWidth.Value - nudScreenX.Value) {
                    nudScreenWidth.Value = nudResolutionWidth.Value - nudScreenX.Value;
                } else if (sender == nudStateWidth && nudStateWidth.Value > nudResolutionWidth.Value - nudStateX.Value) {
                    nudStateWidth.Value = nudResolutionWidth.Value - nudStateX.Value;
                } else if (sender == nudCommentWidth && nudCommentWidth.Value > nudResolutionWidth.Value - nudCommentX.Value) {
                    nudCommentWidth.Value = nudResolutionWidth.Value - nudCommentX.Value;
                } else if (sender == nudScreenHeight && nudScreenHeight.Value > nudResolutionHeight.Value - nudScreenY.Value) {
                    nudScreenHeight.Value = nudResolutionHeight.Value - nudScreenY.Value;
                } else if (sender == nudStateHeight && nudStateHeight.Value > nudResolutionHeight.Value - nudStateY.Value) {
                    nudStateHeight.Value = nudResolutionHeight.Value - nudStateY.Value;
                } else if (sender == nudCommentHeight && nudCommentHeight.Value > nudResolutionHeight.Value - nudCommentY.Value) {
                    nudCommentHeight.Value = nudResolutionHeight.Value - nudCommentY.Value;
                //已经被改变
                } else if (sender == nudResolutionWidth){
                    // A narrower resolution pulls each area's X back inside, then trims its width
                    // to the remaining space. X is handled before width because the width limit
                    // depends on X.
                    if (nudScreenX.Value > now) {
                        nudScreenX.Value = now;
                    }
                    if (nudScreenWidth.Value > nudResolutionWidth.Value - nudScreenX.Value) {
                        nudScreenWidth.Value = nudResolutionWidth.Value - nudScreenX.Value;
                    }
                    if (nudStateX.Value > now) {
                        nudStateX.Value = now;
                    }
                    if (nudStateWidth.Value > nudResolutionWidth.Value - nudStateX.Value) {
                        nudStateWidth.Value = nudResolutionWidth.Value - nudStateX.Value;
                    }
                    if (nudCommentX.Value > now) {
                        nudCommentX.Value = now;
                    }
                    if (nudCommentWidth.Value > nudResolutionWidth.Value - nudCommentX.Value) {
                        nudCommentWidth.Value = nudResolutionWidth.Value - nudCommentX.Value;
                    }
                } else if (sender == nudResolutionHeight) {
                    if (nudScreenY.Value > now) {
                        nudScreenY.Value = now;
                    }
                    if (nudScreenHeight.Value > nudResolutionHeight.Value - nudScreenY.Value) {
                        nudScreenHeight.Value = nudResolutionHeight.Value - nudScreenY.Value;
                    }
                    if (nudStateY.Value > now) {
                        nudStateY.Value = now;
                    }
                    if (nudStateHeight.Value > nudResolutionHeight.Value - nudStateY.Value) {
                        nudStateHeight.Value = nudResolutionHeight.Value - nudStateY.Value;
                    }
                    if (nudCommentY.Value > now) {
                        nudCommentY.Value = now;
                    }
                    if (nudCommentHeight.Value > nudResolutionHeight.Value - nudCommentY.Value) {
                        nudCommentHeight.Value = nudResolutionHeight.Value - nudCommentY.Value;
                    }
                }
                //内部再次检查
                if (nudScreenWidth.Value * 3 < nudScreenHeight.Value * 4) {
                    nudScreenHeight.Value = (int)(nudScreenWidth.Value * 3 / 4 + 0.5m);
                }else if (nudScreenWidth.Value * 3 > nudScreenHeight.Value * 4) {
                    nudScreenWidth.Value = (int)(nudScreenHeight.Value * 4 / 3 + 0.5m);
                }
                // Clamping is turned back on only after every nested ValueChanged raised above has
                // returned.
                needCheck = true;
            }
            // Runs for nested calls too, so one edit can redraw several times. Calls from the
            // Resolution setter skip drawing because needPreview is false.
            Preview();
        }
    }
}
