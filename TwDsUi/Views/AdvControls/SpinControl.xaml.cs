/*
 * Implements a spin box whose Value is two-way by default. A change to Value or Decimal redraws
 * ValueText through OnDisplayChanged. Every user entry goes through Enter, which rounds to Decimal
 * places and then clamps the result to the range from Minimum to Maximum. Entries come from the up
 * and down buttons and from text typed in before focus leaves. Changing Minimum, Maximum or Step
 * neither redraws the box nor re-clamps the current Value.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace TwDsUi.Views.AdvControls
{
    /// <summary>
    /// Number box with up and down buttons. The value stays between Minimum and Maximum, moves by
    /// Step and is shown and rounded with the decimals that Decimal names.
    /// </summary>
    public partial class SpinControl : UserControl
    {
        /// <summary>
        /// Number of decimals; each name is also the .NET format string that shows the value.
        /// </summary>
        public enum DecimalType
        {
            /// <summary>
            /// The number is the count of decimals that Enter passes to Math.Round, so a member's
            /// name and number must agree. F0 shows 2.6 as 3, and F1 shows it as 2.6.
            /// </summary>
            F0 = 0,
            F1 = 1
        }

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(SpinControl),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnDisplayChanged));
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(double), typeof(SpinControl),
            new PropertyMetadata(0.0));
        /// <summary>
        /// The default is double.MaxValue, so without a bound Maximum only the Minimum of 0 limits
        /// entries.
        /// </summary>
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(double), typeof(SpinControl),
            new PropertyMetadata(double.MaxValue));
        public static readonly DependencyProperty StepProperty = DependencyProperty.Register("Step", typeof(double), typeof(SpinControl),
            new PropertyMetadata(1.0));
        public static readonly DependencyProperty DecimalProperty = DependencyProperty.Register("Decimal", typeof(DecimalType), typeof(SpinControl),
            new PropertyMetadata(DecimalType.F0, OnDisplayChanged));

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
        public double Minimum
        {
            get { return (double)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }
        public double Maximum
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }
        public double Step
        {
            get { return (double)GetValue(StepProperty); }
            set { SetValue(StepProperty, value); }
        }
        public DecimalType Decimal
        {
            get { return (DecimalType)GetValue(DecimalProperty); }
            set { SetValue(DecimalProperty, value); }
        }

        public SpinControl()
        {
            InitializeComponent();
            // The property-changed callback does not run for the default Value of 0, so the text
            // is filled in here once.
            ShowValue();
        }

        private static void OnDisplayChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SpinControl)d).ShowValue();
        }

        private void ShowValue()
        {
            ValueText.Text = Value.ToString(Decimal.ToString(), CultureInfo.CurrentCulture);
        }

        private void Enter(double value)
        {
            // Rounding happens before clamping. With F1, Minimum 0 and Maximum 5, the value 5.26
            // rounds to 5.3 and is clamped to 5. Math.Round rounds midpoints to even, so with F0
            // the value 2.5 becomes 2. ShowValue is still needed when Value ends up unchanged and
            // no callback fires: typing 7 while Value is already at a Maximum of 5 resets the text
            // to 5.
            Value = Math.Max(Minimum, Math.Min(Maximum, Math.Round(value, (int)Decimal)));
            ShowValue();
        }

        private void Up_Click(object sender, RoutedEventArgs e)
        {
            Enter(Value + Step);
        }

        private void Down_Click(object sender, RoutedEventArgs e)
        {
            Enter(Value - Step);
        }

        private void ValueText_LostFocus(object sender, RoutedEventArgs e)
        {
            double value;
            // Parsing uses the current culture, so the decimal separator follows the user's
            // locale. Text that cannot be parsed reverts to the current Value.
            if (double.TryParse(ValueText.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                Enter(value);
            else
                ShowValue();
        }
    }
}
