using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Elegant.Tests
{
    /// <summary>
    /// Answers the modal windows that a job opens, in order: while one with the expected title is open,
    /// its answer runs on it. A WinForms timer keeps firing inside a modal loop, so the job's own call
    /// (ShowDialog, MessageBox.Show) runs unchanged.
    /// </summary>
    internal sealed class ModalAnswers : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 50 };
        private readonly Queue<Tuple<string, Action<Form>>> _answers = new Queue<Tuple<string, Action<Form>>>();

        public ModalAnswers()
        {
            int waited = 0;
            _timer.Tick += delegate
            {
                Form form = _answers.Count == 0 ? null : Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Text == _answers.Peek().Item1);
                if (form == null)
                {
                    // A modal window nobody expects is closed after a while, so the test fails instead of hanging.
                    Form unexpected = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    if (unexpected != null && ++waited > 100)
                    {
                        Seen.Add("unexpected: " + unexpected.Text);
                        unexpected.DialogResult = DialogResult.Cancel;
                        waited = 0;
                    }
                    return;
                }
                Seen.Add(form.Text);
                // Posted, so that a window the answer opens is answered by a later tick.
                Action<Form> answer = _answers.Dequeue().Item2;
                form.BeginInvoke(new Action(() => answer(form)));
            };
            _timer.Start();
        }

        public List<string> Seen { get; } = new List<string>();

        public ModalAnswers Answer(string title, Action<Form> answer)
        {
            _answers.Enqueue(Tuple.Create(title, answer));
            return this;
        }

        public ModalAnswers Answer(string title, DialogResult result)
        {
            return Answer(title, form => form.DialogResult = result);
        }

        public void Dispose()
        {
            _timer.Dispose();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(owner, args);
        }
    }
}
