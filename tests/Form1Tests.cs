/*
 * Exercises Form1 against the local server that the shared StubService fixture runs, reaching the
 * form's private controls and handlers through reflection. Form1 takes its seven launch values
 * from this process's command line, so the tests compare against Environment.GetCommandLineArgs,
 * whose args[3] is the email looked up in the server's data. A timer closes the message boxes the
 * form raises and collects their texts, so tests can check them without blocking. Settings changed
 * in the registry or the data file are put back in finally blocks, so later tests see the
 * fixture's state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// xUnit creates one StubService for all tests in this class and disposes it after the last
    /// one, so the server, the data copy and the registry settings are shared.
    /// </summary>
    public class Form1Tests : IClassFixture<StubService>
    {
        readonly StubService stub;

        public Form1Tests(StubService stub)
        {
            this.stub = stub;
        }

        /// <summary>
        /// Reads a private instance field of Form1 by name. With a misspelled name, GetField
        /// returns null and the call fails with NullReferenceException.
        /// </summary>
        static T Field<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Flattens a grid into one string per row, with cells joined by " | ". Null values become
        /// empty text through the + "" concatenation, and the trailing new-row placeholder is
        /// skipped. For example, a row holding "Spring" and a null time becomes "Spring | ".
        /// </summary>
        static List<string> Rows(Form1 form, string grid)
        {
            return Field<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow)
                .Select(row => string.Join(" | ", row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value + ""))).ToList();
        }

        /// <summary>
        /// Builds the same " | "-joined strings from the contact's events[kind] array, taking the
        /// given keys in order, so the result can be compared directly with Rows.
        /// </summary>
        static List<string> Events(Dictionary<string, object> contact, string kind, params string[] keys)
        {
            return ((object[])((Dictionary<string, object>)contact["events"])[kind]).Cast<Dictionary<string, object>>()
                .Select(e => string.Join(" | ", keys.Select(key => e[key]))).ToList();
        }

        // The texts of the labels that show the seven launch values, in their order.
        static IEnumerable<string> LaunchLabels(Form1 form)
        {
            return new[] { "lblFirstName", "lblLastName", "lblEmail", "lblCity", "lblState", "lblCompany", "lblPhone" }.Select(name => Field<Label>(form, name).Text);
        }

        // Runs action while a timer closes each message box it shows; returns their texts.
        static List<string> Answering(Action action)
        {
            var shown = new List<string>();
            // A Windows Forms timer ticks through this thread's message loop, so its ticks arrive
            // while a modal message box inside action pumps messages. Every 100 ms, each open form
            // other than Form1 is treated as a box.
            var closer = new Timer { Interval = 100 };
            closer.Tick += (sender, e) =>
            {
                // ToList takes a snapshot of OpenForms first, because closing a form removes it
                // from that collection during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(open => !(open is Form1)).ToList())
                {
                    shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.Close();
                }
            };
            closer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopping the timer in finally keeps it from closing forms after the action ends
                // or throws.
                closer.Stop();
            }
            return shown;
        }

        static void WithSetting(string name, string value, Action action)
        {
            // Saves the current value under the program's key before overwriting it. The value is
            // written back in finally, so a failing assertion still restores the fixture's
            // setting.
            RegistryKey reg = Registry.CurrentUser.CreateSubKey("SOFTWARE\\JalviLin\\");
            object old = reg.GetValue(name);
            reg.SetValue(name, value);
            reg.Close();
            try
            {
                action();
            }
            finally
            {
                reg = Registry.CurrentUser.CreateSubKey("SOFTWARE\\JalviLin\\");
                reg.SetValue(name, old);
                reg.Close();
            }
        }

        static void Update(Form1 form)
        {
            // Calls the private click handler as the button would, with a null sender and empty
            // arguments.
            typeof(Form1).GetMethod("Update_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void WindowShowsTheLaunchContactAndItsHistory()
        {
            string[] args = Environment.GetCommandLineArgs();
            var contact = stub.Contact(args[3]);
            var form = new Form1();

            // args[0] is the executable, so the seven launch values are args[1] through args[7],
            // in label order.
            Assert.Equal(args.Skip(1).Take(7), LaunchLabels(form));
            Assert.Equal(contact["status"], Field<Label>(form, "lblStatus").Text);
            Assert.Equal(contact["opt_in_time"], Field<Label>(form, "lblJoined").Text);
            Assert.Equal(contact["confirmed"], Field<Label>(form, "lblConfirmed").Text);
            // Keeps the next comparison from passing with two empty lists.
            Assert.NotEmpty(Rows(form, "dgSent"));
            Assert.Equal(Events(contact, "sends", "name", "time"), Rows(form, "dgSent"));
            Assert.Equal(Events(contact, "opens", "name", "time"), Rows(form, "dgOpened"));
            Assert.Equal(Events(contact, "clicks", "name", "url", "time"), Rows(form, "dgClicks"));
            Assert.Equal(Events(contact, "forwards", "name", "time"), Rows(form, "dgForwards"));
            form.Dispose();
        }

        [Fact]
        public void WindowOpensWithTheLaunchValuesWhenTheLookupFails()
        {
            string[] args = Environment.GetCommandLineArgs();
            Form1 form = null;

            // A wrong password must produce exactly one message box that mentions the 401 reply,
            // or Assert.Single throws. The form must still open and show the launch values.
            WithSetting("PWD", "wrong", () => Assert.Contains("(401) Unauthorized", Assert.Single(Answering(() => form = new Form1()))));
            Assert.Equal(args.Skip(1).Take(7), LaunchLabels(form));
            form.Dispose();

            string data = File.ReadAllText(stub.DataFile);
            // Replacing the launch email in the data file leaves the lookup with no matching
            // contact. The original text is written back in finally.
            File.WriteAllText(stub.DataFile, data.Replace(args[3], "someone.else@example.com"));
            try
            {
                Assert.Equal(new[] { "Contact Email was not found." }, Answering(() => form = new Form1()));
            }
            finally
            {
                File.WriteAllText(stub.DataFile, data);
            }
            Assert.Equal(args.Skip(1).Take(7), LaunchLabels(form));
            form.Dispose();
        }

        [Fact]
        public void UpdateStoresTheLabelsInTheListService()
        {
            string[] args = Environment.GetCommandLineArgs();
            var form = new Form1();
            Field<Label>(form, "lblFirstName").Text = "Annabel";
            Field<Label>(form, "lblCompany").Text = "Lee & Sons";
            Field<Label>(form, "lblStatus").Text = "Unconfirmed";
            Field<TextBox>(form, "lblSegment").Text = "Wholesale";

            // Exactly one box with this text is expected; an extra box would make the sequences
            // unequal.
            Assert.Equal(new[] { "Contact Updated" }, Answering(() => Update(form)));

            form.Dispose();
            // The contact is read fresh from the data file, so it shows what the update stored.
            // The second entry should still be the second launch value, because lblLastName was
            // not changed here.
            var contact = stub.Contact(args[3]);
            var demographics = (Dictionary<string, object>)contact["demographics"];
            Assert.Equal(new object[] { "Annabel", args[2], "Lee & Sons", "Wholesale" },
                new[] { "1", "2", "14", StubService.FieldID }.Select(id => demographics[id]));
            Assert.Equal("Unconfirmed", contact["status"]);
        }

        [Fact]
        public void UpdateShowsWhyItFailed()
        {
            var form = new Form1();
            Field<Label>(form, "lblFirstName").Text = "Nobody";

            // A list ID of 999 must be rejected with this message. Pointing the website at port 1
            // must also end in exactly one box whose text is not the success text.
            WithSetting("MLID", "999", () => Assert.Equal(new[] { "Contact not updated: wrong list" }, Answering(() => Update(form))));
            WithSetting("WebSite", "localhost:1", () => Assert.DoesNotContain("Contact Updated", Assert.Single(Answering(() => Update(form)))));

            form.Dispose();
            // Neither failed attempt may have stored the new first name.
            Assert.NotEqual("Nobody", ((Dictionary<string, object>)stub.Contact(Environment.GetCommandLineArgs()[3])["demographics"])["1"]);
        }

        [Fact]
        public void UserInfoFetchesTheContactAtItsLink()
        {
            var account = stub.Account;
            // Picks a contact other than the launch one, so the reply is checked against the
            // contact named by the link.
            var other = ((object[])stub.Data["contacts"]).Cast<Dictionary<string, object>>()
                .First(c => !string.Equals((string)c["email"], Environment.GetCommandLineArgs()[3], StringComparison.OrdinalIgnoreCase));
            string link = "https://localhost:" + stub.Port + "/ws/customers/" + account["user"] + "/contacts/" + other["id"];

            string reply = Form1.getUserInfo((string)account["api_key"], (string)account["user"], (string)account["password"], link);

            // The reply begins with OKOK followed by the entry XML, and that XML must carry the
            // linked contact's email.
            Assert.StartsWith("OKOK<entry>", reply);
            Assert.Contains("<EmailAddress>" + other["email"] + "</EmailAddress>", reply);
        }

        [Fact]
        public void UserIdReturnsTheFailureAsTextOnAWrongPassword()
        {
            var account = stub.Account;

            // The wrong password is passed directly rather than through the registry. getUserID is
            // expected to return the failure as text instead of throwing.
            string reply = Form1.getUserID((string)account["api_key"], (string)account["user"], "wrong", Environment.GetCommandLineArgs()[3]);

            Assert.StartsWith("WebExecption: ProtocolError", reply);
        }
    }
}
