/*
 * A WinForms text box that edits a double held between MinValue and MaxValue and shows it through
 * a format string. While the user types, the TextChanged handler only marks unparsable text with
 * the error provider; the typed number becomes Value when focus leaves, where it is clamped and
 * the text is rewritten in the current format. Setting Value in code also clamps and redraws the
 * text, and ValueChanged fires only when the stored number actually differs.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;

namespace Rentator.Stepper.UI
{
    /// <summary>
    /// Usual editor for double and similar values in forms.
    /// </summary>
    public class NumTextBox : TextBox
    {
        /// <summary>
        /// Shows up to nine decimals with no trailing zeros; zero formats as "0".
        /// </summary>
        private const string DefaultFormat = "0.#########";
        /// <summary>
        /// Set while the TextChanged handler runs, so that handler ignores re-entrant calls and the
        /// Value setter skips rewriting Text.
        /// </summary>
        private bool _isInTextChanged;
        private double _value;
        private string _format;
        private double _minValue;
        private double _maxValue;
        /// <summary>
        /// Only the first character of the current culture's decimal separator is kept, read once
        /// when the type is first used.
        /// </summary>
        private static readonly char _separator;

        private IContainer components;
        private ErrorProvider errorProvider;


        static NumTextBox()
        {
            _separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray()[0];
        }

        public NumTextBox()
        {
            // Format is set before InitializeComponent, so setting Text here fires no handler,
            // because TextChanged is wired and the error provider created only inside
            // InitializeComponent.
            Format = DefaultFormat;
            InitializeComponent();

            // These setters only store the bounds and redraw the text; they do not re-clamp a
            // Value that is already stored.
            MinValue = double.MinValue;
            MaxValue = double.MaxValue;
        }

        /// <summary>
        /// A formatting string used to display the number in the editor.
        /// </summary>
        public string Format
        {
            get
            {
                return _format;
            }
            set
            {
                _format = value ?? DefaultFormat;
                UpdateText();
            }
        }

        /// <summary>
        /// Raised when Value changes, whether set in code or by the user leaving the editor.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// The current value.
        /// </summary>
        public double Value
        {
            get
            {
                return _value;
            }
            set
            {
                // With MinValue 0 and MaxValue 10, setting 12 stores 10, and if 10 was already
                // stored no event is raised.
                if (value < MinValue)
                {
                    value = MinValue;
                }
                if (value > MaxValue)
                {
                    value = MaxValue;
                }
                var isChanged = _value != value;
                _value = value;

                if (!_isInTextChanged)
                {
                    UpdateText();
                }

                if (isChanged)
                {
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }


        private void UpdateText()
        {
            this.Text = _value.ToString(Format);
        }

        /// <summary>
        /// The minimal allowed value.
        /// </summary>
        public double MinValue
        {
            get
            {
                return _minValue;
            }
            set
            {
                _minValue = value;
                UpdateText();
            }
        }

        /// <summary>
        /// The maximal allowed value.
        /// </summary>
        public double MaxValue
        {
            get
            {
                return _maxValue;
            }
            set
            {
                _maxValue = value;
                UpdateText();
            }
        }

        private void NumTextBox_TextChanged(object sender, EventArgs e)
        {
            if (_isInTextChanged)
            {
                // programmatic change
                return;
            }



            try
            {
                _isInTextChanged = true;

                double d;
                // NumberStyles.Any also accepts group separators, currency symbols, parentheses
                // and exponents in the current culture.
                if (double.TryParse(this.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out d))
                {
                    errorProvider.SetError(this, "");
                }
                else
                {
                    errorProvider.SetError(this, "Invalid value");
                }
            }
            finally
            {
                _isInTextChanged = false;
            }
        }


        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            double d;
            if (double.TryParse(this.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out d))
            {
                errorProvider.SetError(this, "");
            }
            else
            {
                // On bad text the previous Value is kept and the invalid text stays visible with
                // its error mark.
                errorProvider.SetError(this, "Invalid value");
                return;
            }


            if (d < MinValue)
            {
                Value = MinValue;
            }
            else if (d > MaxValue)
            {
                Value = MaxValue;
            }
            else
            {
                Value = d;
            }
            // Redraws even when Value did not change, so with the default format typing "1.50" is
            // shown as "1.5" after leaving.
            UpdateText();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('.') || e.KeyChar.Equals(','))
            {
                // Either key is turned into the culture's separator, so the text can still be
                // parsed with CultureInfo.CurrentCulture.
                e.KeyChar = _separator;
            }

            base.OnKeyPress(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container owns the error provider, so disposing it also disposes the error
                // provider.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            this.TextChanged += new System.EventHandler(this.NumTextBox_TextChanged);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
