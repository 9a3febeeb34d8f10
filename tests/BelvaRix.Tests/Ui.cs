/*
 * Helpers for the screen tests: Field and Click reach private members by reflection, Open lists
 * the shown forms of a type, and Dispose closes whatever a test left open. Test parallelization is
 * turned off because Application.OpenForms and Common are shared by every test.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelvaRix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelvaRix.Tests
{
    /// <summary>
    /// Drives the forms through their own handlers and closes every form a test left open.
    /// </summary>
    public abstract class Ui : IDisposable
    {
        /// <summary>
        /// The exam number that the tests expect LoginFrm to accept.
        /// </summary>
        protected const string SampleExam = "201600000001";

        protected static T Field<T>(object target, string name)
        {
            // GetField returns null for an unknown name, so a misspelled field fails here with a
            // NullReferenceException.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>Calls the private event handler as a click would.</summary>
        protected static void Click(object target, string handler)
        {
            try
            {
                // The handler must take a sender and EventArgs; the sender is passed as null.
                target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { null, EventArgs.Empty });
            }
            catch (TargetInvocationException e)
            {
                // Rethrowing the inner exception lets the test see the handler's own exception
                // instead of the reflection wrapper.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// OfType also matches subclasses, and the returned array is a copy taken at the moment of
        /// the call.
        /// </summary>
        protected static T[] Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().ToArray();
        }

        public void Dispose()
        {
            // The copy is needed because disposing a form removes it from OpenForms while the loop
            // runs.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                BaseFrm screen = form as BaseFrm;
                if (screen != null)
                {
                    screen.isCloseFrm = StateOfFormClose.Close;
                }
                form.Dispose();
            }
        }
    }
}
