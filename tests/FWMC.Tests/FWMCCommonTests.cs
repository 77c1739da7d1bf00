/*
 * Covers shared GUI pieces: the login dialog's input filters and early refusal, error code lookup,
 * graph node icons, dragging on the map view, the warning icon's blinking, and the EUI-64 and time
 * conversion helpers. Two nested subclasses expose protected handlers, and other private members
 * are reached by reflection. Tests call these handlers directly instead of sending real input.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using Xunit;
using NodeStatus = Welbetor.IA.Field.ISA100.AIOTCommon.NodeStatus;
using NodeType = Welbetor.IA.Field.ISA100.AIOTCommon.NodeType;

namespace FWMC.Tests
{
    public class FWMCCommonTests
    {
        /// <summary>LoginUI with its OK button pressed from the test.</summary>
        class TestLoginUI : LoginUI
        {
            public TestLoginUI(RmtAccessor accessor) : base(accessor, ConsoleType.CFG) { }
            /// <summary>
            /// Calls the protected OK handler the way a button click would.
            /// </summary>
            public void PressOK() { OK_Click(this, EventArgs.Empty); }
            /// <summary>
            /// The user name box is looked up by its control name, user.
            /// </summary>
            public TextBox UserBox { get { return (TextBox)Controls["user"]; } }
            /// <summary>
            /// Calls a private key handler of LoginUI by name with a null sender. A handler that
            /// refuses the key sets Handled, so the result is true when the key gets through.
            /// GetType().BaseType is LoginUI because this class derives from it directly.
            /// </summary>
            public bool KeyAccepted(string handler, char key)
            {
                var e = new KeyPressEventArgs(key);
                GetType().BaseType.GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, new object[] { null, e });
                return !e.Handled;
            }
        }

        [Fact]
        public void LoginRejectsABadUserNameBeforeAnyNetworkCall()
        {
            var accessor = new RmtAccessor();
            using (var login = new TestLoginUI(accessor))
            {
                Assert.False(login.KeyAccepted("user_KeyPress", '!'));
                Assert.True(login.KeyAccepted("user_KeyPress", 'a'));
                // '!' is refused in the user name but accepted in the password.
                Assert.True(login.KeyAccepted("Passwd_KeyPress", '!'));

                login.UserBox.Text = "bad name!";
                login.PressOK();

                // The bad name stops the login inside the OK handler: login does not succeed, the
                // dialog stays open with DialogResult None, and the accessor never gets a message
                // processor.
                Assert.False(login.LoginSuccess);
                Assert.Equal(DialogResult.None, login.DialogResult);
                Assert.Null(accessor.msgProcessor);
            }
        }

        [Fact]
        public void ErrorHandlerGivesTheListTextOrNamesAnUnknownCode()
        {
            // The message list is static, so this replaces it for every later lookup in the run.
            YFGWErrorHandler.SetErrorMsgList(new List<msgDef> { new msgDef { MsgID = 907, Msg = "Communication failed." } });

            Assert.Equal("Communication failed.", YFGWErrorHandler.GetErrorStringFromCode(907));
            // A code that is not in the list gives "FWMC Error" followed by two spaces and the
            // number.
            Assert.Equal("FWMC Error  12345", YFGWErrorHandler.GetErrorStringFromCode(12345));
        }

        [Fact]
        public void GraphNodeTakesItsIconFromTypeAndStatusAndShowsItsName()
        {
            var gateway = new ISA100GraphNode("GW01", NodeType.GW, NodeStatus.Normal, new PointF(10, 10));
            Assert.Equal("GW01", gateway.ISA100NodeName);
            Assert.Equal("GW01", gateway.Text);
            Assert.NotNull(gateway.Image.Image);

            var router = new ISA100GraphNode("RT01", NodeType.RT, NodeStatus.Normal, new PointF(50, 10));
            var normal = (Bitmap)router.Image.Image;
            // Setting the status swaps the image, which Differs confirms pixel by pixel.
            router.ISA100NodeStatus = NodeStatus.Bad;
            Assert.True(Differs(normal, (Bitmap)router.Image.Image));

            // An SM icon has no "not joined" picture.
            var sm = new ISA100GraphNode("SM", NodeType.SM, NodeStatus.NotJoin, new PointF(90, 10));
            Assert.Null(sm.Image.Image);
        }

        /// <summary>
        /// Walks every pixel over a's size and returns true at the first colour mismatch. b must be
        /// at least as large as a for GetPixel to stay in range.
        /// </summary>
        static bool Differs(Bitmap a, Bitmap b)
        {
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) return true;
            return false;
        }

        /// <summary>Map view whose mouse handlers the test drives.</summary>
        class TestMapView : ISA100GraphMapView
        {
            /// <summary>
            /// Sends a left press at (x, y), a single move to (toX, y) and a release there.
            /// </summary>
            public void Drag(int x, int y, int toX)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, toX, y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, toX, y, 0));
            }
        }

        [Fact]
        public void MapViewDropsAnObjectDraggedToJustInsideItsEdge()
        {
            using (var view = new TestMapView { Size = new Size(200, 200) })
            {
                // A 40-by-40 building placed at (100, 100) in a 200-by-200 view.
                var building = new ISA100Building(BuildingShapeType.Rectangle, new PointF(100, 100)) { Size = new SizeF(40, 40) };
                view.Document.Add(building);
                // Dragging 50 pixels right moves X from 100 to 150, which the test treats as just
                // inside the view's edge; the move must be kept rather than refused.
                view.Drag(120, 120, 170);
                Assert.Equal(150, building.Position.X);
            }
        }

        [Fact]
        public void WarningIconSetAgainAfterAClearMidBlinkEndsShown()
        {
            using (var form = new Form())
            {
                var icon = new WarningIcon();
                form.Controls.Add(icon);
                form.Show();
                // The timer and its tick handler are private, so both are reached by reflection,
                // and ticks are fired by hand instead of waiting on the timer.
                var timer = (Timer)typeof(WarningIcon).GetField("warningTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(icon);
                Action tick = () => typeof(WarningIcon).GetMethod("warningTimer_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(icon, new object[] { null, EventArgs.Empty });
                icon.Set(907);
                // Three ticks leave the blink partway through before the icon is cleared and set
                // again.
                tick(); tick(); tick();
                icon.Clear();
                icon.Set(907);
                while (timer.Enabled) tick();
                Assert.True(icon.Controls[0].Visible);
            }
        }

        [Fact]
        public void Eui64TextAndGatewayTimesConvert()
        {
            byte[] eui = { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0xAB };
            // Eight bytes print as four colon-separated groups of two bytes in upper-case hex, and
            // parsing that text gives back the same bytes.
            Assert.Equal("0011:2233:4455:66AB", StringFunc.GetStringFromEUI64(eui));
            Assert.Equal(eui, StringFunc.GetEUI64FromString("0011:2233:4455:66AB"));
            Assert.Equal("", StringFunc.GetStringFromEUI64(new byte[8]));
            Assert.Equal(new byte[8], StringFunc.GetEUI64FromString(""));

            // 86400 seconds after the 1970 epoch is one day, 2 January 1970, and GetUTCSecond
            // turns that date back into 86400.
            DateTime day2 = TimeFunc.UTCSecondsToUTCTime(86400);
            Assert.Equal(new DateTime(1970, 1, 2), day2);
            Assert.Equal(86400u, TimeFunc.GetUTCSecond(day2, false));
            // The four bytes are read big-endian as 300 seconds, five minutes after the start of
            // 1958.
            Assert.Equal(new DateTime(1958, 1, 1, 0, 5, 0), TimeFunc.SwitchToUTCTimeFromTAI(new byte[] { 0x00, 0x00, 0x01, 0x2C }));
        }
    }
}
