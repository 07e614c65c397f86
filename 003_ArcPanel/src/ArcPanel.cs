/*
 * Lays out a WPF panel's children around a circle or arc and fades and scales them into view the
 * first time they are measured. MeasureOverride measures every child and, on the first pass that
 * has children, builds one storyboard that staggers each child's appearance. ArrangeOverride and
 * the SizeChanged handler both call Layout, which places each child by angle around centerOffset.
 * centerOffset is written only by the SizeChanged handler, so arrangement before that event fires
 * uses (0,0) as the center.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Media;

namespace ArcPanel
{
	public class ArcPanel : Panel
	{
		/// <summary>
		/// Half of the panel's latest size, taken from SizeChanged and added to every child's
		/// position.
		/// </summary>
		private Point centerOffset;
		/// <summary>
		/// Set once a measure pass has prepared at least one child, so later passes skip the
		/// animation setup.
		/// </summary>
		private bool appeared;

		public static readonly DependencyProperty AppearanceEasingFunctionProperty = DependencyProperty.Register("AppearanceEasingFunction",
				typeof(EasingFunctionBase), typeof(ArcPanel),
				new PropertyMetadata(new ExponentialEase()));

		public EasingFunctionBase AppearanceEasingFunction
		{
			get { return (EasingFunctionBase)GetValue(AppearanceEasingFunctionProperty); }
			set { SetValue(AppearanceEasingFunctionProperty, value); }
		}

		/// <summary>
		/// Default 0 leaves the horizontal positions on the true circle; see CalculateOffset.
		/// </summary>
		public static readonly DependencyProperty ArcWidthConstraintProperty = DependencyProperty.Register("ArcWidthConstraint",
				typeof(double), typeof(ArcPanel),
				new PropertyMetadata(0.0));

		public double ArcWidthConstraint
		{
			get { return (double)GetValue(ArcWidthConstraintProperty); }
			set { SetValue(ArcWidthConstraintProperty, value); }
		}

		public static readonly DependencyProperty ArcHeightConstraintProperty = DependencyProperty.Register("ArcHeightConstraint",
				typeof(double), typeof(ArcPanel),
				new PropertyMetadata(0.0));

		public double ArcHeightConstraint
		{
			get { return (double)GetValue(ArcHeightConstraintProperty); }
			set { SetValue(ArcHeightConstraintProperty, value); }
		}

		public static readonly DependencyProperty RadiusProperty = DependencyProperty.Register("Radius",
				typeof(double), typeof(ArcPanel),
				new PropertyMetadata(150.0));

		public double Radius
		{
			get { return (double)GetValue(RadiusProperty); }
			set { SetValue(RadiusProperty, value); }
		}

		public static readonly DependencyProperty ItemAngleSpreadProperty = 
				DependencyProperty.Register("ItemAngleSpread",
				typeof(double), typeof(ArcPanel),
				new PropertyMetadata(25.0));

		public double ItemAngleSpread
		{
			get { return (double)GetValue(ItemAngleSpreadProperty); }
			set { SetValue(ItemAngleSpreadProperty, value); }
		}

		public static readonly DependencyProperty StartAngleProperty = DependencyProperty.Register("StartAngle",
				typeof(double), typeof(ArcPanel),
				new PropertyMetadata(135.0));

		public double StartAngle
		{
			get { return (double)GetValue(StartAngleProperty); }
			set { SetValue(StartAngleProperty, value); }
		}

		public static readonly DependencyProperty DistributeItemsEvenlyProperty = 
			DependencyProperty.Register("DistributeItemsEvenly", typeof(bool), typeof(ArcPanel),
				new PropertyMetadata(false));

		public bool DistributeItemsEvenly
		{
			get { return (bool)GetValue(DistributeItemsEvenlyProperty); }
			set { SetValue(DistributeItemsEvenlyProperty, value); }
		}

		public ArcPanel()
		{
			SizeChanged += ArcPanel_SizeChanged;
		}

		protected override Size MeasureOverride(Size availableSize)
		{
			// Stays empty on passes after the first, so starting it at the end of the method does
			// nothing then.
			var animation = new Storyboard();
			Size maxDesired = new Size(0.0, 0.0);
			int count = 0;

			// The first measure pass with children resets each one to transparent and half scale and
			// builds the appearance storyboard. Later passes, on a resize or a child changing size,
			// only measure, so the items stay in view.
			foreach (UIElement element in Children)
			{
				element.Measure(availableSize);
				maxDesired.Width = Math.Max(maxDesired.Width, element.DesiredSize.Width);
				maxDesired.Height = Math.Max(maxDesired.Height, element.DesiredSize.Height);

				if (appeared)
				{
					continue;
				}

				element.Opacity = 0.0;
				element.RenderTransformOrigin = new Point(0.5, 0.5);
				var scaleTransform = new ScaleTransform();
				element.RenderTransform = scaleTransform;
				scaleTransform.ScaleX = scaleTransform.ScaleY = 0.5;

				// Each child starts 150 ms after the previous one: the first at 150 ms, the third
				// at 450 ms. The fade lasts 300 ms, and the eased scale lasts 750 ms.
				var fade = new DoubleAnimation
				{
					To = 1.0,
					Duration = new Duration(TimeSpan.FromMilliseconds(300)),
					BeginTime = TimeSpan.FromMilliseconds(150 * (count + 1))
				};

				var scaleX = new DoubleAnimation
				{
					To = 1.0,
					Duration = new Duration(TimeSpan.FromMilliseconds(750)),
					BeginTime = TimeSpan.FromMilliseconds(150 * (count + 1)),
					EasingFunction = AppearanceEasingFunction
				};

				var scaleY = new DoubleAnimation
				{
					To = 1.0,
					Duration = new Duration(TimeSpan.FromMilliseconds(750)),
					BeginTime = TimeSpan.FromMilliseconds(150 * (count + 1)),
					EasingFunction = AppearanceEasingFunction
				};

				animation.Children.Add(fade);
				animation.Children.Add(scaleX);
				animation.Children.Add(scaleY);

				Storyboard.SetTargetProperty(fade, new PropertyPath("Opacity"));
				Storyboard.SetTarget(fade, element);

				// The scale animations target the ScaleTransform object itself rather than a
				// property path from the element.
				Storyboard.SetTargetProperty(scaleX, new PropertyPath("ScaleX"));
				Storyboard.SetTarget(scaleX, scaleTransform);

				Storyboard.SetTargetProperty(scaleY, new PropertyPath("ScaleY"));
				Storyboard.SetTarget(scaleY, scaleTransform);

				count++;
			}

			// A finite available size is claimed in full; only an infinite one falls back to the
			// largest child's size.
			maxDesired.Width = double.IsPositiveInfinity(availableSize.Width) ? maxDesired.Width : availableSize.Width;
			maxDesired.Height = double.IsPositiveInfinity(availableSize.Height) ? maxDesired.Height : availableSize.Height;

			animation.Begin();
			// An empty first pass leaves this false, so children added later still get the
			// appearance animation.
			appeared = appeared || count > 0;
			return maxDesired;
		}

		protected override Size ArrangeOverride(Size finalSize)
		{
			Layout();
			return base.ArrangeOverride(finalSize);
		}

		private void Layout()
		{
			int count = 0;
			double angle = 0.0;
			double layoutX = 0.0;
			double layoutY = 0.0;

			foreach (UIElement element in Children)
			{
				if (DistributeItemsEvenly)
				{
					// With four children the angles are 0, 90, 180 and 270, so StartAngle and
					// ItemAngleSpread are ignored.
					angle = (360.0 / Children.Count) * count;
				}
				else
				{
					// With the defaults the angles run -135, -160, -185 and so on. Since WPF's y
					// axis points down, the first item sits up and to the left: x and y are about
					// -106 each at radius 150.
					angle = -ItemAngleSpread * count - StartAngle;
				}

				layoutX = Radius * Math.Cos(Math.PI * angle / 180);
				layoutX -= CalculateOffset(layoutX, ArcWidthConstraint);

				layoutY = Radius * Math.Sin(Math.PI * angle / 180);
				layoutY -= CalculateOffset(layoutY, ArcHeightConstraint);

				// The computed point becomes the child's top-left corner, not its center.
				element.Arrange(new Rect(
					layoutX + centerOffset.X,
					layoutY + centerOffset.Y,
					element.DesiredSize.Width,
					element.DesiredSize.Height));
				count++;
			}
		}

		/// <summary>
		/// Simplifies to val * maxOffset / Radius. It pulls a coordinate toward the center in
		/// proportion to its distance, flattening the circle. For Radius 150, val 75 and maxOffset
		/// 30, it returns 15, leaving 60.
		/// </summary>
		private double CalculateOffset(double val, double maxOffset)
		{
			return Math.Sign(val) * maxOffset * ((Radius - (Radius - Math.Abs(val))) / Radius);
		}

		void ArcPanel_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			centerOffset = new Point(e.NewSize.Width * 0.5, e.NewSize.Height * 0.5);
			// Rearranges the children right away so they pick up the new center.
			Layout();
		}
	}
}
