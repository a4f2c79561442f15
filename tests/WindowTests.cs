/*
 * Drives the plug-in's windows on the test thread: Find walks the control tree recursively, Click
 * presses a button by its Name, and PumpUntil runs the message loop for up to ten seconds while a
 * condition is false. The picker test shows its form modelessly, while the type editor opens modal
 * dialogs, so a WinForms timer ticking inside their message loops ticks boxes and presses buttons
 * for it.
 */
using Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Xunit;
using static XIOCard.Tests.ManagerTests;

namespace XIOCard.Tests
{
    public class WindowTests
    {
        static IEnumerable<T> Find<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T found) yield return found;
                foreach (var inner in Find<T>(child)) yield return inner;
            }
        }

        static void Click(Control form, string name)
        {
            // PerformClick does nothing on a disabled button, so the manager window tests need a
            // user set first.
            Find<Button>(form).Single(b => b.Name == name).PerformClick();
        }

        static void PumpUntil(Func<bool> done)
        {
            // Polls every 20 ms and gives up after ten seconds, leaving the assertion that follows
            // to fail.
            for (var end = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < end; Thread.Sleep(20))
                Application.DoEvents();
        }

        [Fact]
        public void DOPicker_ReturnsTheTickedPoint()
        {
            var mgr = NewManager();
            Card(mgr, "SimCard");
            var card = Card(mgr, "SimCard");
            using (var frm = new frmDOShow { InputItems = mgr.GetAllDO() })
            {
                frm.Show();
                // Waits, pumping messages, until both cards' outputs have rows.
                PumpUntil(() => Find<ctrlDOShow>(frm).Count() == 2);
                var ctrl = Find<ctrlDOShow>(frm).Single(c => c.diShow == card.DOList[0]);
                Find<CheckBox>(ctrl).Single().Checked = true;
                Click(frm, "btnOK");
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                // Only the ticked row's point comes back, the one from the second card.
                Assert.Same(card.DOList[0], Assert.Single(frm.selectItems));
            }
        }

        class EditorService : IServiceProvider, IWindowsFormsEditorService
        {
            /// <summary>
            /// Answers every service request with itself, and ShowDialog blocks until the dialog
            /// closes.
            /// </summary>
            public object GetService(Type serviceType) { return this; }
            public DialogResult ShowDialog(Form dialog) { return dialog.ShowDialog(); }
            public void DropDownControl(Control control) { }
            public void CloseDropDown() { }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TypeEditor_ReturnsThePointPickedInItsDialog(bool input)
        {
            var card = Card(NewManager(), "SimCard");
            int ticks = 0;
            string pickerButton = "btnOK", dialogButton = "btnOK";
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    var forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                    // After 200 ticks, about ten seconds, every visible form is closed.
                    if (++ticks > 200) forms.ForEach(f => f.Close()); // no hang when a dialog does not close
                    var picker = forms.FirstOrDefault(f => f is frmDIShow || f is frmDOShow);
                    var dialog = forms.OfType<DODialog>().FirstOrDefault();
                    var item = picker == null ? null : Find<ctrlDOShow>(picker).FirstOrDefault();
                    // When both are open the picker is handled first: it is cancelled, or its
                    // first row is ticked and confirmed; only with no picker open is the dialog's
                    // button pressed.
                    if (picker != null && pickerButton == "btnCancel")
                        Click(picker, pickerButton);
                    else if (item != null)
                    {
                        Find<CheckBox>(item).Single().Checked = true;
                        Click(picker, "btnOK");
                    }
                    else if (picker == null && dialog != null)
                        Click(dialog, dialogButton);
                };
                timer.Start();
                var editor = input ? (System.Drawing.Design.UITypeEditor)new DITypeEditor() : new DOTypeEditor();
                var value = editor.EditValue(null, new EditorService(), null);
                // With everything confirmed the editor returns the card's only point of the kind
                // asked for.
                Assert.Same(input ? card.DIList[0] : card.DOList[0], value);

                // Cancel in the dialog, or nothing picked, keeps the old value.
                var old = new XDIDO { Name = "old" };
                dialogButton = "btnCancel";
                Assert.Same(old, editor.EditValue(null, new EditorService(), old));
                // Now the picker is cancelled while the dialog is confirmed.
                pickerButton = "btnCancel";
                dialogButton = "btnOK";
                Assert.Same(old, editor.EditValue(null, new EditorService(), old));
            }
        }

        [Fact]
        public void ManagerWindow_AddsACardAndADIThatAreSaved()
        {
            var mgr = NewManager();
            // The user is set before the window is made, so the buttons are enabled when clicked.
            mgr.SetUser(new IUser());
            using (var frm = mgr.ShowManager())
            {
                frm.Show();
                Click(frm, "btnAddCard");
                ((XIOCard)Find<PropertyGrid>(frm).Single().SelectedObject).CardInstanceDll = "SimCard";
                Click(frm, "btnAddDI");
            }
            var loaded = new XIOCardMgr();
            loaded.LoadConfig();
            var card = Assert.Single(loaded.Items);
            Assert.Equal("SimCard", card.CardInstanceDll);
            // DI1 comes from the count of inputs before the add, 0, plus one.
            Assert.Equal("DI1", Assert.Single(card.DIList).Name);
        }

        [Fact]
        public void ManagerWindow_EditsOnlyWithAUser()
        {
            var mgr = NewManager();
            using (var frm = mgr.ShowManager())
            {
                var buttons = Find<Button>(frm).Where(b => b.Name.StartsWith("btn")).ToList();
                // Four buttons are named with btn; with no user none is enabled and the grid is
                // locked.
                Assert.Equal(4, buttons.Count);
                Assert.All(buttons, b => Assert.False(b.Enabled));
                Assert.False(Find<PropertyGrid>(frm).Single().Enabled);
                // Setting the user on the manager while the window is open enables them.
                mgr.SetUser(new IUser());
                Assert.All(buttons, b => Assert.True(b.Enabled));
            }
        }
    }
}
