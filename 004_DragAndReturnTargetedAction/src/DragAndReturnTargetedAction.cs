/*
 * Lets the user drag a target element with the left mouse button and animates it back to where it
 * started once mouse capture ends. A press on the associated element captures the mouse and puts a
 * TranslateTransform on the target. Each move adds the pointer's change since the last event to
 * that transform. Losing capture starts a storyboard that eases X and Y back to zero. The two
 * animations are built in the constructor and aimed at the transform in OnAttached, so attaching
 * must happen before any drag.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Interactivity;
using System.ComponentModel;

namespace DragAndReturnTargetedAction
{
    public class DragAndReturnTargetedAction : TargetedTriggerAction<FrameworkElement>
    {

        #region Properties

        [Category("Return On Release Properties")]
        public bool Enabled
        {
            get { return (bool)GetValue(EnabledProperty); }
            set { SetValue(EnabledProperty, value); }
        }

        [Category("Return On Release Properties")]
        public Duration Duration
        {
            get { return (Duration)GetValue(DurationProperty); }
            set { SetValue(DurationProperty, value); }
        }

        /// <summary>
        /// Defaults to true; when false, a released element stays where it was dropped.
        /// </summary>
        public static readonly DependencyProperty EnabledProperty = DependencyProperty.Register("Enabled", typeof(bool), typeof(DragAndReturnTargetedAction), new PropertyMetadata(true));
        /// <summary>
        /// Defaults to 250 ms, the length of each axis's trip back to zero.
        /// </summary>
        public static readonly DependencyProperty DurationProperty = DependencyProperty.Register("Duration", typeof(Duration), typeof(DragAndReturnTargetedAction), new PropertyMetadata(new Duration(TimeSpan.FromMilliseconds(250))));

        [Category("Return On Release Properties")]
        public TimeSpan Pause
        {
            get { return (TimeSpan)GetValue(PauseProperty); }
            set { SetValue(PauseProperty, value); }
        }

        /// <summary>
        /// Used as the BeginTime of both animations, so it delays the start of the return; defaults
        /// to zero, which means no wait.
        /// </summary>
        public static readonly DependencyProperty PauseProperty = DependencyProperty.Register("Pause", typeof(TimeSpan), typeof(DragAndReturnTargetedAction), new PropertyMetadata(TimeSpan.FromMilliseconds(0)));

        [Category("Return On Release Properties")]
        public EasingFunctionBase ReturnEasingFunction
        {
            get { return (EasingFunctionBase)GetValue(ReturnEasingFunctionProperty); }
            set { SetValue(ReturnEasingFunctionProperty, value); }
        }

        /// <summary>
        /// Defaults to an ExponentialEase, handed to both animations at each release.
        /// </summary>
        public static readonly DependencyProperty ReturnEasingFunctionProperty = DependencyProperty.Register("ReturnEasingFunction", typeof(EasingFunctionBase), typeof(DragAndReturnTargetedAction), new PropertyMetadata(new ExponentialEase()));
        #endregion

        #region Fields

        TranslateTransform translater;
        /// <summary>
        /// Positions are in root-visual coordinates; lastLocation keeps the previous pointer
        /// position so each move applies only the change since then.
        /// </summary>
        Point startLocation, lastLocation, currentLocation;
        /// <summary>
        /// Set only when capture succeeds, so moves without a started drag are ignored.
        /// </summary>
        bool mouseDown;
        private DoubleAnimation returnX = new DoubleAnimation();
        private DoubleAnimation returnY = new DoubleAnimation();
        private Storyboard returnSB = new Storyboard(); 

        #endregion

        /// <summary>
        /// The element the trigger is attached to, which takes the mouse events and capture; the
        /// base class gives it only as a DependencyObject.
        /// </summary>
        private new FrameworkElement AssociatedObject
        {
            get { return (FrameworkElement)base.AssociatedObject; }
        }

        public DragAndReturnTargetedAction()
        {
            // With To set and no From, each return starts from the transform's current offset,
            // wherever the drag left it.
            returnX.To = returnY.To = 0;
            returnSB.Completed += new EventHandler(returnSB_Completed);

            returnSB.Children.Add(returnX);
            returnSB.Children.Add(returnY);
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.MouseLeftButtonDown +=HandleMouseLeftButtonDown;
            AssociatedObject.MouseLeftButtonUp += HandleMouseLeftButtonUp;
            AssociatedObject.MouseMove += HandleMouseMove;
            AssociatedObject.LostMouseCapture += HandleLostMouseCapture;

            // One transform is made per attach and reused for every drag and return.
            translater = new TranslateTransform();
            Storyboard.SetTargetProperty(returnX, new PropertyPath(TranslateTransform.XProperty));
            Storyboard.SetTarget(returnX, translater);
            Storyboard.SetTargetProperty(returnY, new PropertyPath(TranslateTransform.YProperty));
            Storyboard.SetTarget(returnY, translater);
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.MouseLeftButtonDown -= HandleMouseLeftButtonDown;
            AssociatedObject.MouseLeftButtonUp -= HandleMouseLeftButtonUp;
            AssociatedObject.MouseMove -= HandleMouseMove;
            AssociatedObject.LostMouseCapture -= HandleLostMouseCapture;
        }

        void HandleMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // CaptureMouse can fail, and then no drag starts and nothing is recorded.
            if (AssociatedObject.CaptureMouse())
            {
                mouseDown = true;

                // A return still playing lets go of the transform where it has got to, so this drag
                // moves the element on from there.
                double x = translater.X, y = translater.Y;
                returnSB.Stop();
                translater.X = x;
                translater.Y = y;

                //to apply the transform - if not already done
                if (Target.RenderTransform != translater)
                {
                    // Replaces any RenderTransform the target already had.
                    Target.RenderTransform = translater;
                }

                // Measuring against the root visual keeps the target's own movement out of the
                // measured change.
                startLocation = lastLocation = e.GetPosition(Application.Current.RootVisual);
            }
        }

        void HandleMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Releasing capture raises LostMouseCapture, which starts the return; that handler
            // also runs when capture is lost in any other way.
            AssociatedObject.ReleaseMouseCapture();
        }

        void HandleMouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                currentLocation = e.GetPosition(Application.Current.RootVisual);

                // Example: last (100, 50) and current (110, 45) give X += 10 and Y -= 5, so the
                // element follows the pointer.
                translater.X -= (lastLocation.X - currentLocation.X);
                translater.Y -= (lastLocation.Y - currentLocation.Y);

                lastLocation = currentLocation;
            }
        }

        void HandleLostMouseCapture(object sender, MouseEventArgs e)
        {
            mouseDown = false;

            if (Enabled)
            {
                // Settings are read at each release, so a change takes effect from the next
                // return.
                returnX.EasingFunction = returnY.EasingFunction = ReturnEasingFunction;
                returnX.Duration = returnY.Duration = Duration;
                returnX.BeginTime = returnY.BeginTime = Pause;
                returnSB.Begin();
            }
        }

        void returnSB_Completed(object sender, EventArgs e)
        {
            // The finished storyboard would hold X and Y at zero over any later drag; the
            // transform keeps zero itself and the storyboard lets go.
            translater.X = translater.Y = 0;
            returnSB.Stop();
        }

        /// <summary>
        /// Firing the trigger does nothing; the mouse handlers do all the work.
        /// </summary>
        protected override void Invoke(object o)
        {
        }
    }
}
