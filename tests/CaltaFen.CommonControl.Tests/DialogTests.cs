/*
 * xUnit tests that drive the CommonControl dialogs and controls through their public entry points.
 * A modal dialog is answered from inside its own message loop by a timer that WhenOpen sets up
 * before the blocking Show call, and what the callback captures is asserted after Show returns.
 * The other tests build controls directly and check their state. The theme test first writes a
 * small image to disk. Parallel runs are switched off for the assembly, so tests never overlap on
 * Application.OpenForms or on StatusBarManager's static calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CaltaFen.CommonControl;
using CaltaFen.CommonControl.CommonStyle;
using CaltaFen.CommonControl.Control.PageSelect;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CaltaFen.CommonControl.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Runs act on the modal dialog of type T once it is open (a timer ticks inside its loop).
        /// </summary>
        private static void WhenOpen<T>(Action<T> act) where T : Form
        {
            // A WinForms Timer ticks on the thread that runs the message loop, so it fires inside
            // the modal loop that Show starts. WhenOpen must therefore be called before Show.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only a visible form of type T counts, so a dialog that is built but not yet
                // shown is simply waited for on a later tick.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                // The timer is stopped before act, so act runs once even if the click inside it
                // lets further ticks happen.
                timer.Stop();
                act(dialog);
            };
            timer.Start();
        }

        private static Button FindButton(Form form, string text)
        {
            // Only buttons named btnYes, btnNo, btnCancel or btnOK are searched, matched by their
            // shown text. Any other text gives null, and the caller's PerformClick then throws.
            return form.Controls.Find("btnYes", true).Concat(form.Controls.Find("btnNo", true))
                .Concat(form.Controls.Find("btnCancel", true)).Concat(form.Controls.Find("btnOK", true))
                .OfType<Button>().FirstOrDefault(b => b.Text == text);
        }

        [Fact]
        public void MessageDialogExBuildsTheButtonsOfItsTypeAndReturnsTheOneClicked()
        {
            string[] texts = null;
            string focused = null;
            WhenOpen<MessageDialogEx>(dlg =>
            {
                // This is taken before any click, so it names the button that
                // MessageDefaultButton.Button2 made active.
                focused = dlg.ActiveControl == null ? null : dlg.ActiveControl.Name;
                texts = dlg.Controls.Find("tableLayoutPanelTools", true)[0].Controls.Cast<System.Windows.Forms.Control>().Select(c => c.Text).ToArray();
                FindButton(dlg, "否(&N)").PerformClick();
            });
            DialogResult result = MessageDialogEx.Show(null, "标题", "消息", "内部", MessageButtons.YesNoCancel,
                MessageDialogIcon.Error, MessageDefaultButton.Button2);
            Assert.Equal(DialogResult.No, result);
            // YesNoCancel is expected to give exactly these three buttons in the panel, in this
            // order.
            Assert.Equal(new[] { "是(&Y)", "否(&N)", "取消" }, texts);
            Assert.Equal("btnNo", focused);

            // No button type: one confirm button, which returns OK.
            WhenOpen<MessageDialogEx>(dlg => FindButton(dlg, "确定").PerformClick());
            Assert.Equal(DialogResult.OK, MessageDialogEx.Show("标题", "消息", "内部"));
        }

        [Fact]
        public void CommonInputDialogHandsTheTrimmedValueToItsCallback()
        {
            string received = null;
            WhenOpen<CommonInputDialog>(dlg =>
            {
                // Spaces are typed around 42, so a callback that receives "42" shows the dialog
                // trims the value before calling it.
                dlg.Controls.Find("textBoxValue", true)[0].Text = "  42 ";
                dlg.Controls.Find("btnOK", true).OfType<Button>().First().PerformClick();
            });
            // The callback accepts every value and gives no message, so OK closes the dialog.
            DialogResult result = CommonInputDialog.Show("输入", "数字：", "", delegate(string value, out string msg)
            {
                received = value;
                msg = null;
                return true;
            });
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("42", received);
        }

        [Fact]
        public void CommonInputDialogComboBoxStartsOnTheGivenDefault()
        {
            // OK is pressed without touching the combo box, so the selected value can only come
            // from the default "千元" passed in.
            WhenOpen<CommonInputDialog>(dlg => dlg.Controls.Find("btnOK", true).OfType<Button>().First().PerformClick());
            string selected;
            DialogResult result = CommonInputDialog.ShowComboBox("单位", "金额单位：", "千元", new[] { "元", "千元", "万元" }, true, out selected);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("千元", selected);
        }

        [Fact]
        public void BusyLoadingEndsWithAbortWhenItsHandlerThrows()
        {
            // DialogResult is read straight after construction, so the test expects the handler to
            // have run and its outcome to be set by then.
            BusyLoading done = new BusyLoading("加载", (s, e) => { }, null, false);
            Assert.Equal(DialogResult.OK, done.DialogResult);
            BusyLoading failed = new BusyLoading("加载", (s, e) => { throw new InvalidOperationException("失败"); }, null, false);
            Assert.Equal(DialogResult.Abort, failed.DialogResult);
        }

        [Fact]
        public void TipHelperKeepsTheRowsOfAListSetTwiceAndShowsTextSetAfterRows()
        {
            using (TextBox box = new TextBox())
            using (TipHelper tip = new TipHelper())
            {
                List<string> rows = new List<string> { "客户端|RD", "版本|1.0" };
                tip.SetHelpString(box, rows);
                // The same list is set twice, and the count of 2 shows the second call adds no
                // rows to the caller's list.
                tip.SetHelpString(box, rows);
                Assert.Equal(2, rows.Count);
                Assert.True(tip.Contains("客户端|RD"));

                // Text set after rows is expected to be what lblContent shows.
                tip.SetHelpString(box, "提示");
                Assert.Equal("提示", tip.Controls.Find("lblContent", true).Single().Text);
            }
        }

        [Fact]
        public void StatusBarManagerShowsEachKeyOnceWithItsLatestMessage()
        {
            StatusStrip strip = new StatusStrip();
            // The instance is not kept; the static SendMessage calls below are expected to reach
            // this strip anyway.
            new StatusBarManager(strip);
            StatusBarManager.SendMessage("当前视图", "A");
            StatusBarManager.SendMessage("用户:", "张三");
            StatusBarManager.SendMessage("当前视图", "B");

            // Each key gets a label, with a colon added only where missing ("当前视图" gains one,
            // "用户:" keeps its own), then its value and a "|" item. The second 当前视图 message
            // replaces A with B in place rather than adding three more items.
            Assert.Equal(new[] { "当前视图:", "B", "|", "用户:", "张三", "|" },
                strip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            StatusBarManager.ClearAllStatusBarData();
            Assert.Empty(strip.Items);
        }

        [Fact]
        public void PageSelectAsksForTheNeighbourPagesAndDisablesButtonsAtTheEnds()
        {
            using (Form form = new Form())
            {
                PageSelect pager = new PageSelect { PageCount = 3, PageIndex = 1 };
                form.Controls.Add(pager);
                // The form is shown so the buttons are visible, because PerformClick does nothing
                // on a button that cannot be selected.
                form.Show();
                int asked = 0;
                // The handler only records the index asked for and never sets PageIndex. Every
                // click is therefore measured from the page set by the test: from 1, Next asks for
                // 2; from 3, Prev asks for 2 and First for 1.
                pager.SelectPage += index => asked = index;
                Func<string, Button> button = name => (Button)pager.Controls.Find(name, true)[0];

                // CheckPageState is called after each PageIndex change, because the Enabled states
                // are checked only after it.
                pager.CheckPageState();
                Assert.False(button("btnPrev").Enabled);
                button("btnNext").PerformClick();
                Assert.Equal(2, asked);

                pager.PageIndex = 3;
                pager.CheckPageState();
                Assert.False(button("btnNext").Enabled);
                Assert.False(button("btnLast").Enabled);
                button("btnPrev").PerformClick();
                Assert.Equal(2, asked);
                button("btnFirst").PerformClick();
                Assert.Equal(1, asked);
            }
        }

        [Fact]
        public void ThemeBackgroundFallsBackToTheBaseThemeAndIsNullWhenMissing()
        {
            // The image goes under App_Themes/BaseTheme beside the test binaries, and no Blue
            // folder is made, so a found image shows the fallback to the base theme.
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Themes", "BaseTheme");
            Directory.CreateDirectory(dir);
            using (Bitmap bitmap = new Bitmap(3, 2))
            {
                bitmap.Save(Path.Combine(dir, "back.png"), System.Drawing.Imaging.ImageFormat.Png);
            }

            UISystemOptionParameter option = new UISystemOptionParameter { ThemeName = "Blue", FormBackroundImageFileName = "back.png" };
            Assert.Equal(new Size(3, 2), option.FormBackgroundImage.Size);

            option = new UISystemOptionParameter { ThemeName = "Blue", FormBackroundImageFileName = "missing.png" };
            // A file missing from both themes is expected to give null rather than throw.
            Assert.Null(option.FormBackgroundImage);
        }
    }
}
