using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// Passed to ValidatePro for each required control. The handler can judge the control itself
    /// (ValidateOK, ErrorString) and turn off the default check (PerformDefault).
    /// </summary>
    public class ValidateProEventArgs : EventArgs
    {
        internal ValidateProEventArgs(Control control)
        {
            Control = control;
        }

        public Control Control { get; }

        public string ErrorString { get; set; }

        public bool PerformDefault { get; set; } = true;

        public bool ValidateOK { get; set; } = true;
    }

    /// <summary>
    /// Checks the controls marked required when Validate is called and marks the failing ones with
    /// an error icon.
    /// </summary>
    public class ValidatorExtender : Component
    {
        private const string DefaultError = "پر کردن این قسمت الزامی است";

        private readonly List<Control> required = new List<Control>();
        private readonly ErrorProvider errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public ValidatorExtender(IContainer container)
        {
            container.Add(this);
        }

        public event EventHandler<ValidateProEventArgs> ValidatePro;

        public void SetRequired(Control control, bool required)
        {
            this.required.Remove(control);
            if (required)
                this.required.Add(control);
        }

        /// <summary>
        /// Raises ValidatePro for each required control, in the order they were marked. Unless the
        /// handler turned PerformDefault off, an empty control (blank text, or a date picker with
        /// no date) fails with a default message. Returns true when all pass; otherwise the first
        /// failing control gets the focus, its tab brought forward.
        /// </summary>
        public bool Validate()
        {
            Control firstError = null;
            foreach (Control control in required)
            {
                var e = new ValidateProEventArgs(control);
                ValidatePro?.Invoke(this, e);
                if (e.PerformDefault && e.ValidateOK && IsEmpty(control))
                    e.ValidateOK = false;
                if (e.ValidateOK)
                {
                    errorProvider.SetError(control, "");
                    continue;
                }
                // The mark stands left of the field, away from its label on the right; set here,
                // once the form is laid out, as Mono places it only when it is set.
                errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
                errorProvider.SetError(control, string.IsNullOrEmpty(e.ErrorString) ? DefaultError : e.ErrorString);
                if (firstError == null)
                    firstError = control;
            }
            for (Control c = firstError; c != null; c = c.Parent)
            {
                if (c is TabPage && c.Parent is TabControl)
                    ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            }
            firstError?.Focus();
            return firstError == null;
        }

        private static bool IsEmpty(Control control)
        {
            if (control is EasyDateTime date)
                return date.Value == null;
            return control.Text.Trim() == "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                errorProvider.Dispose();
            base.Dispose(disposing);
        }
    }
}
